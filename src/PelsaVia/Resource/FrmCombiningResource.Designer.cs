using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;


namespace PelsaVia.Resource
{
    using LiProcessWindow;
    using UI.DBWeb;

    namespace SubResource
    {
        public partial class FrmCombiningResource : LiProcessWindow.LiProcessBase
        {
            #region 变量
            public enum InitFlag
            {
                isInit = 0,
                isQuery = 1,
                isCombining = 2,
                isNo = 3
            }
            public string strResourceTop = "";          //顶部资源
            public string strResourceBotton = "";       //底部资源
            UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
            public FrmCombiningResource.InitFlag initFlag = InitFlag.isNo;
            RadioButton radioButton1;
            RadioButton radioButton2;
            USubResource subResource1 = new USubResource();
            USubResource subResource2 = new USubResource();
            private string strRet = "";         //返回值
            private Button button1;
            #endregion

            #region 函数
            /// <summary>
            /// 构造函数
            /// </summary>
            public FrmCombiningResource()
            {
                InitializeComponent();
            }

            /// <summary>
            /// 加载窗体
            /// </summary>
            private void FrmCombiningResource_Load(object sender, System.EventArgs e)
            {
                subResource1.strResourceID = this.strResourceTop;
                subResource1.flag = USubResource.Flag.IsCompare;
                subResource1.Location = new Point(5, 5);
                this.Controls.Add(subResource1);

                subResource2.strResourceID = this.strResourceBotton;
                subResource2.flag = USubResource.Flag.IsCompare;
                subResource2.Location = new Point(5, subResource1.Height + 10);
                this.Controls.Add(subResource2);
            }

            /// <summary>
            /// 异步调用
            /// </summary>
            protected override void callBackWork()
            {
                //初始化
                if (this.initFlag == InitFlag.isInit)
                {
                    this.initFlag = InitFlag.isNo;
                }

                //合并资源
                if (this.initFlag == InitFlag.isCombining)
                {
                    this.doCombining();
                    this.initFlag = InitFlag.isNo;
                }

                base.callBackWork();
            }

            /// <summary>
            /// 合并资源
            /// </summary>
            private void doCombining()
            {
                if (strRet == "1")
                {
                    MessageBox.Show("合并成功");
                }
                else
                {
                    MessageBox.Show("合并失败");
                }
            }
            #endregion

            #region 事件
            /// <summary>
            /// 合并资源
            /// </summary>
            private void button1_Click(object sender, System.EventArgs e)
            {
                try
                {
                    this.initFlag = InitFlag.isCombining;
                    string _flag = "";
                    if (radioButton1.Checked)
                    {
                        _flag = "0";
                    }
                    else
                    {
                        _flag = "1";
                    }

                    LiProcessWindow.LiProcessBase.LiProcess li = new LiProcessBase.LiProcess(delegate
                        {
                            //得到最终要显示的记录集,无右选左
                            System.Data.DataTable dtAfter = ComBingAllReporter(subResource1.dtGet1, subResource2.dtGet1, _flag);
                            if (_flag == "0")
                                this.funDoBing(dtAfter, strResourceBotton, strResourceTop);
                            if (_flag == "1")
                                this.funDoBing(dtAfter, strResourceTop, strResourceBotton);
                        });

                    this.RunOperation(li);
                }
                catch (Exception ex) { System.Windows.Forms.ThreadExceptionDialog td = new System.Windows.Forms.ThreadExceptionDialog(ex); td.Show(); }
            }
            #endregion

            private System.Data.DataTable ComBingAllReporter(System.Data.DataTable dt1, System.Data.DataTable dt2, string flag)
            {
                //无右选左
                if (flag == "0")
                {
                    for (int j = 0; j < dt1.Rows.Count; j++)
                    {
                        foreach (System.Data.DataColumn dc in dt1.Columns)
                        {

                            if (dt1.Rows[j][dc.ColumnName.ToString()].ToString() == "")
                            {
                                dt1.Rows[j][dc.ColumnName.ToString()] = dt2.Rows[j][dc.ColumnName.ToString()];
                            }
                        }
                    }
                    return dt1;
                }
                //无左选右
                if (flag == "1")
                {
                    for (int j = 0; j < dt2.Rows.Count; j++)
                    {
                        foreach (System.Data.DataColumn dc in dt2.Columns)
                        {
                            if (dt2.Rows[j][dc.ColumnName.ToString()].ToString() == "")
                            {
                                dt2.Rows[j][dc.ColumnName.ToString()] = dt1.Rows[j][dc.ColumnName.ToString()];
                            }
                        }
                    }
                    return dt2;
                }
                return null;
            }

            #region 合并历史资源
            private void funDoBing(DataTable dt, string valueold, string value)
            {
                NameValueCollection item = new NameValueCollection();
                string userId = Budget.Properties.Properties.Settings.Default.UserID;

                //获取用户名
                PelsaVia.Class.ClassMember objMember = new PelsaVia.Class.ClassMember();
                string LoginName = objMember.getMemberNameByID(Budget.Properties.Properties.Settings.Default.UserID);

                //获取操作人IP
                UI.Comm.C_Comm objComm = new UI.Comm.C_Comm();
                string ipStr = objComm.funReaderLocalIpString();

                //更新资源
                foreach (DataRow dr in dt.Rows)
                {
                    item.Set("List.MediaCName", dr["CName"].ToString());
                    item.Set("List.Insert_Id", Budget.Properties.Properties.Settings.Default.UserID);
                    item.Set("List.Insert_Ip", ipStr);
                    item.Set("List.Subdivision_ID", dr["SubID"].ToString());
                    item.Set("List.MediaEName", dr["EName"].ToString());
                    item.Set("List.GoverningBody", dr["Governingbody"].ToString());
                    item.Set("List.Del", "0");
                    item.Set("List.FrontFor", dr["FrontFor"].ToString());
                    item.Set("List.Proprieter", dr["proprieter"].ToString());
                    item.Set("List.ChiefEditor", dr["ChiefEditor"].ToString());
                    item.Set("List.Circulation", dr["Circulation"].ToString());
                    item.Set("List.TelephoneExchange", dr["TelE"].ToString());
                    item.Set("List.Fax", dr["Fax"].ToString());
                    item.Set("List.PostCode", dr["PostCode"].ToString());
                    item.Set("List.Address", dr["Address"].ToString());
                    item.Set("List.WebAddress", dr["Web"].ToString());
                    item.Set("List.RetailPrice", dr["RPrice"].ToString());
                    item.Set("List.PublishDate", dr["PublishDate"].ToString());
                    item.Set("List.PublishArea", dr["PublishArea"].ToString());
                    item.Set("List.PublishCity", dr["PublishCity"].ToString());
                    item.Set("List.PublishMode", dr["PublishMode"].ToString());
                    item.Set("List.LaunchArea", dr["Launcharea"].ToString());
                    item.Set("List.CoreReader", dr["CoreReader"].ToString());
                    item.Set("List.Intro", dr["Intro"].ToString());
                    item.Set("List.Intro_E", dr["IntroE"].ToString());
                    item.Set("List.Pagenum", dr["Pagenum"].ToString());
                    item.Set("List.Pageletternum", dr["Pageletternum"].ToString());
                    item.Set("List.PublishCycle", dr["publishcycle"].ToString());
                }
                item.Set("List.MediaOldID",valueold);
                item.Set("List.MediaID", value);

                FunWriter(item);
            }

            private void FunWriter(NameValueCollection nameValue)
            {
                strRet = objDB.bingOrganization(nameValue);
            }
            #endregion
        }
    }
}

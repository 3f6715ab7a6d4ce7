/*
 * Shows two person records one above the other in USubLinkMan panels and merges them into one,
 * keeping the record whose radio button is checked. Inside the delegate handed to RunOperation,
 * button1_Click fills the kept record's empty fields from the other record. funDoBing then sends
 * every field plus both IDs to bingResource through FunWriter. Setting flag to isBing before that
 * call tells callBackWork to report the result held in strRet. On success, funPrintResult disables
 * the merge button, and RemoveOther reloads the kept person's outlet links and collects the IDs of
 * duplicate links into a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LiProcessWindow;
using PelsaVia.Tools.Class;
using PelsaVia.DBWeb;
using PelsaVia.Class;
using PelsaVia.Contract.USubModel;
using Budget.Properties;
using UI.Comm;
namespace PelsaVia.Connection.USubModel
{
    public class FrmCompare:LiProcessBase
    {
        /// <summary>
        /// isBing marks a merge that has been started but whose result has not yet been reported.
        /// </summary>
        public enum Flag
        {
            isDel = 0,
            isNo=1,
            isBing=2
        }

        /// <summary>
        /// The two person IDs to compare; both must be set before the form loads, since
        /// FrmCompare_Load hands them to the panels.
        /// </summary>
        public string strReporterID1 = string.Empty;
        public string strReporterID2 = string.Empty;
        /// <summary>
        /// Set by funDoBing to the kept ID, and read by RemoveOther after a successful merge.
        /// </summary>
        string strCurrentValue = "";
        private RadioButton RB1;
        private RadioButton RB2;
        USubLinkMan linkMan1 = new USubLinkMan();
        USubLinkMan linkMan2 = new USubLinkMan();

        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();
        DBReadDataFace objDB2 = new DBReadDataFace();
        private Button button1;
        public Flag flag=Flag.isNo;

        /// <summary>
        /// Raw return of bingResource; only "1" counts as success.
        /// </summary>
        public string strRet = "";
        private System.ComponentModel.IContainer components = null;
        public FrmCompare()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears the flag before printing, so a later callback with no new merge started prints
        /// nothing.
        /// </summary>
        protected override void callBackWork()
        {
            if (flag == Flag.isBing)
            {
                flag = Flag.isNo;
                funPrintResult();
            }
            base.callBackWork();
        }

        #region 合并功能

        /// <summary>
        /// Returns 1 and records the ID of the first other row with the same rid and oid, else
        /// returns 0. Example: with rows (1,R,O), (2,R,O) and (3,R,P), strID 1 adds "2", and strID
        /// 3 adds nothing.
        /// </summary>
        private int CheckComm(string strID,string strRID,string strOID,DataTable dt,ref ArrayList arrayCurrent)
        {
            int currentValue=0;
            foreach (DataRow dr in dt.Rows)
            {
                if (strID != dr["id"].ToString())
                {
                    if (strRID == dr["rid"].ToString())
                    {
                        if (strOID == dr["oid"].ToString())
                        {
                            currentValue = 1;
                            arrayCurrent.Add(dr["id"].ToString());
                            return currentValue;
                        }
                    }
                }
            }

            return currentValue;
        }
        #endregion
        private void funPrintResult()
        {
            if (strRet == "1")
            {
                MessageBox.Show("合并成功");
                this.button1.Enabled = false;
                this.RemoveOther();
            }
            else
                MessageBox.Show("合并失败");
        }

        /// <summary>
        /// 去掉一对多
        /// </summary>
        private void RemoveOther()
        {
            NameValueCollection nameValue = new NameValueCollection();
            string mStr = "ID,RID,OID";
            nameValue.Set("List.Select", "id,resourceid as rid,organizationid as oid ");
            // Loads only the links of the kept person, strCurrentValue, so a duplicate here is a
            // second link to the same outlet.
            nameValue.Set("List.Table", " CTabResource_Organization where resourceid='"+(strCurrentValue ?? "").Replace("'", "''")+"'");
            DataTable dt = objDB2.queryComm(nameValue, ClassUtil.ConvertStringToArray(mStr));

            ArrayList arrList = new ArrayList();
            int current = 0;
            DataTable dtOld = dt.Clone();
            foreach (DataRow dr in dt.Rows)
            {
                // Lets the window process messages between rows while the list is built.
                Application.DoEvents();
                current = 0;
                // Rows already recorded as duplicates are skipped. Example: rows (1,R,O), (2,R,O)
                // and (3,R,P) give the list ["2"], because row 1 records 2 and row 2 is then not
                // checked.
                for (int i = 0; i < arrList.Count; i++)
                {
                    if (dr["ID"].ToString() == arrList[i].ToString())
                    {
                        current = 1;
                        break;
                    }
                }
                if (current == 1)
                {
                    continue;
                }
                else
                {
                    CheckComm(dr["ID"].ToString(), dr["RID"].ToString(), dr["OID"].ToString(), dt, ref arrList);
                }
            }
            for (int i = 0; i < arrList.Count; i++)
            {
                try
                {

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message.ToString());
                }
            }
        }
        /// <summary>
        /// 合并媒体人
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="valueold"></param>
        /// <param name="value"></param>
        private void funDoBing(DataTable dt, string valueold, string value)
        {
            NameValueCollection nameValue = new NameValueCollection();
            string strMemID = Properties.Settings.Default.UserID;
            ClassMember cm = new ClassMember();
            string strMemName = cm.getMemberNameByID(Properties.Settings.Default.UserID);
            C_Comm ccomm = new C_Comm();
            string strLocalIP = ccomm.funReaderLocalIpString();
            // The same collection is reused and Set replaces values, so if dt has several rows
            // only the last row's fields are sent; with no rows, only the two IDs below are sent.
            foreach (DataRow dr in dt.Rows)
            {
                nameValue.Set("List.ResourcName", dr["ResourceName"].ToString());
                nameValue.Set("List.PenName", dr["PenName"].ToString());
                nameValue.Set("List.Sex", dr["Sex"].ToString());
                nameValue.Set("List.Birth", dr["Birthday"].ToString());
                nameValue.Set("List.Duty", dr["Duty"].ToString());
                nameValue.Set("List.Tel_O", dr["Tel_O"].ToString());
                nameValue.Set("List.Tel_H", dr["Tel_H"].ToString());
                nameValue.Set("List.Mobile", dr["Mobile"].ToString());
                nameValue.Set("List.IMNumber", dr["IMNumber"].ToString());
                nameValue.Set("List.Fax", dr["Fax"].ToString());
                nameValue.Set("List.Email", dr["Email"].ToString());
                nameValue.Set("List.Address_H", dr["Address_H"].ToString());
                nameValue.Set("List.Postcode_H", dr["Postcode_H"].ToString());
                nameValue.Set("List.Remark", dr["Remark"].ToString());
                // The insert fields record the current user and this machine's IP, not values from
                // the records.
                nameValue.Set("List.Insert_ID", strMemID);
                nameValue.Set("List.InsertName", strMemName);
                nameValue.Set("List.Insert_IP", strLocalIP);
                nameValue.Set("List.Intro", dr["Intro"].ToString());
                nameValue.Set("List.Department", dr["Department"].ToString());
                nameValue.Set("List.Positionsort", dr["Positionsort"].ToString());
                nameValue.Set("List.Address_O", dr["Address_O"].ToString());
                nameValue.Set("List.Postcode_O", dr["Postcode_O"].ToString());
                nameValue.Set("List.Cooperation", dr["Cooperation"].ToString());
                nameValue.Set("List.IntroE", dr["IntroE"].ToString());
                nameValue.Set("List.NativePlace", dr["Nativeplace"].ToString());
                nameValue.Set("List.Marriage", dr["Marriage"].ToString());
                nameValue.Set("List.Englishlevel", dr["EnglishLevel"].ToString());
                nameValue.Set("List.Blogaddress", dr["Blogaddress"].ToString());
                nameValue.Set("List.QQ", dr["QQ"].ToString());
                //以下两个为客户联络人和媒体联络人
                nameValue.Set("List.LinkClient", "");
                nameValue.Set("List.LinkMan", "");

                nameValue.Set("List.Attention", dr["Attention"].ToString());
            }


            // value is the kept ID, sent as ResourceID, and valueold is the other ID, sent as
            // ResourceOldID, matching the argument order in button1_Click.
            nameValue.Set("List.ResourceOldID", valueold);
            nameValue.Set("List.ResourceID", value);
            strCurrentValue = value;
            FunWriter(nameValue);

        }
        private void FunWriter(NameValueCollection nameValue)
        {
            strRet = objDB.bingResource(nameValue);
        }

        private void FrmCompare_Load(object sender, EventArgs e)
        {
            
            // The first panel goes at the top with the compare flag and shows strReporterID1's
            // record.
            this.linkMan1.Location = new System.Drawing.Point(0, 0);
            this.linkMan1.flag = PelsaVia.Contract.USubModel.USubLinkMan.Flag.IsCompare;
            this.linkMan1.strReporterID = strReporterID1;
            this.Controls.Add(this.linkMan1);
            this.linkMan1.Show();


          
            // The second record is placed below the first, as high as Mono's fonts make it; RB2 and
            // the merge button move down with it.
            this.linkMan2.Location = new System.Drawing.Point(0, Math.Max(401, this.linkMan1.Bottom));
            // Example: if linkMan1 ends at 430, linkMan2 starts at 430 and both controls shift
            // down by 29, moving RB2 from 494 to 523; if linkMan1 ends at or above 401, the shift
            // is 0.
            this.RB2.Top += this.linkMan2.Top - 401;
            this.button1.Top += this.linkMan2.Top - 401;
            this.linkMan2.flag = PelsaVia.Contract.USubModel.USubLinkMan.Flag.IsCompare;
            linkMan2.strReporterID = strReporterID2;
            this.Controls.Add(this.linkMan2);
            this.linkMan2.Show();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                string _flag = "";
                // The anonymous method captures the _flag variable itself, not its current value,
                // so it sees the assignment made below when it runs.
                LiProcessBase.LiProcess method = delegate()
                {

                    DataTable dt = ComBingAllReporter(this.linkMan1.dtGet1, this.linkMan2.dtGet1,_flag);
                    // With "0" the first record is kept, so strReporterID1 is passed as the kept
                    // ID; "1" reverses both.
                    if(_flag=="0")
                    this.funDoBing(dt, this.strReporterID2, this.strReporterID1);
                    if(_flag=="1")
                    this.funDoBing(dt, this.strReporterID1, this.strReporterID2);
                };
                // Set before RunOperation starts the work, so callBackWork sees a merge as
                // pending.
                flag = Flag.isBing;
                if (RB1.Checked)
                {
                    _flag = "0";
                }
                else
                {
                    _flag = "1";
                }
                RunOperation(method);
            }
            catch (Exception ce)
            {
                // Errors thrown while starting the operation are shown in a dialog instead of
                // escaping the handler.
                ThreadExceptionDialog td = new ThreadExceptionDialog(ce);
                td.Show();
            }

        }
        /// <summary>
        /// Fills each empty cell of the kept table, in place, from the same row index and column
        /// name in the other table, and returns the kept table. Example: with flag "0", a Mobile
        /// that is empty in dt1 and X in dt2 becomes X in dt1, while a non-empty dt1 value stays.
        /// DBNull prints as an empty string, so null cells are filled too.
        /// </summary>
        private DataTable ComBingAllReporter(DataTable dt1, DataTable dt2,string flag)
        {

            if (flag == "0")
            {
                // The other table needs at least as many rows and the same column names, or the
                // indexer throws.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    foreach (DataColumn dc in dt1.Columns)
                    {
                        if (dt1.Rows[i][dc.ColumnName.ToString()].ToString() == "")
                        {
                            dt1.Rows[i][dc.ColumnName.ToString()] = dt2.Rows[i][dc.ColumnName.ToString()];
                        }
                    }
                }
                return dt1;
            }
            else if (flag == "1")
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    foreach (DataColumn dc in dt2.Columns)
                    {
                        if (dt2.Rows[i][dc.ColumnName.ToString()].ToString() == "")
                        {
                            dt2.Rows[i][dc.ColumnName.ToString()] = dt1.Rows[i][dc.ColumnName.ToString()];
                        }
                    }
                }
                return dt2;
            }
            else
                return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// RB1 sits beside the first panel and RB2 beside the second; both belong to the form, so
        /// checking one clears the other. AcceptButton makes Enter start a merge.
        /// </summary>
        private void InitializeComponent()
        {
            this.RB1 = new System.Windows.Forms.RadioButton();
            this.RB2 = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // RB1
            // 
            this.RB1.AutoSize = true;
            this.RB1.Location = new System.Drawing.Point(872, 150);
            this.RB1.Name = "RB1";
            this.RB1.Size = new System.Drawing.Size(14, 13);
            this.RB1.TabIndex = 0;
            this.RB1.TabStop = true;
            this.RB1.UseVisualStyleBackColor = true;
            // 
            // RB2
            // 
            this.RB2.AutoSize = true;
            this.RB2.Location = new System.Drawing.Point(874, 494);
            this.RB2.Name = "RB2";
            this.RB2.Size = new System.Drawing.Size(14, 13);
            this.RB2.TabIndex = 0;
            this.RB2.TabStop = true;
            this.RB2.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(806, 733);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "合并";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmCompare
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(920, 577);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.RB2);
            this.Controls.Add(this.RB1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmCompare";
            this.Text = "合并功能";
            this.Load += new System.EventHandler(this.FrmCompare_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
  
    }
}

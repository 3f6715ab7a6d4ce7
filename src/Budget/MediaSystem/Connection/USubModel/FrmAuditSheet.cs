/*
 * Collects industry, client and usage text for an application sheet and stores it as a row in
 * ctabauditsheet plus a matching row in ctabauditreason, linked by IID. The caller sets flag,
 * strGroupID and strOwnerMemberID before the form loads. Load enables the text boxes and reads the
 * applicant name; for IsBad it also loads the existing sheet, fills the boxes and keeps its IID.
 * Submit then either deletes that old pair and inserts a new one (IsBad), inserts only (IsFirst),
 * or does nothing (IsNo).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using Budget.Properties;
using PelsaVia.Tools.Class;
using PelsaVia.Class;
using LiProcessWindow;

namespace Budget.MediaSystem.Connection.USubModel
{
    public partial class FrmAuditSheet : Form
    {
        /// <summary>
        /// Chooses which path the submit button takes; with IsNo, button1_Click neither deletes nor
        /// saves.
        /// </summary>
        public enum Flag
        {
            IsBad,//重新申请(状态为不通过操作)
            IsFirst,//初次申请(状态为已申请但该FrmAuditSheet else)
            IsNo//状态为 已审核,暂未申请， 其它情况不会调用该FrmAuditSheet（重新申请不需要添加附件）
        }
        /// <summary>
        /// Read by both Load and button1_Click, so it must be set before the form is shown.
        /// </summary>
        public FrmAuditSheet.Flag flag = FrmAuditSheet.Flag.IsNo;
        /// <summary>
        /// Written quoted in the insert but placed unquoted in both IID lookups.
        /// </summary>
        public string strGroupID = "";//满足条件传过来
        public string strOwnerMemberID = "";//拥有者ID
        /// <summary>
        /// Filled by Load in the IsBad case and used by doDelete, then overwritten by doSave with
        /// the new sheet's key.
        /// </summary>
        private string strIID = "";//重申是存储，否则为""
        /// <summary>
        /// Read from application settings when the form is constructed.
        /// </summary>
        private string strMemberID = Budget.Properties.Properties.Settings.Default.UserID;//现lf上的人MemID,申请着ID
        private string strMemberName = "";//申请者姓名
        PelsaVia.DBWeb.DBReadDataFace objDB2 = new PelsaVia.DBWeb.DBReadDataFace();
        /// <summary>
        /// objDB2 runs the select queries and objDB runs every insert and delete.
        /// </summary>
        UI.DBWeb.DBAllInfoRead objDB = new UI.DBWeb.DBAllInfoRead();

        public FrmAuditSheet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For IsBad the old rows are deleted before the insert, so doSave's lookup by group and
        /// applicant can find the new row. doSave runs whatever doDelete returned.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (flag == Flag.IsBad)
            {  
                doDelete();
                doSave();
            }
            if (flag == Flag.IsFirst)
                doSave();
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void doDelete()
        { 
            // The reason row is deleted only when the sheet delete returns "1".
            NameValueCollection nameValue = new NameValueCollection();
            string strTemp = "delete from ";
            strTemp += " ctabauditsheet where iid=" + this.strIID;
            nameValue.Set("List.Update", strTemp);
            string strReturn = this.objDB.updateBase(nameValue).Trim();
            if (strReturn.Equals("1"))
            {
                nameValue.Clear();
                strTemp = "delete from ";
                strTemp += " ctabauditreason where iid=" + this.strIID ;
                nameValue.Set("List.Update", strTemp);
                strReturn = this.objDB.updateBase(nameValue).Trim();
            }
        }
        /// <summary>
        /// 添加
        /// </summary>
        private void doSave()
        {
            NameValueCollection nameValue = new NameValueCollection();
            // Writes auditflag 1 with an ID from ClassUtil.funCreateAuditID; single quotes in the
            // applicant name are doubled.
            string strTemp = " insert ctabauditsheet(auditid,memberid,auditflag,groupid,appmemberid,appmembername) values( ";
            strTemp += " '" + ClassUtil.funCreateAuditID() + "','" + this.strOwnerMemberID + "',1,'" + this.strGroupID + "','" + this.strMemberID + "','" + this.strMemberName.Replace("'", "''") + "')";
            nameValue.Set("List.Update", strTemp);
            string strReturn = "0";
            strReturn = this.objDB.updateBase(nameValue).Trim();
            // Any result other than "1" leaves the controls enabled and skips the reason row.
            if (strReturn.Equals("1"))
            {
                // Disabling the button and the group box stops a second submit from this form.
                button1.Enabled = false;
                groupBox1.Enabled = false;
                MessageBox.Show("申请成功");

                //读取申请表主键
                nameValue.Clear();
                string strField1 = "IID ";
                nameValue.Set("List.Select", "c1.IID");
                // Rows[0] is read without a row count check, so at least one matching row is
                // needed here.
                nameValue.Set("List.Table", " ctabauditsheet c1 where c1.groupid=" + this.strGroupID + " and c1.appmemberid='" + this.strMemberID + "'");
                DataTable dt = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strField1));
                this.strIID = dt.Rows[0]["IID"].ToString();


                nameValue.Clear();
                // OtherName is always written empty and Other as 0.
                strTemp = " insert into ctabauditreason(iid,Haveindustry,HaveSpanClient,OtherName,Other,AppReason) values(";
                strTemp += this.strIID + ",'" + this.txtBoxIndustry.Text.Trim().Replace("'", "''") + "','" + this.txtBoxClient.Text.Trim().Replace("'", "''") + "','',0,'" + this.txtBoxUsage.Text.Trim().Replace("'", "''") + "')";
                nameValue.Set("List.Update", strTemp);
                strReturn = this.objDB.updateBase(nameValue).Trim();
            }
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void FrmAuditSheet_Load(object sender, EventArgs e)
        {
            ClassMember classmember = new ClassMember();
            // The designer creates these boxes disabled; they become editable here.
            this.txtBoxUsage.Enabled = true;
            this.txtBoxClient.Enabled = true;
            this.txtBoxIndustry.Enabled = true;
            //读取申请人姓名
            this.strMemberName = classmember.getMemberNameByID(this.strMemberID);
            if (flag == Flag.IsBad)
            {
                NameValueCollection nameValue = new NameValueCollection();
                string strField1 = "IID,AuditID,MemberID,InsertTime,AuditFlag,AppMemberID,AppMemberName,HaveIndustry,HaveSpanClient,OtherName,Other,AppReason ";
                nameValue.Set("List.Select", "c1.IID,AuditID,MemberID,InsertTime,AuditFlag,AppMemberID,AppMemberName,HaveIndustry,HaveSpanClient,OtherName,Other,AppReason ");
                // With an inner join, a sheet that has no reason row returns no rows, and then
                // strIID stays "" and the boxes stay empty.
                nameValue.Set("List.Table", " ctabauditsheet c1 inner join ctabauditreason c2 on c1.iid=c2.iid where c1.groupid="+this.strGroupID+" and c1.appmemberid='"+this.strMemberID+"'");
                DataTable dt = objDB2.queryCommDBOther("media08", nameValue, ClassUtil.ConvertStringToArray(strField1));
                if (dt.Rows.Count > 0)
                {
                    this.strIID = dt.Rows[0]["IID"].ToString();
                    this.txtBoxClient.Text = dt.Rows[0]["HaveSpanClient"].ToString();
                    this.txtBoxIndustry.Text = dt.Rows[0]["HaveIndustry"].ToString();
                    this.txtBoxUsage.Text = dt.Rows[0]["AppReason"].ToString();
                }
                // For re-application the button caption changes; the click still goes to
                // button1_Click.
                this.button1.Text = "重新申请";
            }
        }


    }
}

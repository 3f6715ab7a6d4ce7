/*
 * Implements a panel for entering or editing one author record. It binds two fixed combo boxes and
 * two pairs of available/chosen list boxes, each list box backed by its own DataTable. Depending
 * on the mode in strFlag, the panel either starts blank (optionally with name and mobile
 * prefilled) or loads one author by strAuthorID. Save and Change both read every box into a
 * NameValueCollection of "Author.*" keys and pass it to objDB for insert or update, and report
 * success only when the data layer answers "1". The move handlers shift rows between each pair of
 * tables, so whatever sits in the chosen tables at click time is what gets joined and stored.
 * Leaving the name box asks objDB how many authors share that name and enables or disables Save
 * from the answer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using UI.DBWeb;
using UI.Comm;

namespace UI.Model
{
    public partial class UAddAuthor : UserControl
    {
        /// <summary>
        /// Mode read at Load and in the name-box handlers. "1" edits an existing author, "0" starts
        /// a new one with prefilled name and mobile, and "2" starts a blank one. Any other value
        /// leaves both buttons visible and loads nothing.
        /// </summary>
        public string strFlag = "";
        /// <summary>
        /// Key of the author to show and change. funLoadInfo does nothing while it is empty, and
        /// updateMediaInfo sends it unchanged as Author.AuthorID.
        /// </summary>
        public string strAuthorID = "";
        public string strRetureFlag = "";
        /// <summary>
        /// Prefill values that are copied into the name and mobile boxes only when strFlag is "0"
        /// at Load.
        /// </summary>
        public string strAuthorName = "";
        public string strMobile = "";

        /// <summary>
        /// Shared data-access object used for the category list, the author lookup, insert, update
        /// and the same-name count.
        /// </summary>
        DBAllInfoRead objDB = new DBAllInfoRead();
        
        /// <summary>
        /// Only builds the controls; binding and loading wait for the Load event, so a caller can
        /// set the public fields between construction and showing.
        /// </summary>
        public UAddAuthor()
        {
            InitializeComponent();
        }

        #region 构建其他信息
        /// <summary>
        /// 构建数据类型
        /// </summary>
        /// <returns></returns>
        private DataTable funGetDataTableType()
        {
            // Yes/no table for the English-writing combo, with a prompt row keyed "AAAAA" first.
            // Insert and update send comBoxIsEng.Text, not SelectedValue, so the stored value is
            // display text, and it is the prompt's text if the user never picks another row.
            DataTable dtable = new DataTable("Type");
            dtable.Columns.Add("AuthorID");
            dtable.Columns.Add("AuthorName");

            DataRow drow = dtable.NewRow();
            drow["AuthorID"] = "AAAAA";
            drow["AuthorName"] = "选择";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "A";
            drow["AuthorName"] = "能";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "B";
            drow["AuthorName"] = "否";
            dtable.Rows.Add(drow);
            return dtable;
        }

        private DataTable funGetSexType()
        {
            // Same two-column shape for the sex combo but with no prompt row, so a real entry
            // shows after binding. As with the other combo, its display text is what gets saved
            // and what funLoadInfo writes back through Text.
            DataTable dtable = new DataTable("Type");
            dtable.Columns.Add("AuthorID");
            dtable.Columns.Add("AuthorName");

            DataRow drow = dtable.NewRow();
            drow["AuthorID"] = "A";
            drow["AuthorName"] = "男";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "B";
            drow["AuthorName"] = "女";
            dtable.Rows.Add(drow);

            return dtable;
        }

        private DataTable funGetListBoxType()
        {
            // The nine article types, keyed "A" to "I". Keys only steer moves between the two type
            // boxes; saving joins the name column and loading matches on it, so renaming an entry
            // here would stop an already stored type from being found on load.
            DataTable dtable = new DataTable("Type");
            dtable.Columns.Add("AuthorID");
            dtable.Columns.Add("AuthorName");

            DataRow drow = dtable.NewRow();
            drow["AuthorID"] = "A";
            drow["AuthorName"] = "新闻稿";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "B";
            drow["AuthorName"] = "产品综述";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "C";
            drow["AuthorName"] = "产品应用";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "D";
            drow["AuthorName"] = "产品测评";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "E";
            drow["AuthorName"] = "品牌综述";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "F";
            drow["AuthorName"] = "品牌评论";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "G";
            drow["AuthorName"] = "市场综述";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "H";
            drow["AuthorName"] = "市场观察";
            dtable.Rows.Add(drow);

            drow = dtable.NewRow();
            drow["AuthorID"] = "I";
            drow["AuthorName"] = "市场评论";
            dtable.Rows.Add(drow);

            return dtable;
        }

        /// <summary>
        /// 绑定控件下拉列表
        /// </summary>
        private void FunBingDropData()
        {
            // Binds each combo and list box to a DataTable. The move handlers and funLoadInfo
            // later cast DataSource back to DataTable, so these sources must stay DataTables.
            try
            {
                #region 绑定是否能撰写英文稿件
                DataTable dtable = funGetDataTableType();
                comBoxIsEng.DataSource = dtable;
                comBoxIsEng.DisplayMember = "AuthorName";
                comBoxIsEng.ValueMember = "AuthorID";
                #endregion

                #region 绑定性别
                DataTable dtable1 = funGetSexType();
                comBoxSex.DataSource = dtable1;
                comBoxSex.DisplayMember = "AuthorName";
                comBoxSex.ValueMember = "AuthorID";
                #endregion

                #region 绑定行业和领域
                // Available categories come from objDB, and the list box reads them through the
                // ClientSortId and ClientSortName members.
                DataTable dtable2 = objDB.getClientSortAllInfo();
                listBoxAttention2.DataSource = dtable2;
                listBoxAttention2.ValueMember = "ClientSortId";
                listBoxAttention2.DisplayMember = "ClientSortName";
                #endregion

                #region 绑定擅长的稿件类型
                DataTable dtable3 = funGetListBoxType();
                listBoxType2.DataSource = dtable3;
                listBoxType2.ValueMember = "AuthorID";
                listBoxType2.DisplayMember = "AuthorName";
                #endregion

                #region 已选择
                // Empty chosen-types table with the same two column names as funGetListBoxType, so
                // rows can be copied across by name or by index.
                DataTable dtable4 = new DataTable("Type");
                dtable4.Columns.Add("AuthorID");
                dtable4.Columns.Add("AuthorName");
                listBoxType1.DataSource = dtable4;
                listBoxType1.ValueMember = "AuthorID";
                listBoxType1.DisplayMember = "AuthorName";
                #endregion

                #region 已选择
                // Empty chosen-categories table named after the members of the available list, so
                // moved rows fit it column for column.
                DataTable dtable5 = new DataTable("Attention");
                dtable5.Columns.Add("ClientSortId");
                dtable5.Columns.Add("ClientSortName");
                listBoxAttention1.DataSource = dtable5;
                listBoxAttention1.ValueMember = "ClientSortId";
                listBoxAttention1.DisplayMember = "ClientSortName";
                #endregion
            }
            catch (Exception exp)
            {
                // Any failure while binding is caught and its message dropped. The control still
                // loads with whatever was bound before the exception.
                exp.Message.ToString();
            }
        }
        #endregion

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        #region Control_Load
        /// <summary>
        /// 初始化加载控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FAddMedia_Load(object sender, EventArgs e)
        {
            // Binding has to run first. funLoadInfo moves rows between the list-box tables it
            // reads through DataSource, which are null until bound.
            FunBingDropData();
            // Mode "1" hides Save, so an existing author can only be written back through Change.
            if (strFlag == "1")
            {
                btnOK.Visible = false;
                funLoadInfo();
            }
            // Mode "0" fills name and mobile from the public fields and hides Change, leaving Save
            // for a new record.
            if (strFlag == "0")
            {
                txtAuthorName.Text = strAuthorName;
                txtMobile.Text = strMobile;
                btnChange.Visible = false;
            }
            // Mode "2" is a blank new record; only Change is hidden.
            if (strFlag == "2")
            {
                btnChange.Visible = false;
            }
        }
        #endregion

        #region funLoadInfo(加载撰稿人信息)
        /// <summary>
        /// 加载撰稿人信息
        /// </summary>
        private void funLoadInfo()
        {
            try
            {
                // An empty ID loads nothing and leaves the form at its defaults. The lookup is
                // keyed "info.AuthorID", and only the first returned row is used.
                if (strAuthorID.Length > 0)
                {
                    NameValueCollection nValues = new NameValueCollection();
                    nValues.Set("info.AuthorID", strAuthorID);
                    DataTable dtable = objDB.getAuthorInfoByEntity(nValues);
                    if (dtable.Rows.Count > 0)
                    {
                        txtAuthorName.Text = dtable.Rows[0]["AuthorName"].ToString();
                        // Combo values are stored as display text, so they are written back
                        // through Text rather than SelectedValue.
                        comBoxSex.Text = dtable.Rows[0]["Sex"].ToString();
                        txtPenName.Text = dtable.Rows[0]["PenName"].ToString();
                        txtCompany.Text = dtable.Rows[0]["Company"].ToString();
                        txtBirth.Text = dtable.Rows[0]["BirthDay"].ToString();
                        // Tag "1" marks the loaded date as real content. Enter then keeps it, and
                        // insert or update send it rather than an empty string; the same holds for
                        // Email below.
                        txtBirth.Tag = "1";
                        txtTel_H.Text = dtable.Rows[0]["Tel_H"].ToString();
                        txtTel_O.Text = dtable.Rows[0]["Tel_O"].ToString();
                        txtFax.Text = dtable.Rows[0]["Fax"].ToString();
                        txtEmail.Text = dtable.Rows[0]["Email"].ToString();
                        txtEmail.Tag = "1";
                        txtMobile.Text = dtable.Rows[0]["Mobile"].ToString();
                        txtMSN.Text = dtable.Rows[0]["MSN"].ToString();
                        txtFam.Text = dtable.Rows[0]["NativePlace"].ToString();
                        txtBankAccount1.Text = dtable.Rows[0]["BankAccount"].ToString();
                        txtBankAccount2.Text = dtable.Rows[0]["BankAccount2"].ToString();
                        txtBankAccount3.Text = dtable.Rows[0]["BankAccount3"].ToString();
                        txtBank1.Text = dtable.Rows[0]["Bank"].ToString();
                        txtBank2.Text = dtable.Rows[0]["Bank2"].ToString();
                        txtBank3.Text = dtable.Rows[0]["Bank3"].ToString();
                        txtPayee1.Text = dtable.Rows[0]["Payee"].ToString();
                        txtPayee2.Text = dtable.Rows[0]["Payee2"].ToString();
                        txtPayee3.Text = dtable.Rows[0]["Payee3"].ToString();
                        txtIDName.Text = dtable.Rows[0]["CardName"].ToString();
                        txtID.Text = dtable.Rows[0]["CardNumber"].ToString();
                        txtWorkBack.Text = dtable.Rows[0]["Experience"].ToString();
                        txtEBack.Text = dtable.Rows[0]["Education"].ToString();
                        comBoxIsEng.Text = dtable.Rows[0]["WriteingEN"].ToString();
                        txtWriter.Text = dtable.Rows[0]["WriteFeature"].ToString();
                        txtRemuneration.Text = dtable.Rows[0]["Remuneration"].ToString();
                        txtStartDate.Text = dtable.Rows[0]["Begindate"].ToString();
                        txtIntro.Text = dtable.Rows[0]["Intro"].ToString();
                        txtEIntro.Text = dtable.Rows[0]["Intro_E"].ToString();
                        // Stored categories are a comma-wrapped ID list, e.g. ",3,7,". Split
                        // yields "", "3", "7" and "", and the empty pieces are skipped. For each
                        // remaining ID, the available row whose first column equals it is copied
                        // into the chosen table and removed from the available one. An ID with no
                        // available match is ignored.
                        if (dtable.Rows[0]["SeewellArea"] != null && dtable.Rows[0]["SeewellArea"].ToString().Length > 0)
                        {
                            string strSeewellArea = dtable.Rows[0]["SeewellArea"].ToString();
                            foreach (string item in strSeewellArea.Split(char.Parse(",")))
                            {
                                string strTemp = item;
                                if (strTemp != "")
                                {
                                    // Both tables are taken from the list boxes each time, so the
                                    // rows moved are those of the tables bound in FunBingDropData.
                                    DataTable dtable2 = (DataTable)listBoxAttention2.DataSource;
                                    DataTable dtable3 = (DataTable)listBoxAttention1.DataSource;
                                    foreach (object item1 in dtable2.Rows)
                                    {
                                        DataRow drow1 = (DataRow)item1;
                                        if (drow1[0].ToString().Equals(strTemp))
                                        {
                                            DataRow drow = dtable3.NewRow();
                                            drow[0] = drow1[0];
                                            drow[1] = drow1[1];
                                            dtable3.Rows.Add(drow);
                                            // The loop breaks straight after Remove, so the
                                            // foreach never goes on over the collection it just
                                            // changed.
                                            dtable2.Rows.Remove(drow1);
                                            break;
                                        }
                                    }
                                    listBoxAttention1.DataSource = dtable3;
                                    listBoxAttention2.DataSource = dtable2;
                                }
                            }
                        }

                        // Fills the chosen article types the same way, matching pieces against the
                        // name column of the type list (types are saved by name).
                        if (dtable.Rows[0]["DowellArea"] != null && dtable.Rows[0]["DowellArea"].ToString().Length > 0)
                        {
                            string strSeewellArea = dtable.Rows[0]["DowellArea"].ToString();
                            foreach (string item in strSeewellArea.Split(char.Parse(",")))
                            {
                                string strTemp = item;
                                if (strTemp != "")
                                {
                                    DataTable dtable2 = (DataTable)listBoxType2.DataSource;
                                    DataTable dtable3 = (DataTable)listBoxType1.DataSource;
                                    foreach (object item1 in dtable2.Rows)
                                    {
                                        DataRow drow1 = (DataRow)item1;
                                        // Types are matched on the second column, the name,
                                        // whereas the category loop above matches on the first
                                        // column, the ID.
                                        if (drow1[1].ToString().Equals(strTemp))
                                        {
                                            DataRow drow = dtable3.NewRow();
                                            drow[0] = drow1[0];
                                            drow[1] = drow1[1];
                                            dtable3.Rows.Add(drow);
                                            dtable2.Rows.Remove(drow1);
                                            break;
                                        }
                                    }
                                    listBoxType1.DataSource = dtable3;
                                    listBoxType2.DataSource = dtable2;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                exp.Message.ToString();
            }

        }
        #endregion

        #region 新增撰稿人信息
        /// <summary>
        /// 新增撰稿人信息
        /// </summary>
        /// <returns></returns>
        private string insertMediaInfo()
        {
            // This local hides the field of the same name, so the "1"/"0" result never changes the
            // panel's mode. It starts at "0" so that any exception leaves the failure value.
            string strFlag = "0";
            try
            {
                NameValueCollection nValues = new NameValueCollection();
                // Only the name is trimmed; every other box is sent as typed.
                nValues.Set("Author.AuthorName", txtAuthorName.Text.Trim());
                nValues.Set("Author.Sex", comBoxSex.Text);
                nValues.Set("Author.PenName", txtPenName.Text);
                nValues.Set("Author.Company", txtCompany.Text);
                // Tag "0" means the box still shows the grey hint, so an empty string is sent
                // instead of the hint text.
                if (txtBirth.Tag.ToString() == "0")
                {
                    nValues.Set("Author.BirthDay", "");
                }
                else
                {
                    nValues.Set("Author.BirthDay", txtBirth.Text);
                }
                nValues.Set("Author.Tel_H", txtTel_H.Text);
                nValues.Set("Author.Tel_O", txtTel_O.Text);
                nValues.Set("Author.Fax", txtFax.Text);
                if (txtEmail.Tag.ToString() == "0")
                {
                    nValues.Set("Author.Email", "");
                }
                else
                {
                    nValues.Set("Author.Email", txtEmail.Text);
                }
                nValues.Set("Author.Mobile", txtMobile.Text);
                nValues.Set("Author.Msn", txtMSN.Text);
                nValues.Set("Author.NativePlace", txtFam.Text);
                nValues.Set("Author.BankAccount", txtBankAccount1.Text);
                nValues.Set("Author.BankAccount2", txtBankAccount2.Text);
                nValues.Set("Author.BankAccount3", txtBankAccount3.Text);
                nValues.Set("Author.Bank", txtBank1.Text);
                nValues.Set("Author.Bank2", txtBank2.Text);
                nValues.Set("Author.Bank3", txtBank3.Text);
                nValues.Set("Author.Payee", txtPayee1.Text);
                nValues.Set("Author.Payee2", txtPayee2.Text);
                nValues.Set("Author.Payee3", txtPayee3.Text);
                nValues.Set("Author.CardName", txtIDName.Text);
                nValues.Set("Author.CardNumber", txtID.Text);
                nValues.Set("Author.Experience", txtWorkBack.Text);
                nValues.Set("Author.Education", txtEBack.Text);
                nValues.Set("Author.WriteingEN", comBoxIsEng.Text);
                // Joins the chosen category IDs with a leading comma and a comma after each. For
                // example, IDs "3" and "7" give ",3,7,", the shape funLoadInfo splits. With no
                // chosen items the value is "" with no commas at all.
                string strSeewellArea = "";
                if (listBoxAttention1.Items.Count > 0)
                {
                    strSeewellArea += ",";
                    for (int i = 0; i < listBoxAttention1.Items.Count; i++)
                    {
                        object item2 = listBoxAttention1.Items[i];
                        // Items are DataRowView because the list box is bound to a DataTable. The
                        // ID column is read here, not the displayed name.
                        string strTemp = (item2 as DataRowView)["ClientSortId"].ToString();
                        strSeewellArea += strTemp.Trim() + ",";
                    }
                }
                nValues.Set("Author.SeewellArea", strSeewellArea);
                // Article types are joined the same way, but from the AuthorName column, so the
                // stored list holds type names rather than the letter keys.
                string strDowellArea = "";
                if (listBoxType1.Items.Count > 0)
                {
                    strDowellArea += ",";
                    for (int i = 0; i < listBoxType1.Items.Count; i++)
                    {
                        object item2 = listBoxType1.Items[i];
                        string strTemp = (item2 as DataRowView)["AuthorName"].ToString();
                        strDowellArea += strTemp.Trim() + ",";
                    }
                }
                nValues.Set("Author.DowellType", strDowellArea);
                nValues.Set("Author.WriteFeature", txtWriter.Text);
                nValues.Set("Author.Remuneration", txtRemuneration.Text);
                nValues.Set("Author.Begindate", txtStartDate.Text);
                nValues.Set("Author.Intro", txtIntro.Text);
                nValues.Set("Author.Intro_E", txtEIntro.Text);
                // Fixed starting values for a new record: Del and Acount are both "0".
                nValues.Set("Author.Del", "0");
                nValues.Set("Author.Insert_ID",C_Comm.UserID);
                // The time is formatted with DateTime.ToString(), so its text follows the current
                // culture.
                nValues.Set("Author.Insert_Time", DateTime.Now.ToString());
                string strIpString = "";
                C_Comm objComm = new C_Comm();
                // Local IP string from C_Comm. It is stored as Insert_IP and also decides Flag
                // below.
                strIpString = objComm.funReaderLocalIpString();
                nValues.Set("Author.Insert_IP", strIpString);
                nValues.Set("Author.Acount", "0");
                if (strIpString.Length>10)
                {
                    if (strIpString.Substring(0,10)=="192.168.25")
                    {
                        nValues.Set("Author.Flag", "0");
                    }
                    else if (strIpString.Substring(0, 10) == "192.168.24")
                    {
                        nValues.Set("Author.Flag", "1");
                    }
                    else
                    {
                        nValues.Set("Author.Flag", "2");
                    }
                }
                else
                {
                    nValues.Set("Author.Flag", "2");
                }
                // Only the exact string "1" counts as success; any other answer leaves "0".
                string strResult = objDB.insertAuthorInfoByEntity(nValues);
                if (strResult == "1")
                {
                    strFlag = "1";

                }
                else
                {
                    strFlag = "0";
                }
            }
            catch (Exception exp)
            {
                // Exceptions while reading the boxes or calling objDB are caught and dropped, so
                // the caller just sees "0".
                exp.Message.ToString();
            }
            return strFlag;
        }
        #endregion

        #region 更新撰稿人信息
        /// <summary>
        /// 更新撰稿人信息
        /// </summary>
        /// <returns></returns>
        private string updateMediaInfo()
        {
            // Same shape as insertMediaInfo, but keyed by strAuthorID and sending Update_* fields
            // instead of Insert_*, Del, Acount and Flag. The result again starts at "0" and
            // becomes "1" only on the data layer's "1".
            string strFlag = "0";
            try
            {
                NameValueCollection nValues = new NameValueCollection();
                // strAuthorID goes out as set by the caller. Nothing here checks it, so in modes
                // where it was never set it is sent empty.
                nValues.Set("Author.AuthorID", strAuthorID);
                nValues.Set("Author.AuthorName", txtAuthorName.Text.Trim());
                nValues.Set("Author.Sex", comBoxSex.Text);
                nValues.Set("Author.PenName", txtPenName.Text);
                nValues.Set("Author.Company", txtCompany.Text);
                if (txtBirth.Tag.ToString() == "0")
                {
                    nValues.Set("Author.BirthDay", "");
                }
                else
                {
                    nValues.Set("Author.BirthDay", txtBirth.Text);
                }
                nValues.Set("Author.Tel_H", txtTel_H.Text);
                nValues.Set("Author.Tel_O", txtTel_O.Text);
                nValues.Set("Author.Fax", txtFax.Text);
                if (txtEmail.Tag.ToString() == "0")
                {
                    nValues.Set("Author.Email", "");
                }
                else
                {
                    nValues.Set("Author.Email", txtEmail.Text);
                }
                nValues.Set("Author.Mobile", txtMobile.Text);
                nValues.Set("Author.Msn", txtMSN.Text);
                nValues.Set("Author.NativePlace", txtFam.Text);
                nValues.Set("Author.BankAccount", txtBankAccount1.Text);
                nValues.Set("Author.BankAccount2", txtBankAccount2.Text);
                nValues.Set("Author.BankAccount3", txtBankAccount3.Text);
                nValues.Set("Author.Bank", txtBank1.Text);
                nValues.Set("Author.Bank2", txtBank2.Text);
                nValues.Set("Author.Bank3", txtBank3.Text);
                nValues.Set("Author.Payee", txtPayee1.Text);
                nValues.Set("Author.Payee2", txtPayee2.Text);
                nValues.Set("Author.Payee3", txtPayee3.Text);
                nValues.Set("Author.CardName", txtIDName.Text);
                nValues.Set("Author.CardNumber", txtID.Text);
                nValues.Set("Author.Experience", txtWorkBack.Text);
                nValues.Set("Author.Education", txtEBack.Text);
                nValues.Set("Author.WriteingEN", comBoxIsEng.Text);
                // Built exactly as in insertMediaInfo: ",id1,id2," from the chosen categories, or
                // "" when none are chosen.
                string strSeewellArea = "";
                if (listBoxAttention1.Items.Count > 0)
                {
                    strSeewellArea += ",";
                    for (int i = 0; i < listBoxAttention1.Items.Count; i++)
                    {
                        object item2 = listBoxAttention1.Items[i];
                        string strTemp = (item2 as DataRowView)["ClientSortId"].ToString();
                        strSeewellArea += strTemp.Trim() + ",";
                    }
                }
                nValues.Set("Author.SeewellArea", strSeewellArea);
                string strDowellArea = "";
                if (listBoxType1.Items.Count > 0)
                {
                    strDowellArea += ",";
                    for (int i = 0; i < listBoxType1.Items.Count; i++)
                    {
                        object item2 = listBoxType1.Items[i];
                        string strTemp = (item2 as DataRowView)["AuthorName"].ToString();
                        strDowellArea += strTemp.Trim() + ",";
                    }
                }
                nValues.Set("Author.DowellType", strDowellArea);
                nValues.Set("Author.WriteFeature", txtWriter.Text);
                nValues.Set("Author.Remuneration", txtRemuneration.Text);
                nValues.Set("Author.Begindate", txtStartDate.Text);
                nValues.Set("Author.Intro", txtIntro.Text);
                nValues.Set("Author.Intro_E", txtEIntro.Text);
                nValues.Set("Author.Update_ID", C_Comm.UserID);
                nValues.Set("Author.Update_Time", DateTime.Now.ToString());
                string strIpString = "";
                C_Comm objComm = new C_Comm();
                strIpString = objComm.funReaderLocalIpString();
                nValues.Set("Author.Update_IP", strIpString);
                nValues.Set("Author.Update_ID", C_Comm.UserID);
                // As with insert, the data layer's exact "1" is taken as success.
                string strResult = objDB.updateAuthorInfoByEntity(nValues);
                if (strResult == "1")
                {
                    strFlag = "1";

                }
                else
                {
                    strFlag = "0";
                }
            }
            catch (Exception exp)
            {
                exp.Message.ToString();
            }
            return strFlag;
        }
        #endregion


        #region btnOK_提交保存
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Save always inserts a new record and does not look at strFlag. The form is left
                // as it is after either message. Save can also have been disabled by the same-name
                // check in txtAuthorName_Leave.
                string str = insertMediaInfo();
                if (str != "1")
                {
                    MessageBox.Show("保存失败");
                }
                else
                {
                    MessageBox.Show("保存成功");
                }
            }
            catch (Exception exp)
            {
                exp.Message.ToString();
            }
        }
        #endregion

        private void btnChange_Click(object sender, EventArgs e)
        {
            try
            {
                // Change always updates the record named by strAuthorID. The message shown depends
                // only on whether updateMediaInfo returned "1".
                string str = updateMediaInfo();
                if (str != "1")
                {
                    MessageBox.Show("更新失败");
                }
                else
                {
                    MessageBox.Show("更新成功");
                }
            }
            catch (Exception exp)
            {
                exp.Message.ToString();
            }
        }

        /// <summary>
        /// Focusing the box clears it only while it shows the hint (Tag "0") and switches to normal
        /// text colour.
        /// </summary>
        private void txtBirth_Enter(object sender, EventArgs e)
        {
            if (txtBirth.Tag.ToString() == "0")
                txtBirth.Text = "";
            txtBirth.ForeColor = Color.Black;
        }

        private void txtBirth_Leave(object sender, EventArgs e)
        {
            // Leaving the box empty puts the grey hint back with Tag "0". Any other text sets
            // Tag "1" so that it gets saved.
            if (txtBirth.Text.Trim().Length == 0)
            {
                txtBirth.Text = "例如:2009-02-03";
                txtBirth.ForeColor =Color.Silver;
                txtBirth.Tag = "0";
            }
            else
            {
                txtBirth.Tag = "1";
            }
        }

        /// <summary>
        /// Focusing clears the box only while it shows the hint (Tag "0"), so a loaded address stays.
        /// </summary>
        private void txtEmail_Enter(object sender, EventArgs e)
        {
            if (txtEmail.Tag.ToString() == "0")
                txtEmail.Text = "";
            txtEmail.ForeColor = Color.Black;
        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
            // An empty box gets the hint back with Tag "0", and non-empty text is marked for
            // saving with Tag "1".
            if (txtEmail.Text.Trim().Length == 0)
            {
                txtEmail.Text = "两个邮箱用英文分号隔开";
                txtEmail.ForeColor = Color.Silver;
                txtEmail.Tag = "0";
            }
            else
            {
                txtEmail.Tag = "1";
            }
        }

        private void labAttentionAll_Click(object sender, EventArgs e)
        {
            // Moves every available category to the chosen side. Each row is copied into a new
            // chosen row, then the available table is cleared. Copying by index needs both tables
            // to hold the ID in column 0 and the name in column 1.
            DataTable dtable = (DataTable)listBoxAttention1.DataSource;
            DataTable dtable1 = (DataTable)listBoxAttention2.DataSource;
            foreach (DataRow drow1 in dtable1.Rows)
            {
                DataRow drow = dtable.NewRow();
                drow[0] = drow1[0];
                drow[1] = drow1[1];
                dtable.Rows.Add(drow);
            }
            dtable1.Rows.Clear();
            listBoxAttention2.DataSource = dtable1;
            listBoxAttention1.DataSource = dtable;
        }

        private void labAttentionS_Click(object sender, EventArgs e)
        {
            // Moves the selected available category across. With nothing selected, SelectedIndex
            // is -1 and nothing happens. The new row is appended, so chosen items keep the order
            // in which they were moved.
            int index = listBoxAttention2.SelectedIndex;
            if (index != -1)
            {
                object obj = listBoxAttention2.Items[index];
                listBoxAttention1.ValueMember = "ClientSortId";
                listBoxAttention1.DisplayMember = "ClientSortName";
                string Id = (obj as DataRowView)["ClientSortId"].ToString();
                string Name = (obj as DataRowView)["ClientSortName"].ToString();
                DataTable dtable = (DataTable)listBoxAttention1.DataSource;
                DataRow drow = dtable.NewRow();
                drow["ClientSortId"] = Id;
                drow["ClientSortName"] = Name;
                dtable.Rows.Add(drow);
                listBoxAttention1.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxAttention2.DataSource;
                // Removes the first available row with that ID. Breaking right after Remove keeps
                // the foreach from continuing over the changed collection.
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["ClientSortId"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxAttention2.DataSource = dtable1;
            }
        }

        private void labAttentionRS_Click(object sender, EventArgs e)
        {
            // Reverse of labAttentionS. The selected chosen category is appended at the end of the
            // available list, so it does not return to its earlier position.
            int index = listBoxAttention1.SelectedIndex;
            if (index != -1)
            {
                object obj = listBoxAttention1.Items[index];
                string Id = (obj as DataRowView)["ClientSortId"].ToString();
                string Name = (obj as DataRowView)["ClientSortName"].ToString();
                DataTable dtable = (DataTable)listBoxAttention2.DataSource;
                DataRow drow = dtable.NewRow();
                drow["ClientSortId"] = Id;
                drow["ClientSortName"] = Name;
                dtable.Rows.Add(drow);
                listBoxAttention2.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxAttention1.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["ClientSortId"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxAttention1.DataSource = dtable1;


            }
        }

        private void labAttentionRAll_Click(object sender, EventArgs e)
        {
            // Copies every chosen category to the end of the available table, then clears the
            // chosen table.
            DataTable dtable = (DataTable)listBoxAttention1.DataSource;
            DataTable dtable1 = (DataTable)listBoxAttention2.DataSource;
            foreach (DataRow drow1 in dtable.Rows)
            {
                DataRow drow = dtable1.NewRow();
                drow[0] = drow1[0];
                drow[1] = drow1[1];
                dtable1.Rows.Add(drow);
            }
            dtable.Rows.Clear();
            listBoxAttention2.DataSource = dtable1;
            listBoxAttention1.DataSource = dtable;
        }

        private void listBoxAttention2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives -1 when the double-click lands below the last item, and that
            // case is ignored. Otherwise it does the same move as labAttentionS, using the clicked
            // item instead of the selection.
            int index = listBoxAttention2.IndexFromPoint(e.Location);
            if (index != -1)
            {
                object obj = listBoxAttention2.Items[index];
                listBoxAttention1.ValueMember = "ClientSortId";
                listBoxAttention1.DisplayMember = "ClientSortName";
                string Id = (obj as DataRowView)["ClientSortId"].ToString();
                string Name = (obj as DataRowView)["ClientSortName"].ToString();
                DataTable dtable = (DataTable)listBoxAttention1.DataSource;
                DataRow drow = dtable.NewRow();
                drow["ClientSortId"] = Id;
                drow["ClientSortName"] = Name;
                dtable.Rows.Add(drow);
                listBoxAttention1.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxAttention2.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["ClientSortId"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxAttention2.DataSource = dtable1;
            }
        }

        private void listBoxType2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on an available article type appends it to the chosen types and
            // removes the first available row with the same key.
            int index = listBoxType2.IndexFromPoint(e.Location);
            if (index != -1)
            {
                object obj = listBoxType2.Items[index];
                listBoxType1.ValueMember = "AuthorID";
                listBoxType1.DisplayMember = "AuthorName";
                string Id = (obj as DataRowView)["AuthorID"].ToString();
                string Name = (obj as DataRowView)["AuthorName"].ToString();
                DataTable dtable = (DataTable)listBoxType1.DataSource;
                DataRow drow = dtable.NewRow();
                drow["AuthorID"] = Id;
                drow["AuthorName"] = Name;
                dtable.Rows.Add(drow);
                listBoxType1.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxType2.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["AuthorID"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxType2.DataSource = dtable1;
            }
        }

        private void listBoxAttention1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a chosen category sends it back to the end of the available list.
            int index = listBoxAttention1.IndexFromPoint(e.Location);
            if (index != -1)
            {
                object obj = listBoxAttention1.Items[index];
                string Id = (obj as DataRowView)["ClientSortId"].ToString();
                string Name = (obj as DataRowView)["ClientSortName"].ToString();
                DataTable dtable = (DataTable)listBoxAttention2.DataSource;
                DataRow drow = dtable.NewRow();
                drow["ClientSortId"] = Id;
                drow["ClientSortName"] = Name;
                dtable.Rows.Add(drow);
                listBoxAttention2.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxAttention1.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["ClientSortId"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxAttention1.DataSource = dtable1;
            }
        }

        private void listBoxType1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a chosen article type sends it back to the end of the available
            // types.
            int index = listBoxType1.IndexFromPoint(e.Location);
            if (index != -1)
            {
                object obj = listBoxType1.Items[index];
                string Id = (obj as DataRowView)["AuthorID"].ToString();
                string Name = (obj as DataRowView)["AuthorName"].ToString();
                DataTable dtable = (DataTable)listBoxType2.DataSource;
                DataRow drow = dtable.NewRow();
                drow["AuthorID"] = Id;
                drow["AuthorName"] = Name;
                dtable.Rows.Add(drow);
                listBoxType2.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxType1.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["AuthorID"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxType1.DataSource = dtable1;
            }
        }

        private void label10_Click(object sender, EventArgs e)
        {
            // Moves every available type to the chosen side by index copy, then clears the
            // available table.
            DataTable dtable = (DataTable)listBoxType1.DataSource;
            DataTable dtable1 = (DataTable)listBoxType2.DataSource;
            foreach (DataRow drow1 in dtable1.Rows)
            {
                DataRow drow = dtable.NewRow();
                drow[0] = drow1[0];
                drow[1] = drow1[1];
                dtable.Rows.Add(drow);
            }
            dtable1.Rows.Clear();
            listBoxType2.DataSource = dtable1;
            listBoxType1.DataSource = dtable;
        }

        private void label11_Click(object sender, EventArgs e)
        {
            // Moves the selected available type to the chosen side; with no selection (-1) nothing
            // happens.
            int index = listBoxType2.SelectedIndex;
            if (index != -1)
            {
                object obj = listBoxType2.Items[index];
                listBoxType1.ValueMember = "AuthorID";
                listBoxType1.DisplayMember = "AuthorName";
                string Id = (obj as DataRowView)["AuthorID"].ToString();
                string Name = (obj as DataRowView)["AuthorName"].ToString();
                DataTable dtable = (DataTable)listBoxType1.DataSource;
                DataRow drow = dtable.NewRow();
                drow["AuthorID"] = Id;
                drow["AuthorName"] = Name;
                dtable.Rows.Add(drow);
                listBoxType1.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxType2.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["AuthorID"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxType2.DataSource = dtable1;
            }
        }

        private void label12_Click(object sender, EventArgs e)
        {
            // Moves the selected chosen type back to the end of the available list.
            int index = listBoxType1.SelectedIndex;
            if (index != -1)
            {
                object obj = listBoxType1.Items[index];
                string Id = (obj as DataRowView)["AuthorID"].ToString();
                string Name = (obj as DataRowView)["AuthorName"].ToString();
                DataTable dtable = (DataTable)listBoxType2.DataSource;
                DataRow drow = dtable.NewRow();
                drow["AuthorID"] = Id;
                drow["AuthorName"] = Name;
                dtable.Rows.Add(drow);
                listBoxType2.DataSource = dtable;
                DataTable dtable1 = (DataTable)listBoxType1.DataSource;
                foreach (DataRow drow1 in dtable1.Rows)
                {
                    if (drow1["AuthorID"].ToString() == Id)
                    {
                        dtable1.Rows.Remove(drow1);
                        break;
                    }
                }
                listBoxType1.DataSource = dtable1;
            }
        }

        private void label13_Click(object sender, EventArgs e)
        {
            // Copies every chosen type back to the available table, then clears the chosen one.
            DataTable dtable = (DataTable)listBoxType1.DataSource;
            DataTable dtable1 = (DataTable)listBoxType2.DataSource;
            foreach (DataRow drow1 in dtable.Rows)
            {
                DataRow drow = dtable1.NewRow();
                drow[0] = drow1[0];
                drow[1] = drow1[1];
                dtable1.Rows.Add(drow);
            }
            dtable.Rows.Clear();
            listBoxType2.DataSource = dtable1;
            listBoxType1.DataSource = dtable;
        }

        private void txtAuthorName_Enter(object sender, EventArgs e)
        {
            // In mode "1" the same-name message is left alone. Otherwise, entering the name box
            // hides and empties it, so no stale count shows while the name is edited.
            if (strFlag == "1")
            {

            }
            else
            {
                picBoxMessage.Visible = false;
                labMessage.Visible = false;
                labMessage.Text = "";
            }
        }

        private void txtAuthorName_Leave(object sender, EventArgs e)
        {
            // The same-name check is skipped in mode "1", where Save is hidden anyway.
            if (strFlag == "1")
            {

            }
            else
            {
                try
                {
                    // Pending window messages are handled before the lookup call is made.
                    Application.DoEvents();
                    // An empty name does nothing. The message stays hidden, and Save keeps
                    // whatever enabled state it had.
                    if (txtAuthorName.Text.Trim().Length > 0)
                    {

                        NameValueCollection nValues = new NameValueCollection();
                        nValues.Set("ReporterList.AuthorName", txtAuthorName.Text.Trim());
                        string strCount = objDB.getAuthorInfoRowsByAuthorName(nValues);
                        // The lookup returns a count as text. Exactly "0" shows the check image
                        // and enables Save. Any other answer shows the other image, puts the count
                        // into the clickable message and disables Save. For example, "2" leaves
                        // Save disabled until a later check of a changed name returns "0".
                        if (strCount.Equals("0"))
                        {
                            picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_check;
                            btnOK.Enabled = true;
                        }
                        else
                        {
                            picBoxMessage.Image = Budget.Properties.Properties.Resources._24_book_blue_remove;
                            labMessage.Text = "共有" + strCount + "条相同的人,点击查看";
                            btnOK.Enabled = false;
                        }
                        picBoxMessage.Visible = true;
                        labMessage.Visible = true;
                    }
                }
                catch (Exception exp)
                {
                    exp.Message.ToString();
                }

            }

        }

        private void labMessage_Click(object sender, EventArgs e)
        {
            // Opens the name dialog modally with the trimmed name. The panel waits until it closes
            // and reads nothing back from it.
            FAuthorName objForm = new FAuthorName();
            objForm.strAuthorName = txtAuthorName.Text.Trim();
            objForm.ShowDialog();
        }

    }
}

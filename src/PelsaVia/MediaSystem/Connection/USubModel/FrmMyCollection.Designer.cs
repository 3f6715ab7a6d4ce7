namespace PelsaVia.MediaSystem.Connection.USubModel
{
    partial class FrmMyCollection
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法：上方为查询条件；左边上为共性圈子树、下为我的收藏夹树；
        /// 右边上为共性圈子联系人、下为收藏夹中的联系人与媒体
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtInstitution = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cBoxArea = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cBoxCity = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cBoxDept = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cBoxBind = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cBoxOther = new System.Windows.Forms.ComboBox();
            this.rbTop = new System.Windows.Forms.RadioButton();
            this.rbBotton = new System.Windows.Forms.RadioButton();
            this.button1 = new System.Windows.Forms.Button();
            this.dgView = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TVCommGroup = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TVMyCollection = new System.Windows.Forms.TreeView();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DGCommGroup = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.DGResourceCollection = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DGOrganizationCollection = new System.Windows.Forms.DataGridView();
            this.myTVMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolMyMenuAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMyMenuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMyMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAppRank = new System.Windows.Forms.ToolStripMenuItem();
            this.myContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolRemoveFromCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.toolResourceCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolOut = new System.Windows.Forms.ToolStripMenuItem();
            this.myContextOrganizationMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolOrganizationDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolOrganizationCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolOrganizationOut = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DGCommGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGResourceCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGOrganizationCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).BeginInit();
            this.SuspendLayout();
            // 
            // 控件名
            // 
            this.splitContainer4.Name = "splitContainer4";
            this.panel1.Name = "panel1";
            this.label1.Name = "label1";
            this.txtRName.Name = "txtRName";
            this.label2.Name = "label2";
            this.txtInstitution.Name = "txtInstitution";
            this.label7.Name = "label7";
            this.cBoxArea.Name = "cBoxArea";
            this.label24.Name = "label24";
            this.cBoxCity.Name = "cBoxCity";
            this.label8.Name = "label8";
            this.cBoxDept.Name = "cBoxDept";
            this.label26.Name = "label26";
            this.cBoxBind.Name = "cBoxBind";
            this.label25.Name = "label25";
            this.cBoxOther.Name = "cBoxOther";
            this.rbTop.Name = "rbTop";
            this.rbBotton.Name = "rbBotton";
            this.button1.Name = "button1";
            this.dgView.Name = "dgView";
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer3.Name = "splitContainer3";
            this.groupBox4.Name = "groupBox4";
            this.TVCommGroup.Name = "TVCommGroup";
            this.groupBox1.Name = "groupBox1";
            this.TVMyCollection.Name = "TVMyCollection";
            this.splitContainer2.Name = "splitContainer2";
            this.groupBox3.Name = "groupBox3";
            this.DGCommGroup.Name = "DGCommGroup";
            this.groupBox2.Name = "groupBox2";
            this.tabControl1.Name = "tabControl1";
            this.tabPage1.Name = "tabPage1";
            this.DGResourceCollection.Name = "DGResourceCollection";
            this.tabPage2.Name = "tabPage2";
            this.DGOrganizationCollection.Name = "DGOrganizationCollection";
            // 
            // 查询条件
            // 
            this.label1.Text = "姓名";
            this.label1.SetBounds(8, 11, 40, 12);
            this.txtRName.SetBounds(60, 7, 110, 21);
            this.label2.Text = "单位";
            this.label2.SetBounds(185, 11, 40, 12);
            this.txtInstitution.SetBounds(230, 7, 150, 21);
            this.label7.Text = "省份";
            this.label7.SetBounds(395, 11, 40, 12);
            this.cBoxArea.SetBounds(440, 7, 110, 20);
            this.cBoxArea.SelectionChangeCommitted += new System.EventHandler(this.cBoxArea_SelectionChangeCommitted);
            this.label24.Text = "城市";
            this.label24.SetBounds(565, 11, 40, 12);
            this.cBoxCity.SetBounds(610, 7, 110, 20);
            this.label8.Text = "关注排序";
            this.label8.SetBounds(8, 38, 52, 12);
            this.cBoxDept.SetBounds(60, 34, 110, 20);
            this.label26.Text = "合作方";
            this.label26.SetBounds(185, 38, 45, 12);
            this.cBoxBind.SetBounds(230, 34, 150, 20);
            this.label25.Text = "其他关注";
            this.label25.SetBounds(385, 38, 55, 12);
            this.cBoxOther.SetBounds(440, 34, 110, 20);
            foreach (System.Windows.Forms.ComboBox cBox in new[] { this.cBoxArea, this.cBoxCity, this.cBoxDept, this.cBoxBind, this.cBoxOther })
                cBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.button1.Text = "查询";
            this.button1.SetBounds(570, 32, 75, 23);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 查询对象由最后点击的树决定（共性圈子或收藏夹），代码不读 rbTop、rbBotton、dgView：放入而不显示
            this.rbTop.Visible = this.rbBotton.Visible = this.dgView.Visible = false;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.txtRName, this.label2, this.txtInstitution,
                this.label7, this.cBoxArea, this.label24, this.cBoxCity, this.label8, this.cBoxDept, this.label26, this.cBoxBind,
                this.label25, this.cBoxOther, this.rbTop, this.rbBotton, this.button1, this.dgView });
            // 
            // splitContainer4：上为查询条件，下为树与表格
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Size = new System.Drawing.Size(1100, 700);
            this.splitContainer4.SplitterDistance = 62;
            this.splitContainer4.Panel1.Controls.Add(this.panel1);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer1);
            // 
            // splitContainer1：左为树，右为表格
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(1100, 634);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Size = new System.Drawing.Size(260, 634);
            this.splitContainer3.SplitterDistance = 300;
            this.splitContainer3.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Size = new System.Drawing.Size(836, 634);
            this.splitContainer2.SplitterDistance = 300;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            // 
            // 共性圈子树（管理者右键切换展开方式）
            // 
            this.groupBox4.Text = "客户收藏夹-公司-员工";
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Controls.Add(this.TVCommGroup);
            this.TVCommGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCommGroup.HideSelection = false;
            this.TVCommGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVCommGroup_NodeMouseClick);
            this.toolStripMenuItem3.Text = "按公司-员工展开";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            this.toolStripMenuItem4.Text = "按公司-客户展开";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            this.导出ToolStripMenuItem.Text = "导出";
            this.导出ToolStripMenuItem.Click += new System.EventHandler(this.导出ToolStripMenuItem_Click);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem3, this.toolStripMenuItem4, this.导出ToolStripMenuItem });
            // 
            // 我的收藏夹树
            // 
            this.groupBox1.Text = "我的收藏夹";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Controls.Add(this.TVMyCollection);
            this.TVMyCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMyCollection.AllowDrop = true;
            this.TVMyCollection.HideSelection = false;
            this.TVMyCollection.ContextMenuStrip = this.myTVMenu;
            this.TVMyCollection.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVMyCollection_NodeMouseClick);
            this.TVMyCollection.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TVMyCollection_ItemDrag);
            this.TVMyCollection.DragEnter += new System.Windows.Forms.DragEventHandler(this.TVMyCollection_DragEnter);
            this.TVMyCollection.DragOver += new System.Windows.Forms.DragEventHandler(this.TVMyCollection_DragOver);
            this.TVMyCollection.DragDrop += new System.Windows.Forms.DragEventHandler(this.TVMyCollection_DragDrop);
            this.TVMyCollection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TVMyCollection_MouseMove);
            this.toolMyMenuAdd.Text = "新建收藏夹";
            this.toolMyMenuAdd.Click += new System.EventHandler(this.toolMyMenuAdd_Click);
            this.toolMyMenuEdit.Text = "修改收藏夹";
            this.toolMyMenuEdit.Click += new System.EventHandler(this.toolMyMenuEdit_Click);
            this.toolMyMenuRemove.Text = "删除收藏夹";
            this.toolMyMenuRemove.Click += new System.EventHandler(this.toolMyMenuRemove_Click);
            this.toolAppRank.Text = "首次申请";
            this.toolAppRank.Click += new System.EventHandler(this.toolAppRank_Click);
            // 修改、删除、申请由点击节点时加入
            this.myTVMenu.Items.Add(this.toolMyMenuAdd);
            // 
            // 共性圈子联系人（勾选或拖到收藏夹）
            // 
            this.groupBox3.Text = "共性圈子 -(共0条)-";
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Controls.Add(this.DGCommGroup);
            this.DGCommGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGCommGroup.ContextMenuStrip = this.contextMenuStrip1;
            this.DGCommGroup.AllowUserToAddRows = this.DGResourceCollection.AllowUserToAddRows = this.DGOrganizationCollection.AllowUserToAddRows = false;
            this.DGCommGroup.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGCommGroup_CellMouseDown);
            this.DGCommGroup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGCommGroup_CellContentClick);
            this.DGCommGroup.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DGCommGroup_CellToolTipTextNeeded);
            this.DGCommGroup.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGCommGroup_CellMouseDoubleClick);
            this.toolStripMenuItem1.Text = "选中的加入收藏夹";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.toolStripMenuItem2.Text = "全部加入收藏夹";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
            // 
            // 收藏夹中的联系人、媒体
            // 
            this.groupBox2.Text = "联系人--(共 0 条)-";
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Controls.Add(this.tabControl1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPage1.Text = "联系人";
            this.tabPage1.Controls.Add(this.DGResourceCollection);
            this.tabPage2.Text = "媒体";
            this.tabPage2.Controls.Add(this.DGOrganizationCollection);
            this.DGResourceCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGResourceCollection.AllowDrop = true;
            this.DGResourceCollection.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGCollection_CellMouseDown);
            this.DGResourceCollection.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.DGResourceCollection_CellContextMenuStripNeeded);
            this.DGResourceCollection.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DGResourceCollection_CellToolTipTextNeeded);
            this.DGResourceCollection.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGResourceCollection_CellMouseDoubleClick);
            this.DGResourceCollection.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGResourceCollection_CellClick);
            this.DGResourceCollection.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGResourceCollection_CellContentClick);
            this.DGResourceCollection.DragEnter += new System.Windows.Forms.DragEventHandler(this.DGResourceCollection_DragEnter);
            this.DGResourceCollection.DragOver += new System.Windows.Forms.DragEventHandler(this.DGCommGroup_DragOver);
            this.DGResourceCollection.DragDrop += new System.Windows.Forms.DragEventHandler(this.DGResourceCollection_DragDrop);
            this.toolRemoveFromCollection.Text = "从收藏夹中移除选中的";
            this.toolRemoveFromCollection.Click += new System.EventHandler(this.toolRemoveFromCollection_Click);
            this.toolResourceCopy.Text = "选中的复制到收藏夹";
            this.toolResourceCopy.Click += new System.EventHandler(this.toolResourceCopy_Click);
            this.toolOut.Text = "导出";
            this.toolOut.Click += new System.EventHandler(this.toolOut_Click);
            this.myContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolRemoveFromCollection, this.toolResourceCopy, this.toolOut });
            this.DGOrganizationCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGOrganizationCollection.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGCollection_CellMouseDown);
            this.DGOrganizationCollection.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.DGOrganizationCollection_CellContextMenuStripNeeded);
            this.toolOrganizationDel.Text = "从收藏中删除";
            this.toolOrganizationDel.Click += new System.EventHandler(this.toolOrganizationDel_Click);
            this.toolOrganizationCopy.Text = "复制到收藏夹";
            this.toolOrganizationCopy.Click += new System.EventHandler(this.toolOrganizationCopy_Click);
            this.toolOrganizationOut.Text = "导出";
            this.toolOrganizationOut.Click += new System.EventHandler(this.toolOrganizationOut_Click);
            this.myContextOrganizationMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolOrganizationDel, this.toolOrganizationCopy, this.toolOrganizationOut });
            // 
            // FrmMyCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.splitContainer4);
            this.Name = "FrmMyCollection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "我的收藏夹";
            this.Load += new System.EventHandler(this.FrmMyCollection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGCommGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGResourceCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGOrganizationCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

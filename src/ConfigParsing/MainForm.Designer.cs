namespace ConfigParsing
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendConfigfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compareWithPreviousConfigfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportToCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlyVisibleInListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToSQLiteDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reparseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadOriginalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyParsedTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyOriginalACLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpToRowInRawConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSQLfilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protocolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourcePortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.destinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.destinationPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remarkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.warningsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new InterfaceTreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createSQLfilterFromTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTextToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyBranchTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnResetFilters = new System.Windows.Forms.Button();
            this.btnLibrary = new System.Windows.Forms.Button();
            this.listView1 = new WallParse.DBListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.btnParseSQL = new System.Windows.Forms.Button();
            this.chkSQL = new System.Windows.Forms.CheckBox();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.ctxLowerTreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTextInBranchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtRaw = new System.Windows.Forms.TextBox();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.ctxLowerTreeMenu.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.menuStrip1.Font = new System.Drawing.Font(Localization.StringTable.bf(), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.actionToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = Localization.StringTable.bG();
            this.menuStrip1.Size = new System.Drawing.Size(1354, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = Localization.StringTable.bG();
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openConfigfileToolStripMenuItem,
            this.appendConfigfileToolStripMenuItem,
            this.compareWithPreviousConfigfileToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportToCSVToolStripMenuItem,
            this.exportToSQLiteDBToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = Localization.StringTable.bg();
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 21);
            this.fileToolStripMenuItem.Text = Localization.StringTable.bH();
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // openConfigfileToolStripMenuItem
            // 
            this.openConfigfileToolStripMenuItem.Name = Localization.StringTable.bh();
            this.openConfigfileToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.openConfigfileToolStripMenuItem.Text = Localization.StringTable.bI();
            this.openConfigfileToolStripMenuItem.Click += new System.EventHandler(this.openConfigfileToolStripMenuItem_Click);
            // 
            // appendConfigfileToolStripMenuItem
            // 
            this.appendConfigfileToolStripMenuItem.Name = Localization.StringTable.bi();
            this.appendConfigfileToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.appendConfigfileToolStripMenuItem.Text = Localization.StringTable.bJ();
            this.appendConfigfileToolStripMenuItem.Click += new System.EventHandler(this.appendConfigfileToolStripMenuItem_Click);
            // 
            // compareWithPreviousConfigfileToolStripMenuItem
            // 
            this.compareWithPreviousConfigfileToolStripMenuItem.Name = Localization.StringTable.bj();
            this.compareWithPreviousConfigfileToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.compareWithPreviousConfigfileToolStripMenuItem.Text = Localization.StringTable.bK();
            this.compareWithPreviousConfigfileToolStripMenuItem.Click += new System.EventHandler(this.compareWithPreviousConfigfileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = Localization.StringTable.bk();
            this.toolStripSeparator2.Size = new System.Drawing.Size(286, 6);
            // 
            // exportToCSVToolStripMenuItem
            // 
            this.exportToCSVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.onlyVisibleInListToolStripMenuItem});
            this.exportToCSVToolStripMenuItem.Name = Localization.StringTable.bL();
            this.exportToCSVToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.exportToCSVToolStripMenuItem.Text = Localization.StringTable.bl();
            this.exportToCSVToolStripMenuItem.Click += new System.EventHandler(this.exportToCSVToolStripMenuItem_Click);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = Localization.StringTable.bM();
            this.allToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.allToolStripMenuItem.Text = Localization.StringTable.bm();
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // onlyVisibleInListToolStripMenuItem
            // 
            this.onlyVisibleInListToolStripMenuItem.Name = Localization.StringTable.bN();
            this.onlyVisibleInListToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.onlyVisibleInListToolStripMenuItem.Text = Localization.StringTable.bn();
            this.onlyVisibleInListToolStripMenuItem.Click += new System.EventHandler(this.onlyVisibleInListToolStripMenuItem_Click);
            // 
            // exportToSQLiteDBToolStripMenuItem
            // 
            this.exportToSQLiteDBToolStripMenuItem.Name = Localization.StringTable.bO();
            this.exportToSQLiteDBToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.exportToSQLiteDBToolStripMenuItem.Text = Localization.StringTable.bo();
            this.exportToSQLiteDBToolStripMenuItem.Click += new System.EventHandler(this.exportToSQLiteDBToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = Localization.StringTable.bP();
            this.toolStripSeparator1.Size = new System.Drawing.Size(286, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = Localization.StringTable.bp();
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(289, 22);
            this.exitToolStripMenuItem.Text = Localization.StringTable.bQ();
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // actionToolStripMenuItem
            // 
            this.actionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reparseToolStripMenuItem,
            this.reloadOriginalFileToolStripMenuItem});
            this.actionToolStripMenuItem.Name = Localization.StringTable.bq();
            this.actionToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.actionToolStripMenuItem.Text = Localization.StringTable.D();
            // 
            // reparseToolStripMenuItem
            // 
            this.reparseToolStripMenuItem.Name = Localization.StringTable.bR();
            this.reparseToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.reparseToolStripMenuItem.Text = Localization.StringTable.br();
            this.reparseToolStripMenuItem.Click += new System.EventHandler(this.reparseToolStripMenuItem_Click);
            // 
            // reloadOriginalFileToolStripMenuItem
            // 
            this.reloadOriginalFileToolStripMenuItem.Name = Localization.StringTable.bS();
            this.reloadOriginalFileToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.reloadOriginalFileToolStripMenuItem.Text = Localization.StringTable.bs();
            this.reloadOriginalFileToolStripMenuItem.Click += new System.EventHandler(this.reloadOriginalFileToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = Localization.StringTable.bT();
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(48, 21);
            this.helpToolStripMenuItem.Text = Localization.StringTable.bt();
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = Localization.StringTable.bU();
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.registerToolStripMenuItem.Text = Localization.StringTable.bu();
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = Localization.StringTable.bV();
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.aboutToolStripMenuItem.Text = Localization.StringTable.bv();
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = Localization.StringTable.bW();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyParsedTextToolStripMenuItem,
            this.copyOriginalACLToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.jumpToRowInRawConfigToolStripMenuItem,
            this.createSQLfilterToolStripMenuItem});
            this.contextMenuStrip1.Name = Localization.StringTable.bw();
            this.contextMenuStrip1.Size = new System.Drawing.Size(215, 114);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyParsedTextToolStripMenuItem
            // 
            this.copyParsedTextToolStripMenuItem.Name = Localization.StringTable.bX();
            this.copyParsedTextToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.copyParsedTextToolStripMenuItem.Text = Localization.StringTable.bx();
            this.copyParsedTextToolStripMenuItem.Click += new System.EventHandler(this.copyParsedTextToolStripMenuItem_Click);
            // 
            // copyOriginalACLToolStripMenuItem
            // 
            this.copyOriginalACLToolStripMenuItem.Name = Localization.StringTable.bY();
            this.copyOriginalACLToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.copyOriginalACLToolStripMenuItem.Text = Localization.StringTable.by();
            this.copyOriginalACLToolStripMenuItem.Click += new System.EventHandler(this.copyOriginalACLToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = Localization.StringTable.bZ();
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.selectAllToolStripMenuItem.Text = Localization.StringTable.bz();
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // jumpToRowInRawConfigToolStripMenuItem
            // 
            this.jumpToRowInRawConfigToolStripMenuItem.Name = Localization.StringTable.CA();
            this.jumpToRowInRawConfigToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.jumpToRowInRawConfigToolStripMenuItem.Text = Localization.StringTable.Ca();
            this.jumpToRowInRawConfigToolStripMenuItem.Click += new System.EventHandler(this.jumpToRowInRawConfigToolStripMenuItem_Click);
            // 
            // createSQLfilterToolStripMenuItem
            // 
            this.createSQLfilterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interfaceToolStripMenuItem,
            this.protocolToolStripMenuItem,
            this.sourceToolStripMenuItem,
            this.sourcePortToolStripMenuItem,
            this.destinationToolStripMenuItem,
            this.destinationPortToolStripMenuItem,
            this.remarkToolStripMenuItem,
            this.statusToolStripMenuItem,
            this.warningsToolStripMenuItem});
            this.createSQLfilterToolStripMenuItem.Name = Localization.StringTable.CB();
            this.createSQLfilterToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.createSQLfilterToolStripMenuItem.Text = Localization.StringTable.Cb();
            this.createSQLfilterToolStripMenuItem.Click += new System.EventHandler(this.createSQLfilterToolStripMenuItem_Click);
            // 
            // interfaceToolStripMenuItem
            // 
            this.interfaceToolStripMenuItem.Name = Localization.StringTable.CC();
            this.interfaceToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.interfaceToolStripMenuItem.Text = Localization.StringTable.Cc();
            this.interfaceToolStripMenuItem.Click += new System.EventHandler(this.interfaceToolStripMenuItem_Click);
            // 
            // protocolToolStripMenuItem
            // 
            this.protocolToolStripMenuItem.Name = Localization.StringTable.CD();
            this.protocolToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.protocolToolStripMenuItem.Text = Localization.StringTable.E();
            this.protocolToolStripMenuItem.Click += new System.EventHandler(this.protocolToolStripMenuItem_Click);
            // 
            // sourceToolStripMenuItem
            // 
            this.sourceToolStripMenuItem.Name = Localization.StringTable.Cd();
            this.sourceToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.sourceToolStripMenuItem.Text = Localization.StringTable.e();
            this.sourceToolStripMenuItem.Click += new System.EventHandler(this.sourceToolStripMenuItem_Click);
            // 
            // sourcePortToolStripMenuItem
            // 
            this.sourcePortToolStripMenuItem.Name = Localization.StringTable.CE();
            this.sourcePortToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.sourcePortToolStripMenuItem.Text = Localization.StringTable.F();
            this.sourcePortToolStripMenuItem.Click += new System.EventHandler(this.sourcePortToolStripMenuItem_Click);
            // 
            // destinationToolStripMenuItem
            // 
            this.destinationToolStripMenuItem.Name = Localization.StringTable.Ce();
            this.destinationToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.destinationToolStripMenuItem.Text = Localization.StringTable.f();
            this.destinationToolStripMenuItem.Click += new System.EventHandler(this.destinationToolStripMenuItem_Click);
            // 
            // destinationPortToolStripMenuItem
            // 
            this.destinationPortToolStripMenuItem.Name = Localization.StringTable.CF();
            this.destinationPortToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.destinationPortToolStripMenuItem.Text = Localization.StringTable.G();
            this.destinationPortToolStripMenuItem.Click += new System.EventHandler(this.destinationPortToolStripMenuItem_Click);
            // 
            // remarkToolStripMenuItem
            // 
            this.remarkToolStripMenuItem.Name = Localization.StringTable.Cf();
            this.remarkToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.remarkToolStripMenuItem.Text = Localization.StringTable.H();
            this.remarkToolStripMenuItem.Click += new System.EventHandler(this.remarkToolStripMenuItem_Click);
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Name = Localization.StringTable.CG();
            this.statusToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.statusToolStripMenuItem.Text = Localization.StringTable.h();
            this.statusToolStripMenuItem.Click += new System.EventHandler(this.statusToolStripMenuItem_Click);
            // 
            // warningsToolStripMenuItem
            // 
            this.warningsToolStripMenuItem.Name = Localization.StringTable.Cg();
            this.warningsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.warningsToolStripMenuItem.Text = Localization.StringTable.I();
            this.warningsToolStripMenuItem.Click += new System.EventHandler(this.warningsToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Localization.StringTable.CH())));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, Localization.StringTable.Ch());
            this.imageList1.Images.SetKeyName(1, Localization.StringTable.CI());
            this.imageList1.Images.SetKeyName(2, Localization.StringTable.Ci());
            this.imageList1.Images.SetKeyName(3, Localization.StringTable.CI());
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = Localization.StringTable.CJ();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = Localization.StringTable.Cj();
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1354, 433);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.TabIndex = 2;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip2;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList2;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = Localization.StringTable.CK();
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(334, 430);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createSQLfilterFromTreeToolStripMenuItem,
            this.copyTextToolStripMenuItem1,
            this.copyBranchTextToolStripMenuItem,
            this.collapseAllToolStripMenuItem1});
            this.contextMenuStrip2.Name = Localization.StringTable.Ck();
            this.contextMenuStrip2.Size = new System.Drawing.Size(168, 92);
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // createSQLfilterFromTreeToolStripMenuItem
            // 
            this.createSQLfilterFromTreeToolStripMenuItem.Name = Localization.StringTable.CL();
            this.createSQLfilterFromTreeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.createSQLfilterFromTreeToolStripMenuItem.Text = Localization.StringTable.Cb();
            this.createSQLfilterFromTreeToolStripMenuItem.Click += new System.EventHandler(this.createSQLfilterFromTreeToolStripMenuItem_Click);
            // 
            // copyTextToolStripMenuItem1
            // 
            this.copyTextToolStripMenuItem1.Name = Localization.StringTable.Cl();
            this.copyTextToolStripMenuItem1.Size = new System.Drawing.Size(167, 22);
            this.copyTextToolStripMenuItem1.Text = Localization.StringTable.CM();
            this.copyTextToolStripMenuItem1.Click += new System.EventHandler(this.copyTextToolStripMenuItem1_Click);
            // 
            // copyBranchTextToolStripMenuItem
            // 
            this.copyBranchTextToolStripMenuItem.Name = Localization.StringTable.Cm();
            this.copyBranchTextToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.copyBranchTextToolStripMenuItem.Text = Localization.StringTable.CN();
            this.copyBranchTextToolStripMenuItem.Click += new System.EventHandler(this.copyBranchTextToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem1
            // 
            this.collapseAllToolStripMenuItem1.Name = Localization.StringTable.Cn();
            this.collapseAllToolStripMenuItem1.Size = new System.Drawing.Size(167, 22);
            this.collapseAllToolStripMenuItem1.Text = Localization.StringTable.CO();
            this.collapseAllToolStripMenuItem1.Click += new System.EventHandler(this.collapseAllToolStripMenuItem1_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Localization.StringTable.Co())));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, Localization.StringTable.CP());
            this.imageList2.Images.SetKeyName(1, Localization.StringTable.Cp());
            this.imageList2.Images.SetKeyName(2, Localization.StringTable.CQ());
            this.imageList2.Images.SetKeyName(3, Localization.StringTable.Cq());
            this.imageList2.Images.SetKeyName(4, Localization.StringTable.CR());
            this.imageList2.Images.SetKeyName(5, Localization.StringTable.Cr());
            this.imageList2.Images.SetKeyName(6, Localization.StringTable.CS());
            this.imageList2.Images.SetKeyName(7, Localization.StringTable.Cs());
            this.imageList2.Images.SetKeyName(8, Localization.StringTable.CT());
            this.imageList2.Images.SetKeyName(9, Localization.StringTable.Ct());
            this.imageList2.Images.SetKeyName(10, Localization.StringTable.CU());
            this.imageList2.Images.SetKeyName(11, Localization.StringTable.Cu());
            this.imageList2.Images.SetKeyName(12, Localization.StringTable.CV());
            this.imageList2.Images.SetKeyName(13, Localization.StringTable.Cv());
            this.imageList2.Images.SetKeyName(14, Localization.StringTable.CW());
            this.imageList2.Images.SetKeyName(15, Localization.StringTable.Cw());
            this.imageList2.Images.SetKeyName(16, Localization.StringTable.CX());
            this.imageList2.Images.SetKeyName(17, Localization.StringTable.Cx());
            this.imageList2.Images.SetKeyName(18, Localization.StringTable.CY());
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 0);
            this.tabControl1.Name = Localization.StringTable.Cy();
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1007, 430);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage1.Controls.Add(this.splitContainer2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = Localization.StringTable.CZ();
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(999, 404);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = Localization.StringTable.Cz();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = Localization.StringTable.cA();
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lblCount);
            this.splitContainer2.Panel1.Controls.Add(this.btnResetFilters);
            this.splitContainer2.Panel1.Controls.Add(this.btnLibrary);
            this.splitContainer2.Panel1.Controls.Add(this.listView1);
            this.splitContainer2.Panel1.Controls.Add(this.btnParseSQL);
            this.splitContainer2.Panel1.Controls.Add(this.chkSQL);
            this.splitContainer2.Panel1.Controls.Add(this.cmbFilter);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.treeView2);
            this.splitContainer2.Size = new System.Drawing.Size(1000, 401);
            this.splitContainer2.SplitterDistance = 292;
            this.splitContainer2.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.AutoSize = true;
            this.lblCount.Font = new System.Drawing.Font(Localization.StringTable.ca(), 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.Location = new System.Drawing.Point(846, 8);
            this.lblCount.Name = Localization.StringTable.cB();
            this.lblCount.Size = new System.Drawing.Size(11, 8);
            this.lblCount.TabIndex = 7;
            this.lblCount.Text = Localization.StringTable.C();
            // 
            // btnResetFilters
            // 
            this.btnResetFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetFilters.BackColor = System.Drawing.Color.White;
            this.btnResetFilters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PowderBlue;
            this.btnResetFilters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetFilters.Image = global::WallParse.Properties.Resources.reset1;
            this.btnResetFilters.Location = new System.Drawing.Point(954, 2);
            this.btnResetFilters.Name = Localization.StringTable.cb();
            this.btnResetFilters.Size = new System.Drawing.Size(31, 28);
            this.btnResetFilters.TabIndex = 6;
            this.btnResetFilters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnResetFilters.UseVisualStyleBackColor = false;
            this.btnResetFilters.Click += new System.EventHandler(this.btnResetFilters_Click);
            // 
            // btnLibrary
            // 
            this.btnLibrary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLibrary.BackColor = System.Drawing.Color.White;
            this.btnLibrary.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PowderBlue;
            this.btnLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLibrary.Image = global::WallParse.Properties.Resources.errorInfo;
            this.btnLibrary.Location = new System.Drawing.Point(922, 2);
            this.btnLibrary.Name = Localization.StringTable.cC();
            this.btnLibrary.Size = new System.Drawing.Size(31, 28);
            this.btnLibrary.TabIndex = 5;
            this.btnLibrary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLibrary.UseVisualStyleBackColor = false;
            this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader8,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader15,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.LargeImageList = this.imageList1;
            this.listView1.Location = new System.Drawing.Point(0, 34);
            this.listView1.Name = Localization.StringTable.cc();
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(997, 255);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.MouseHover += new System.EventHandler(this.listView1_MouseHover);
            this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = Localization.StringTable.cD();
            this.columnHeader1.Width = 38;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = Localization.StringTable.D();
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = Localization.StringTable.d();
            this.columnHeader3.Width = 98;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = Localization.StringTable.E();
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = Localization.StringTable.e();
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = Localization.StringTable.F();
            this.columnHeader5.Width = 84;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = Localization.StringTable.f();
            this.columnHeader6.Width = 88;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = Localization.StringTable.G();
            this.columnHeader7.Width = 122;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = Localization.StringTable.g();
            this.columnHeader15.Width = 87;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = Localization.StringTable.H();
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = Localization.StringTable.h();
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = Localization.StringTable.I();
            this.columnHeader11.Width = 85;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = Localization.StringTable.i();
            this.columnHeader12.Width = 42;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = Localization.StringTable.J();
            this.columnHeader13.Width = 50;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = Localization.StringTable.cd();
            this.columnHeader14.Width = 114;
            // 
            // btnParseSQL
            // 
            this.btnParseSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnParseSQL.BackColor = System.Drawing.Color.White;
            this.btnParseSQL.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PowderBlue;
            this.btnParseSQL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnParseSQL.Image = global::WallParse.Properties.Resources.refresh1;
            this.btnParseSQL.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnParseSQL.Location = new System.Drawing.Point(886, 2);
            this.btnParseSQL.Name = Localization.StringTable.cE();
            this.btnParseSQL.Size = new System.Drawing.Size(35, 28);
            this.btnParseSQL.TabIndex = 3;
            this.btnParseSQL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnParseSQL.UseVisualStyleBackColor = false;
            this.btnParseSQL.Click += new System.EventHandler(this.btnParseSQL_Click);
            // 
            // chkSQL
            // 
            this.chkSQL.AutoSize = true;
            this.chkSQL.Location = new System.Drawing.Point(3, 7);
            this.chkSQL.Name = Localization.StringTable.ce();
            this.chkSQL.Size = new System.Drawing.Size(75, 17);
            this.chkSQL.TabIndex = 3;
            this.chkSQL.Text = Localization.StringTable.cF();
            this.chkSQL.UseVisualStyleBackColor = true;
            this.chkSQL.CheckedChanged += new System.EventHandler(this.chkSQL_CheckedChanged);
            // 
            // cmbFilter
            // 
            this.cmbFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Location = new System.Drawing.Point(117, 4);
            this.cmbFilter.Name = Localization.StringTable.cf();
            this.cmbFilter.Size = new System.Drawing.Size(728, 21);
            this.cmbFilter.TabIndex = 4;
            this.cmbFilter.Text = Localization.StringTable.cG();
            this.cmbFilter.SelectedIndexChanged += new System.EventHandler(this.cmbFilter_SelectedIndexChanged);
            this.cmbFilter.Enter += new System.EventHandler(this.cmbFilter_Enter);
            this.cmbFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFilter_KeyDown);
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView2.ContextMenuStrip = this.ctxLowerTreeMenu;
            this.treeView2.ImageIndex = 0;
            this.treeView2.ImageList = this.imageList2;
            this.treeView2.Location = new System.Drawing.Point(3, 3);
            this.treeView2.Name = Localization.StringTable.cg();
            this.treeView2.SelectedImageIndex = 0;
            this.treeView2.Size = new System.Drawing.Size(988, 98);
            this.treeView2.StateImageList = this.imageList2;
            this.treeView2.TabIndex = 0;
            this.treeView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView2_MouseDown);
            // 
            // ctxLowerTreeMenu
            // 
            this.ctxLowerTreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyTextToolStripMenuItem,
            this.copyTextInBranchToolStripMenuItem,
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem});
            this.ctxLowerTreeMenu.Name = Localization.StringTable.cH();
            this.ctxLowerTreeMenu.Size = new System.Drawing.Size(178, 92);
            // 
            // copyTextToolStripMenuItem
            // 
            this.copyTextToolStripMenuItem.Name = Localization.StringTable.ch();
            this.copyTextToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.copyTextToolStripMenuItem.Text = Localization.StringTable.CM();
            this.copyTextToolStripMenuItem.Click += new System.EventHandler(this.copyTextToolStripMenuItem_Click);
            // 
            // copyTextInBranchToolStripMenuItem
            // 
            this.copyTextInBranchToolStripMenuItem.Name = Localization.StringTable.cI();
            this.copyTextInBranchToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.copyTextInBranchToolStripMenuItem.Text = Localization.StringTable.ci();
            this.copyTextInBranchToolStripMenuItem.Click += new System.EventHandler(this.copyTextInBranchToolStripMenuItem_Click);
            // 
            // expandAllToolStripMenuItem
            // 
            this.expandAllToolStripMenuItem.Name = Localization.StringTable.cJ();
            this.expandAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.expandAllToolStripMenuItem.Text = Localization.StringTable.cj();
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = Localization.StringTable.cK();
            this.collapseAllToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.collapseAllToolStripMenuItem.Text = Localization.StringTable.CO();
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPage2.Controls.Add(this.btnReload);
            this.tabPage2.Controls.Add(this.btnApply);
            this.tabPage2.Controls.Add(this.txtRaw);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = Localization.StringTable.ck();
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(999, 404);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = Localization.StringTable.cL();
            // 
            // btnReload
            // 
            this.btnReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PowderBlue;
            this.btnReload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReload.Image = global::WallParse.Properties.Resources.reset;
            this.btnReload.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReload.Location = new System.Drawing.Point(114, 370);
            this.btnReload.Name = Localization.StringTable.cl();
            this.btnReload.Size = new System.Drawing.Size(116, 28);
            this.btnReload.TabIndex = 2;
            this.btnReload.Text = Localization.StringTable.cM();
            this.btnReload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnApply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PowderBlue;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Image = global::WallParse.Properties.Resources.refresh1;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.Location = new System.Drawing.Point(3, 370);
            this.btnApply.Name = Localization.StringTable.cm();
            this.btnApply.Size = new System.Drawing.Size(107, 28);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = Localization.StringTable.cN();
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtRaw
            // 
            this.txtRaw.AllowDrop = true;
            this.txtRaw.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRaw.Font = new System.Drawing.Font(Localization.StringTable.ca(), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRaw.Location = new System.Drawing.Point(6, 0);
            this.txtRaw.MaxLength = 2147483646;
            this.txtRaw.Multiline = true;
            this.txtRaw.Name = Localization.StringTable.cn();
            this.txtRaw.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRaw.Size = new System.Drawing.Size(997, 364);
            this.txtRaw.TabIndex = 0;
            this.txtRaw.WordWrap = false;
            this.txtRaw.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtRaw_DragDrop);
            this.txtRaw.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtRaw_DragEnter);
            this.txtRaw.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRaw_KeyDown);
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Localization.StringTable.cO())));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, Localization.StringTable.co());
            this.imageList3.Images.SetKeyName(1, Localization.StringTable.Cu());
            this.imageList3.Images.SetKeyName(2, Localization.StringTable.cP());
            this.imageList3.Images.SetKeyName(3, Localization.StringTable.cp());
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.FileName = Localization.StringTable.cQ();
            this.saveFileDialog2.Filter = Localization.StringTable.cq();
            // 
            // timer1
            // 
            this.timer1.Interval = 1000000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1354, 461);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Localization.StringTable.cR())));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = Localization.StringTable.cr();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Localization.StringTable.cS();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ctxLowerTreeMenu.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openConfigfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToCSVToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.ImageList imageList3;
        private InterfaceTreeView treeView1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtRaw;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.ToolStripMenuItem onlyVisibleInListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyParsedTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyOriginalACLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private WallParse.DBListView listView1;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.CheckBox chkSQL;
        private System.Windows.Forms.Button btnParseSQL;
        private System.Windows.Forms.Button btnLibrary;
        private System.Windows.Forms.ToolStripMenuItem exportToSQLiteDBToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem jumpToRowInRawConfigToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createSQLfilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protocolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourcePortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem destinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem destinationPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remarkToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem warningsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem createSQLfilterFromTreeToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Button btnResetFilters;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.ToolStripMenuItem compareWithPreviousConfigfileToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reparseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadOriginalFileToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ToolStripMenuItem appendConfigfileToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ctxLowerTreeMenu;
        private System.Windows.Forms.ToolStripMenuItem copyTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTextInBranchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyTextToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyBranchTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem1;
    }
}

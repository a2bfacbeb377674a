namespace PriveVel
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("All", 1, 1);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Projects", 6, 6);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Category", 6, 6);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Language", 6, 6);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Cloud Storage", 7, 7);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Added Today", 4, 4);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Added This Week", 4, 4);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Added This Month", 4, 4);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Added Last Month", 4, 4);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Search Bins", 6, 6, new System.Windows.Forms.TreeNode[] {
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9});
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Folders", 6, 6);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Library", 0, 0, new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode10,
            treeNode11});
            this.PanelHeader = new System.Windows.Forms.Panel();
            this.lblDownloadMsg = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.Label();
            this.BtnMin = new System.Windows.Forms.Button();
            this.BtnMax = new System.Windows.Forms.Button();
            this.BtnClose = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applicationSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attachCloudStorageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloudStorageSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncFolderWithCloudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.s3ExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewLogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip9 = new System.Windows.Forms.ToolStrip();
            this.toolStripListView = new System.Windows.Forms.ToolStripButton();
            this.toolStripGridView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSelectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripUnselectAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripFolderSync = new System.Windows.Forms.ToolStripButton();
            this.ToolStripPublishButton = new System.Windows.Forms.ToolStripButton();
            this.tbFindDuplicate = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.treeViewPanel = new System.Windows.Forms.Panel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.PanelMain = new System.Windows.Forms.Panel();
            this.hideSearchPanel = new System.Windows.Forms.Panel();
            this.doSearchPanel = new System.Windows.Forms.Panel();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnAdvanceSearch = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtMetaText = new System.Windows.Forms.TextBox();
            this.BtnAddMetaDataKey = new System.Windows.Forms.Button();
            this.cmbAdvSearch = new System.Windows.Forms.ComboBox();
            this.cmbAdvSearchType = new System.Windows.Forms.ComboBox();
            this.txtAdvSearch = new System.Windows.Forms.TextBox();
            this.ADD = new System.Windows.Forms.Button();
            this.btnAdvClear = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.rbAnd = new System.Windows.Forms.RadioButton();
            this.listBoxAdvSearch = new System.Windows.Forms.ListBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdvSearchClose = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.label11 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ComboBoxStream = new System.Windows.Forms.ComboBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panelSearchBar = new System.Windows.Forms.Panel();
            this.BtnList = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.BtnAdvanceSearchNew = new System.Windows.Forms.Button();
            this.txtSearchFile = new System.Windows.Forms.TextBox();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.PanelVolume = new System.Windows.Forms.Panel();
            this.VLCVolumeBar = new ColorSlider.ColorSlider();
            this.vlcControl1 = new Vlc.DotNet.Forms.VlcControl();
            this.panelVideo = new System.Windows.Forms.Panel();
            this.panelSeek = new System.Windows.Forms.Panel();
            this.colSldCurrTime = new ColorSlider.ColorSlider();
            this.lblCurPos = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.firstFrameTSBtn = new System.Windows.Forms.ToolStripButton();
            this.prevFrameTSBtn = new System.Windows.Forms.ToolStripButton();
            this.playPauseToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.stopToolstripBtn = new System.Windows.Forms.ToolStripButton();
            this.nextFrameTSBtn = new System.Windows.Forms.ToolStripButton();
            this.lastFrameTSBtn = new System.Windows.Forms.ToolStripButton();
            this.fullScreenTSBtn = new System.Windows.Forms.ToolStripButton();
            this.MuteVolumeToolStripBtn = new System.Windows.Forms.ToolStripButton();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.lblProductioDate = new System.Windows.Forms.Label();
            this.lblFolderPath = new System.Windows.Forms.Label();
            this.lblTile = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblMetaDuration = new System.Windows.Forms.Label();
            this.lblCreationDate = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblContentID = new System.Windows.Forms.Label();
            this.DGVmediaDetails = new System.Windows.Forms.DataGridView();
            this.colDetailName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDetailValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelMeta = new System.Windows.Forms.Panel();
            this.pnlMarkers = new System.Windows.Forms.Panel();
            this.dgvMarkers = new System.Windows.Forms.DataGridView();
            this.colMarkerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarkerTimecode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMarkerDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGVmetadata = new System.Windows.Forms.DataGridView();
            this.colMetaKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMetaValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelMetaButtons = new System.Windows.Forms.Panel();
            this.BtnUnSelectAll = new System.Windows.Forms.Button();
            this.BtnSaveMetaData = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbMetadata = new System.Windows.Forms.ToolStripButton();
            this.tsbMarkers = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vLCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adobePremierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arkiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.filePropertyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuCloud1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.downloadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadFilessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadFolderssToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer4 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.BackgroundWorkerForFtp = new System.ComponentModel.BackgroundWorker();
            this.PanelHeader.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip9.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.treeViewPanel.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.hideSearchPanel.SuspendLayout();
            this.doSearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelSearchBar.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.panel10.SuspendLayout();
            this.PanelVolume.SuspendLayout();
            this.panelSeek.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVmediaDetails)).BeginInit();
            this.panelMeta.SuspendLayout();
            this.pnlMarkers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarkers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVmetadata)).BeginInit();
            this.panelMetaButtons.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuCloud1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelHeader
            // 
            this.PanelHeader.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.PanelHeader.Controls.Add(this.lblDownloadMsg);
            this.PanelHeader.Controls.Add(this.txtVersion);
            this.PanelHeader.Controls.Add(this.BtnMin);
            this.PanelHeader.Controls.Add(this.BtnMax);
            this.PanelHeader.Controls.Add(this.BtnClose);
            this.PanelHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(1280, 30);
            this.PanelHeader.TabIndex = 0;
            this.PanelHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelHeader_MouseDown);
            // 
            // lblDownloadMsg
            // 
            this.lblDownloadMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDownloadMsg.ForeColor = System.Drawing.Color.Silver;
            this.lblDownloadMsg.Location = new System.Drawing.Point(120, 0);
            this.lblDownloadMsg.Name = "lblDownloadMsg";
            this.lblDownloadMsg.Size = new System.Drawing.Size(1040, 30);
            this.lblDownloadMsg.TabIndex = 1;
            this.lblDownloadMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtVersion
            // 
            this.txtVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtVersion.ForeColor = System.Drawing.Color.Gray;
            this.txtVersion.Location = new System.Drawing.Point(0, 0);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.txtVersion.Size = new System.Drawing.Size(120, 30);
            this.txtVersion.TabIndex = 0;
            this.txtVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BtnMin
            // 
            this.BtnMin.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnMin.FlatAppearance.BorderSize = 0;
            this.BtnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMin.ForeColor = System.Drawing.Color.White;
            this.BtnMin.Location = new System.Drawing.Point(1160, 0);
            this.BtnMin.Name = "BtnMin";
            this.BtnMin.Size = new System.Drawing.Size(40, 30);
            this.BtnMin.TabIndex = 2;
            this.BtnMin.Text = "_";
            this.BtnMin.UseVisualStyleBackColor = false;
            this.BtnMin.Click += new System.EventHandler(this.BtnMin_Click);
            // 
            // BtnMax
            // 
            this.BtnMax.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnMax.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnMax.FlatAppearance.BorderSize = 0;
            this.BtnMax.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnMax.ForeColor = System.Drawing.Color.White;
            this.BtnMax.Location = new System.Drawing.Point(1200, 0);
            this.BtnMax.Name = "BtnMax";
            this.BtnMax.Size = new System.Drawing.Size(40, 30);
            this.BtnMax.TabIndex = 3;
            this.BtnMax.Text = "□";
            this.BtnMax.UseVisualStyleBackColor = false;
            this.BtnMax.Click += new System.EventHandler(this.BtnMax_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.BtnClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.ForeColor = System.Drawing.Color.White;
            this.BtnClose.Location = new System.Drawing.Point(1240, 0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(40, 30);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "X";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.cloudToolStripMenuItem,
            this.publishingToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 30);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseFolderToolStripMenuItem,
            this.applicationSettingToolStripMenuItem,
            this.toolStripSeparator5,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            // 
            // browseFolderToolStripMenuItem
            // 
            this.browseFolderToolStripMenuItem.Name = "browseFolderToolStripMenuItem";
            this.browseFolderToolStripMenuItem.Text = "Browse Folder";
            this.browseFolderToolStripMenuItem.Click += new System.EventHandler(this.browseFolderToolStripMenuItem_Click);
            // 
            // applicationSettingToolStripMenuItem
            // 
            this.applicationSettingToolStripMenuItem.Name = "applicationSettingToolStripMenuItem";
            this.applicationSettingToolStripMenuItem.Text = "Application Setting";
            this.applicationSettingToolStripMenuItem.Click += new System.EventHandler(this.applicationSettingToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Text = "Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // cloudToolStripMenuItem
            // 
            this.cloudToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.attachCloudStorageToolStripMenuItem,
            this.cloudStorageSettingsToolStripMenuItem,
            this.syncFolderWithCloudToolStripMenuItem,
            this.s3ExplorerToolStripMenuItem});
            this.cloudToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.cloudToolStripMenuItem.Name = "cloudToolStripMenuItem";
            this.cloudToolStripMenuItem.Text = "Cloud";
            // 
            // attachCloudStorageToolStripMenuItem
            // 
            this.attachCloudStorageToolStripMenuItem.Name = "attachCloudStorageToolStripMenuItem";
            this.attachCloudStorageToolStripMenuItem.Text = "Attach Cloud Storage";
            this.attachCloudStorageToolStripMenuItem.Click += new System.EventHandler(this.attachCloudStorageToolStripMenuItem_Click);
            // 
            // cloudStorageSettingsToolStripMenuItem
            // 
            this.cloudStorageSettingsToolStripMenuItem.Name = "cloudStorageSettingsToolStripMenuItem";
            this.cloudStorageSettingsToolStripMenuItem.Text = "Cloud Storage Settings";
            this.cloudStorageSettingsToolStripMenuItem.Click += new System.EventHandler(this.cloudStorageSettingsToolStripMenuItem_Click);
            // 
            // syncFolderWithCloudToolStripMenuItem
            // 
            this.syncFolderWithCloudToolStripMenuItem.Name = "syncFolderWithCloudToolStripMenuItem";
            this.syncFolderWithCloudToolStripMenuItem.Text = "Sync Folder With Cloud";
            this.syncFolderWithCloudToolStripMenuItem.Click += new System.EventHandler(this.syncFolderWithCloudToolStripMenuItem_Click);
            // 
            // s3ExplorerToolStripMenuItem
            // 
            this.s3ExplorerToolStripMenuItem.Name = "s3ExplorerToolStripMenuItem";
            this.s3ExplorerToolStripMenuItem.Text = "S3 Explorer";
            this.s3ExplorerToolStripMenuItem.Click += new System.EventHandler(this.s3ExplorerToolStripMenuItem_Click);
            // 
            // publishingToolStripMenuItem
            // 
            this.publishingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.publishToolStripMenuItem,
            this.publishSettingsToolStripMenuItem});
            this.publishingToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.publishingToolStripMenuItem.Name = "publishingToolStripMenuItem";
            this.publishingToolStripMenuItem.Text = "Publish";
            // 
            // publishToolStripMenuItem
            // 
            this.publishToolStripMenuItem.Name = "publishToolStripMenuItem";
            this.publishToolStripMenuItem.Text = "Publish";
            this.publishToolStripMenuItem.Click += new System.EventHandler(this.publishToolStripMenuItem_Click);
            // 
            // publishSettingsToolStripMenuItem
            // 
            this.publishSettingsToolStripMenuItem.Name = "publishSettingsToolStripMenuItem";
            this.publishSettingsToolStripMenuItem.Text = "Publish Settings";
            this.publishSettingsToolStripMenuItem.Click += new System.EventHandler(this.publishSettingsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLogsToolStripMenuItem});
            this.toolsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // viewLogsToolStripMenuItem
            // 
            this.viewLogsToolStripMenuItem.Name = "viewLogsToolStripMenuItem";
            this.viewLogsToolStripMenuItem.Text = "View Logs";
            this.viewLogsToolStripMenuItem.Click += new System.EventHandler(this.viewLogsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.fAQToolStripMenuItem,
            this.contactToolStripMenuItem,
            this.toolStripSeparator6,
            this.checkForUpdatesToolStripMenuItem,
            this.activateToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Text = "FAQ";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            // 
            // contactToolStripMenuItem
            // 
            this.contactToolStripMenuItem.Name = "contactToolStripMenuItem";
            this.contactToolStripMenuItem.Text = "Contact";
            this.contactToolStripMenuItem.Click += new System.EventHandler(this.contactToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Text = "Activate";
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // toolStrip9
            // 
            this.toolStrip9.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripListView,
            this.toolStripGridView,
            this.toolStripSeparator7,
            this.toolStripSelectAll,
            this.toolStripUnselectAll,
            this.toolStripSeparator8,
            this.toolStripFolderSync,
            this.ToolStripPublishButton,
            this.tbFindDuplicate});
            this.toolStrip9.Location = new System.Drawing.Point(0, 54);
            this.toolStrip9.Name = "toolStrip9";
            this.toolStrip9.Size = new System.Drawing.Size(1280, 25);
            this.toolStrip9.TabIndex = 2;
            this.toolStrip9.Text = "toolStrip9";
            // 
            // toolStripListView
            // 
            this.toolStripListView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripListView.Name = "toolStripListView";
            this.toolStripListView.Text = "List View";
            this.toolStripListView.Click += new System.EventHandler(this.toolStripListView_Click);
            // 
            // toolStripGridView
            // 
            this.toolStripGridView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripGridView.Name = "toolStripGridView";
            this.toolStripGridView.Text = "Grid View";
            this.toolStripGridView.Click += new System.EventHandler(this.toolStripGridView_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripSelectAll
            // 
            this.toolStripSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSelectAll.Name = "toolStripSelectAll";
            this.toolStripSelectAll.Text = "Select All";
            this.toolStripSelectAll.Click += new System.EventHandler(this.toolStripSelectAll_Click);
            // 
            // toolStripUnselectAll
            // 
            this.toolStripUnselectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripUnselectAll.Name = "toolStripUnselectAll";
            this.toolStripUnselectAll.Text = "Unselect All";
            this.toolStripUnselectAll.Click += new System.EventHandler(this.toolStripUnselectAll_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // toolStripFolderSync
            // 
            this.toolStripFolderSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripFolderSync.Name = "toolStripFolderSync";
            this.toolStripFolderSync.Text = "Folder Sync";
            this.toolStripFolderSync.Click += new System.EventHandler(this.toolStripFolderSync_Click);
            // 
            // ToolStripPublishButton
            // 
            this.ToolStripPublishButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripPublishButton.Name = "ToolStripPublishButton";
            this.ToolStripPublishButton.Text = "Publish";
            this.ToolStripPublishButton.Click += new System.EventHandler(this.ToolStripPublishButton_Click);
            // 
            // tbFindDuplicate
            // 
            this.tbFindDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbFindDuplicate.Name = "tbFindDuplicate";
            this.tbFindDuplicate.Text = "Find Duplicates";
            this.tbFindDuplicate.Click += new System.EventHandler(this.tbFindDuplicate_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 738);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.statusStrip1.Size = new System.Drawing.Size(1280, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // dockPanel1
            // 
            this.dockPanel1.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.dockPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel1.DockLeftPortion = 0.2D;
            this.dockPanel1.DockRightPortion = 0.3D;
            this.dockPanel1.Location = new System.Drawing.Point(0, 79);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.Size = new System.Drawing.Size(1280, 659);
            this.dockPanel1.TabIndex = 3;
            // 
            // treeViewPanel
            // 
            this.treeViewPanel.Controls.Add(this.treeView1);
            this.treeViewPanel.Location = new System.Drawing.Point(0, 0);
            this.treeViewPanel.Name = "treeViewPanel";
            this.treeViewPanel.Size = new System.Drawing.Size(250, 600);
            this.treeViewPanel.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.White;
            this.treeView1.ContextMenuStrip = this.contextMenuStrip2;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 5;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageIndex = 1;
            treeNode1.Name = "All";
            treeNode1.SelectedImageIndex = 1;
            treeNode1.Text = "All";
            treeNode2.Name = "Projects";
            treeNode2.Text = "Projects";
            treeNode3.Name = "Category";
            treeNode3.Text = "Category";
            treeNode4.Name = "Language";
            treeNode4.Text = "Language";
            treeNode5.Name = "Cloud Storage";
            treeNode5.Text = "Cloud Storage";
            treeNode6.Name = "Added Today";
            treeNode6.Text = "Added Today";
            treeNode7.Name = "Added This Week";
            treeNode7.Text = "Added This Week";
            treeNode8.Name = "Added This Month";
            treeNode8.Text = "Added This Month";
            treeNode9.Name = "Added Last Month";
            treeNode9.Text = "Added Last Month";
            treeNode10.Name = "Search Bins";
            treeNode10.Text = "Search Bins";
            treeNode11.Name = "Folders";
            treeNode11.Text = "Folders";
            treeNode12.Name = "root";
            treeNode12.Text = "Library";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode12});
            this.treeView1.SelectedImageIndex = 6;
            this.treeView1.Size = new System.Drawing.Size(250, 600);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCollapse);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keyDown);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.collapseAllToolStripMenuItem,
            this.refreshToolStripMenuItem2,
            this.removeFolderToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(150, 70);
            this.contextMenuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip2_ItemClicked);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            this.collapseAllToolStripMenuItem.Text = "Collapse All";
            // 
            // refreshToolStripMenuItem2
            // 
            this.refreshToolStripMenuItem2.Name = "refreshToolStripMenuItem2";
            this.refreshToolStripMenuItem2.Text = "Refresh";
            this.refreshToolStripMenuItem2.Click += new System.EventHandler(this.refreshToolStripMenuItem2_Click);
            // 
            // removeFolderToolStripMenuItem
            // 
            this.removeFolderToolStripMenuItem.Name = "removeFolderToolStripMenuItem";
            this.removeFolderToolStripMenuItem.Text = "Remove Folder";
            this.removeFolderToolStripMenuItem.Click += new System.EventHandler(this.removeFolderToolStripMenuItem_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.AddRange(new System.Drawing.Image[] {
            global::PriveVel.Properties.Resources.media_3,
            global::PriveVel.Properties.Resources.video,
            global::PriveVel.Properties.Resources.images,
            global::PriveVel.Properties.Resources.video_32,
            global::PriveVel.Properties.Resources.Search,
            global::PriveVel.Properties.Resources.folder,
            global::PriveVel.Properties.Resources.open_folder,
            global::PriveVel.Properties.Resources.cloud_computing,
            global::PriveVel.Properties.Resources.folders_copy});
            // 
            // PanelMain
            // 
            this.PanelMain.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.PanelMain.Controls.Add(this.hideSearchPanel);
            this.PanelMain.Controls.Add(this.flowLayoutPanel1);
            this.PanelMain.Controls.Add(this.dataGridView1);
            this.PanelMain.Controls.Add(this.label11);
            this.PanelMain.Controls.Add(this.label3);
            this.PanelMain.Controls.Add(this.ComboBoxStream);
            this.PanelMain.Controls.Add(this.progressBar1);
            this.PanelMain.Controls.Add(this.panelSearchBar);
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(640, 600);
            this.PanelMain.TabIndex = 0;
            // 
            // hideSearchPanel
            // 
            this.hideSearchPanel.BackColor = System.Drawing.Color.FromArgb(50, 50, 54);
            this.hideSearchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hideSearchPanel.Controls.Add(this.doSearchPanel);
            this.hideSearchPanel.Controls.Add(this.cmbAdvSearch);
            this.hideSearchPanel.Controls.Add(this.cmbAdvSearchType);
            this.hideSearchPanel.Controls.Add(this.txtAdvSearch);
            this.hideSearchPanel.Controls.Add(this.ADD);
            this.hideSearchPanel.Controls.Add(this.btnAdvClear);
            this.hideSearchPanel.Controls.Add(this.btnDelete);
            this.hideSearchPanel.Controls.Add(this.rbAnd);
            this.hideSearchPanel.Controls.Add(this.listBoxAdvSearch);
            this.hideSearchPanel.Controls.Add(this.btnSave);
            this.hideSearchPanel.Controls.Add(this.btnAdvSearchClose);
            this.hideSearchPanel.ForeColor = System.Drawing.Color.White;
            this.hideSearchPanel.Location = new System.Drawing.Point(230, 102);
            this.hideSearchPanel.Name = "hideSearchPanel";
            this.hideSearchPanel.Size = new System.Drawing.Size(360, 262);
            this.hideSearchPanel.TabIndex = 3;
            this.hideSearchPanel.Visible = false;
            // 
            // doSearchPanel
            // 
            this.doSearchPanel.Controls.Add(this.cmbSearch);
            this.doSearchPanel.Controls.Add(this.txtSearch);
            this.doSearchPanel.Controls.Add(this.btnAdvanceSearch);
            this.doSearchPanel.Controls.Add(this.btnClear);
            this.doSearchPanel.Controls.Add(this.txtMetaText);
            this.doSearchPanel.Controls.Add(this.BtnAddMetaDataKey);
            this.doSearchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.doSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.doSearchPanel.Name = "doSearchPanel";
            this.doSearchPanel.Size = new System.Drawing.Size(358, 66);
            this.doSearchPanel.TabIndex = 0;
            this.doSearchPanel.Enter += new System.EventHandler(this.doSearchPanel_Enter);
            // 
            // cmbSearch
            // 
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.Location = new System.Drawing.Point(8, 8);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(150, 21);
            this.cmbSearch.TabIndex = 0;
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(164, 8);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(150, 20);
            this.txtSearch.TabIndex = 1;
            // 
            // btnAdvanceSearch
            // 
            this.btnAdvanceSearch.ForeColor = System.Drawing.Color.Black;
            this.btnAdvanceSearch.Location = new System.Drawing.Point(8, 36);
            this.btnAdvanceSearch.Name = "btnAdvanceSearch";
            this.btnAdvanceSearch.Size = new System.Drawing.Size(75, 23);
            this.btnAdvanceSearch.TabIndex = 2;
            this.btnAdvanceSearch.Text = "Search";
            this.btnAdvanceSearch.Click += new System.EventHandler(this.btnAdvanceSearch_Click);
            // 
            // btnClear
            // 
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(88, 36);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(70, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtMetaText
            // 
            this.txtMetaText.Location = new System.Drawing.Point(164, 37);
            this.txtMetaText.Name = "txtMetaText";
            this.txtMetaText.Size = new System.Drawing.Size(150, 20);
            this.txtMetaText.TabIndex = 4;
            this.txtMetaText.Visible = false;
            // 
            // BtnAddMetaDataKey
            // 
            this.BtnAddMetaDataKey.BackgroundImage = global::PriveVel.Properties.Resources.Add_icon;
            this.BtnAddMetaDataKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnAddMetaDataKey.FlatAppearance.BorderSize = 0;
            this.BtnAddMetaDataKey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAddMetaDataKey.Location = new System.Drawing.Point(322, 35);
            this.BtnAddMetaDataKey.Name = "BtnAddMetaDataKey";
            this.BtnAddMetaDataKey.Size = new System.Drawing.Size(24, 24);
            this.BtnAddMetaDataKey.TabIndex = 5;
            this.BtnAddMetaDataKey.Tag = "Add";
            this.toolTip1.SetToolTip(this.BtnAddMetaDataKey, "Add metadata key");
            this.BtnAddMetaDataKey.Click += new System.EventHandler(this.BtnAddMetaDataKey_Click);
            // 
            // cmbAdvSearch
            // 
            this.cmbAdvSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdvSearch.Location = new System.Drawing.Point(8, 74);
            this.cmbAdvSearch.Name = "cmbAdvSearch";
            this.cmbAdvSearch.Size = new System.Drawing.Size(120, 21);
            this.cmbAdvSearch.TabIndex = 1;
            // 
            // cmbAdvSearchType
            // 
            this.cmbAdvSearchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdvSearchType.Items.AddRange(new object[] {
            "Begin With",
            "Contains"});
            this.cmbAdvSearchType.Location = new System.Drawing.Point(134, 74);
            this.cmbAdvSearchType.Name = "cmbAdvSearchType";
            this.cmbAdvSearchType.Size = new System.Drawing.Size(90, 21);
            this.cmbAdvSearchType.TabIndex = 2;
            // 
            // txtAdvSearch
            // 
            this.txtAdvSearch.Location = new System.Drawing.Point(230, 74);
            this.txtAdvSearch.Name = "txtAdvSearch";
            this.txtAdvSearch.Size = new System.Drawing.Size(118, 20);
            this.txtAdvSearch.TabIndex = 3;
            this.txtAdvSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAdvSearch_KeyPress);
            // 
            // ADD
            // 
            this.ADD.Enabled = false;
            this.ADD.ForeColor = System.Drawing.Color.Black;
            this.ADD.Location = new System.Drawing.Point(8, 102);
            this.ADD.Name = "ADD";
            this.ADD.Size = new System.Drawing.Size(70, 23);
            this.ADD.TabIndex = 4;
            this.ADD.Text = "Add";
            this.ADD.Click += new System.EventHandler(this.ADD_Click);
            // 
            // btnAdvClear
            // 
            this.btnAdvClear.Enabled = false;
            this.btnAdvClear.ForeColor = System.Drawing.Color.Black;
            this.btnAdvClear.Location = new System.Drawing.Point(84, 102);
            this.btnAdvClear.Name = "btnAdvClear";
            this.btnAdvClear.Size = new System.Drawing.Size(70, 23);
            this.btnAdvClear.TabIndex = 5;
            this.btnAdvClear.Text = "Clear";
            this.btnAdvClear.Click += new System.EventHandler(this.btnAdvClear_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(160, 102);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(70, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // rbAnd
            // 
            this.rbAnd.AutoSize = true;
            this.rbAnd.Checked = true;
            this.rbAnd.Location = new System.Drawing.Point(240, 105);
            this.rbAnd.Name = "rbAnd";
            this.rbAnd.Size = new System.Drawing.Size(44, 17);
            this.rbAnd.TabIndex = 7;
            this.rbAnd.TabStop = true;
            this.rbAnd.Text = "And";
            // 
            // listBoxAdvSearch
            // 
            this.listBoxAdvSearch.Location = new System.Drawing.Point(8, 132);
            this.listBoxAdvSearch.Name = "listBoxAdvSearch";
            this.listBoxAdvSearch.Size = new System.Drawing.Size(340, 82);
            this.listBoxAdvSearch.TabIndex = 8;
            this.listBoxAdvSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listBoxAdvSearch_MouseClick);
            // 
            // btnSave
            // 
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(8, 226);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(70, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.Visible = false;
            // 
            // btnAdvSearchClose
            // 
            this.btnAdvSearchClose.ForeColor = System.Drawing.Color.Black;
            this.btnAdvSearchClose.Location = new System.Drawing.Point(278, 226);
            this.btnAdvSearchClose.Name = "btnAdvSearchClose";
            this.btnAdvSearchClose.Size = new System.Drawing.Size(70, 23);
            this.btnAdvSearchClose.TabIndex = 10;
            this.btnAdvSearchClose.Text = "Close";
            this.btnAdvSearchClose.Click += new System.EventHandler(this.btnAdvSearchClose_Click);
            this.btnAdvSearchClose.MouseEnter += new System.EventHandler(this.btnAdvSearchClose_MouseEnter);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 34);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(640, 552);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flowLayoutPanel1_Scroll);
            this.flowLayoutPanel1.MouseEnter += new System.EventHandler(this.flowLayoutPanel1_MouseEnter);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 34);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(640, 552);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.Visible = false;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(120, 92);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Text = "Edit";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "Preview";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Text = "Copy";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Text = "Delete";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(8, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Loading...";
            this.label11.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(8, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "0";
            this.label3.Visible = false;
            // 
            // ComboBoxStream
            // 
            this.ComboBoxStream.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxStream.Location = new System.Drawing.Point(8, 80);
            this.ComboBoxStream.Name = "ComboBoxStream";
            this.ComboBoxStream.Size = new System.Drawing.Size(200, 21);
            this.ComboBoxStream.TabIndex = 6;
            this.ComboBoxStream.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 586);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(640, 14);
            this.progressBar1.TabIndex = 7;
            // 
            // panelSearchBar
            // 
            this.panelSearchBar.Controls.Add(this.BtnList);
            this.panelSearchBar.Controls.Add(this.btnRefresh);
            this.panelSearchBar.Controls.Add(this.BtnAdvanceSearchNew);
            this.panelSearchBar.Controls.Add(this.txtSearchFile);
            this.panelSearchBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearchBar.Location = new System.Drawing.Point(0, 0);
            this.panelSearchBar.Name = "panelSearchBar";
            this.panelSearchBar.Padding = new System.Windows.Forms.Padding(4);
            this.panelSearchBar.Size = new System.Drawing.Size(640, 34);
            this.panelSearchBar.TabIndex = 0;
            // 
            // BtnList
            // 
            this.BtnList.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnList.ForeColor = System.Drawing.Color.White;
            this.BtnList.Location = new System.Drawing.Point(440, 4);
            this.BtnList.Name = "BtnList";
            this.BtnList.Size = new System.Drawing.Size(50, 26);
            this.BtnList.TabIndex = 3;
            this.BtnList.Text = "List";
            this.BtnList.Click += new System.EventHandler(this.BtnList_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.Color.White;
            this.btnRefresh.Location = new System.Drawing.Point(376, 4);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(64, 26);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // BtnAdvanceSearchNew
            // 
            this.BtnAdvanceSearchNew.Dock = System.Windows.Forms.DockStyle.Left;
            this.BtnAdvanceSearchNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAdvanceSearchNew.ForeColor = System.Drawing.Color.White;
            this.BtnAdvanceSearchNew.Location = new System.Drawing.Point(304, 4);
            this.BtnAdvanceSearchNew.Name = "BtnAdvanceSearchNew";
            this.BtnAdvanceSearchNew.Size = new System.Drawing.Size(72, 26);
            this.BtnAdvanceSearchNew.Text = "Advanced";
            this.BtnAdvanceSearchNew.TabIndex = 1;
            this.toolTip1.SetToolTip(this.BtnAdvanceSearchNew, "Metadata search");
            this.BtnAdvanceSearchNew.Click += new System.EventHandler(this.BtnAdvanceSearchNew_Click);
            // 
            // txtSearchFile
            // 
            this.txtSearchFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.txtSearchFile.ForeColor = System.Drawing.Color.DarkGray;
            this.txtSearchFile.Location = new System.Drawing.Point(4, 4);
            this.txtSearchFile.Name = "txtSearchFile";
            this.txtSearchFile.Size = new System.Drawing.Size(300, 20);
            this.txtSearchFile.TabIndex = 0;
            this.txtSearchFile.Text = "File Search";
            this.txtSearchFile.Enter += new System.EventHandler(this.txtSearchFile_Enter);
            this.txtSearchFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchFile_KeyDown);
            this.txtSearchFile.Leave += new System.EventHandler(this.txtSearchFile_Leave);
            // 
            // previewPanel
            // 
            this.previewPanel.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.previewPanel.Controls.Add(this.panelMeta);
            this.previewPanel.Controls.Add(this.DGVmediaDetails);
            this.previewPanel.Controls.Add(this.panelInfo);
            this.previewPanel.Controls.Add(this.panel10);
            this.previewPanel.Location = new System.Drawing.Point(0, 0);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(380, 640);
            this.previewPanel.TabIndex = 0;
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Black;
            this.panel10.Controls.Add(this.PanelVolume);
            this.panel10.Controls.Add(this.vlcControl1);
            this.panel10.Controls.Add(this.panelVideo);
            this.panel10.Controls.Add(this.panelSeek);
            this.panel10.Controls.Add(this.toolStrip2);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(380, 280);
            this.panel10.TabIndex = 0;
            // 
            // PanelVolume
            // 
            this.PanelVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelVolume.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.PanelVolume.Controls.Add(this.VLCVolumeBar);
            this.PanelVolume.Location = new System.Drawing.Point(216, 182);
            this.PanelVolume.Name = "PanelVolume";
            this.PanelVolume.Size = new System.Drawing.Size(160, 28);
            this.PanelVolume.TabIndex = 4;
            this.PanelVolume.Visible = false;
            // 
            // VLCVolumeBar
            // 
            this.VLCVolumeBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VLCVolumeBar.Location = new System.Drawing.Point(0, 0);
            this.VLCVolumeBar.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.VLCVolumeBar.Name = "VLCVolumeBar";
            this.VLCVolumeBar.Size = new System.Drawing.Size(160, 28);
            this.VLCVolumeBar.TabIndex = 0;
            this.VLCVolumeBar.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.VLCVolumeBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VLCVolumeBar_Scroll);
            this.VLCVolumeBar.MouseLeave += new System.EventHandler(this.VLCVolumeBar_MouseLeave);
            // 
            // vlcControl1
            // 
            this.vlcControl1.BackColor = System.Drawing.Color.Black;
            this.vlcControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vlcControl1.Location = new System.Drawing.Point(0, 0);
            this.vlcControl1.Name = "vlcControl1";
            this.vlcControl1.Size = new System.Drawing.Size(380, 215);
            this.vlcControl1.TabIndex = 0;
            // 
            // panelVideo
            // 
            this.panelVideo.BackColor = System.Drawing.Color.Black;
            this.panelVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVideo.Location = new System.Drawing.Point(0, 0);
            this.panelVideo.Name = "panelVideo";
            this.panelVideo.Size = new System.Drawing.Size(380, 215);
            this.panelVideo.TabIndex = 1;
            this.panelVideo.Visible = false;
            this.panelVideo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelVideo_MouseDown);
            // 
            // panelSeek
            // 
            this.panelSeek.Controls.Add(this.colSldCurrTime);
            this.panelSeek.Controls.Add(this.lblCurPos);
            this.panelSeek.Controls.Add(this.lblDuration);
            this.panelSeek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSeek.Location = new System.Drawing.Point(0, 215);
            this.panelSeek.Name = "panelSeek";
            this.panelSeek.Size = new System.Drawing.Size(380, 40);
            this.panelSeek.TabIndex = 2;
            // 
            // colSldCurrTime
            // 
            this.colSldCurrTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colSldCurrTime.Enabled = false;
            this.colSldCurrTime.Location = new System.Drawing.Point(80, 0);
            this.colSldCurrTime.Name = "colSldCurrTime";
            this.colSldCurrTime.Size = new System.Drawing.Size(220, 40);
            this.colSldCurrTime.TabIndex = 0;
            this.colSldCurrTime.Scroll += new System.Windows.Forms.ScrollEventHandler(this.colSldCurrTime_Scroll_1);
            // 
            // lblCurPos
            // 
            this.lblCurPos.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurPos.ForeColor = System.Drawing.Color.White;
            this.lblCurPos.Location = new System.Drawing.Point(0, 0);
            this.lblCurPos.Name = "lblCurPos";
            this.lblCurPos.Size = new System.Drawing.Size(80, 40);
            this.lblCurPos.TabIndex = 1;
            this.lblCurPos.Text = "00:00:00:00";
            this.lblCurPos.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDuration
            // 
            this.lblDuration.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDuration.ForeColor = System.Drawing.Color.White;
            this.lblDuration.Location = new System.Drawing.Point(300, 0);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(80, 40);
            this.lblDuration.TabIndex = 2;
            this.lblDuration.Text = "00:00:00:00";
            this.lblDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip2.Enabled = false;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstFrameTSBtn,
            this.prevFrameTSBtn,
            this.playPauseToolStripBtn,
            this.stopToolstripBtn,
            this.nextFrameTSBtn,
            this.lastFrameTSBtn,
            this.fullScreenTSBtn,
            this.MuteVolumeToolStripBtn});
            this.toolStrip2.Location = new System.Drawing.Point(0, 255);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(380, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // firstFrameTSBtn
            // 
            this.firstFrameTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.firstFrameTSBtn.ForeColor = System.Drawing.Color.White;
            this.firstFrameTSBtn.Name = "firstFrameTSBtn";
            this.firstFrameTSBtn.Text = "|<";
            this.firstFrameTSBtn.ToolTipText = "First Frame";
            // 
            // prevFrameTSBtn
            // 
            this.prevFrameTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.prevFrameTSBtn.ForeColor = System.Drawing.Color.White;
            this.prevFrameTSBtn.Name = "prevFrameTSBtn";
            this.prevFrameTSBtn.Text = "<";
            this.prevFrameTSBtn.ToolTipText = "Previous Frame";
            this.prevFrameTSBtn.Click += new System.EventHandler(this.prevFrameTSBtn_Click);
            this.prevFrameTSBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.prevFrameTSBtn_MouseDown);
            this.prevFrameTSBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.prevFrameTSBtn_MouseUp);
            // 
            // playPauseToolStripBtn
            // 
            this.playPauseToolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.playPauseToolStripBtn.Image = global::PriveVel.Properties.Resources.play_24;
            this.playPauseToolStripBtn.Name = "playPauseToolStripBtn";
            this.playPauseToolStripBtn.ToolTipText = "Play";
            this.playPauseToolStripBtn.Click += new System.EventHandler(this.playPauseToolStripBtn_Click);
            // 
            // stopToolstripBtn
            // 
            this.stopToolstripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.stopToolstripBtn.ForeColor = System.Drawing.Color.White;
            this.stopToolstripBtn.Name = "stopToolstripBtn";
            this.stopToolstripBtn.Text = "■";
            this.stopToolstripBtn.ToolTipText = "Stop";
            this.stopToolstripBtn.Click += new System.EventHandler(this.stopToolstripBtn_Click);
            // 
            // nextFrameTSBtn
            // 
            this.nextFrameTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.nextFrameTSBtn.ForeColor = System.Drawing.Color.White;
            this.nextFrameTSBtn.Name = "nextFrameTSBtn";
            this.nextFrameTSBtn.Text = ">";
            this.nextFrameTSBtn.ToolTipText = "Next Frame";
            this.nextFrameTSBtn.Click += new System.EventHandler(this.nextFrameTSBtn_Click);
            this.nextFrameTSBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.nextFrameTSBtn_MouseDown);
            this.nextFrameTSBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.nextFrameTSBtn_MouseUp);
            // 
            // lastFrameTSBtn
            // 
            this.lastFrameTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lastFrameTSBtn.ForeColor = System.Drawing.Color.White;
            this.lastFrameTSBtn.Name = "lastFrameTSBtn";
            this.lastFrameTSBtn.Text = ">|";
            this.lastFrameTSBtn.ToolTipText = "Last Frame";
            // 
            // fullScreenTSBtn
            // 
            this.fullScreenTSBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fullScreenTSBtn.ForeColor = System.Drawing.Color.White;
            this.fullScreenTSBtn.Name = "fullScreenTSBtn";
            this.fullScreenTSBtn.Text = "[ ]";
            this.fullScreenTSBtn.ToolTipText = "Full Screen";
            // 
            // MuteVolumeToolStripBtn
            // 
            this.MuteVolumeToolStripBtn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.MuteVolumeToolStripBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MuteVolumeToolStripBtn.ForeColor = System.Drawing.Color.White;
            this.MuteVolumeToolStripBtn.Name = "MuteVolumeToolStripBtn";
            this.MuteVolumeToolStripBtn.Text = "Vol";
            this.MuteVolumeToolStripBtn.ToolTipText = "Volume";
            this.MuteVolumeToolStripBtn.Click += new System.EventHandler(this.MuteVolumeToolStripBtn_Click);
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.lblProductioDate);
            this.panelInfo.Controls.Add(this.lblFolderPath);
            this.panelInfo.Controls.Add(this.lblTile);
            this.panelInfo.Controls.Add(this.label12);
            this.panelInfo.Controls.Add(this.lblDescription);
            this.panelInfo.Controls.Add(this.lblMetaDuration);
            this.panelInfo.Controls.Add(this.lblCreationDate);
            this.panelInfo.Controls.Add(this.lblFileSize);
            this.panelInfo.Controls.Add(this.lblContentID);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.ForeColor = System.Drawing.Color.White;
            this.panelInfo.Location = new System.Drawing.Point(0, 280);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Padding = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.panelInfo.Size = new System.Drawing.Size(380, 66);
            this.panelInfo.TabIndex = 1;
            // 
            // lblProductioDate
            // 
            this.lblProductioDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProductioDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblProductioDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
            this.lblProductioDate.ForeColor = System.Drawing.Color.FromArgb(85, 193, 233);
            this.lblProductioDate.Location = new System.Drawing.Point(4, 44);
            this.lblProductioDate.Name = "lblProductioDate";
            this.lblProductioDate.Size = new System.Drawing.Size(372, 18);
            this.lblProductioDate.TabIndex = 2;
            this.lblProductioDate.Text = "Show in folder";
            this.lblProductioDate.Click += new System.EventHandler(this.lblProductioDate_Click);
            // 
            // lblFolderPath
            // 
            this.lblFolderPath.AutoEllipsis = true;
            this.lblFolderPath.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblFolderPath.ForeColor = System.Drawing.Color.Silver;
            this.lblFolderPath.Location = new System.Drawing.Point(4, 26);
            this.lblFolderPath.Name = "lblFolderPath";
            this.lblFolderPath.Size = new System.Drawing.Size(372, 18);
            this.lblFolderPath.TabIndex = 1;
            // 
            // lblTile
            // 
            this.lblTile.AutoEllipsis = true;
            this.lblTile.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblTile.Location = new System.Drawing.Point(4, 4);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(372, 22);
            this.lblTile.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(4, 66);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "Resolution : ";
            this.label12.Visible = false;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(90, 66);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(100, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Visible = false;
            // 
            // lblMetaDuration
            // 
            this.lblMetaDuration.Location = new System.Drawing.Point(4, 80);
            this.lblMetaDuration.Name = "lblMetaDuration";
            this.lblMetaDuration.Size = new System.Drawing.Size(100, 13);
            this.lblMetaDuration.TabIndex = 5;
            this.lblMetaDuration.Visible = false;
            // 
            // lblCreationDate
            // 
            this.lblCreationDate.Location = new System.Drawing.Point(110, 80);
            this.lblCreationDate.Name = "lblCreationDate";
            this.lblCreationDate.Size = new System.Drawing.Size(100, 13);
            this.lblCreationDate.TabIndex = 6;
            this.lblCreationDate.Visible = false;
            // 
            // lblFileSize
            // 
            this.lblFileSize.Location = new System.Drawing.Point(216, 80);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(80, 13);
            this.lblFileSize.TabIndex = 7;
            this.lblFileSize.Visible = false;
            // 
            // lblContentID
            // 
            this.lblContentID.Location = new System.Drawing.Point(300, 80);
            this.lblContentID.Name = "lblContentID";
            this.lblContentID.Size = new System.Drawing.Size(76, 13);
            this.lblContentID.TabIndex = 8;
            this.lblContentID.Visible = false;
            // 
            // DGVmediaDetails
            // 
            this.DGVmediaDetails.AllowUserToAddRows = false;
            this.DGVmediaDetails.AllowUserToDeleteRows = false;
            this.DGVmediaDetails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVmediaDetails.BackgroundColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.DGVmediaDetails.ColumnHeadersVisible = false;
            this.DGVmediaDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDetailName,
            this.colDetailValue});
            this.DGVmediaDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGVmediaDetails.Location = new System.Drawing.Point(0, 346);
            this.DGVmediaDetails.Name = "DGVmediaDetails";
            this.DGVmediaDetails.ReadOnly = true;
            this.DGVmediaDetails.RowHeadersVisible = false;
            this.DGVmediaDetails.Size = new System.Drawing.Size(380, 140);
            this.DGVmediaDetails.TabIndex = 2;
            // 
            // colDetailName
            // 
            this.colDetailName.FillWeight = 35F;
            this.colDetailName.HeaderText = "Name";
            this.colDetailName.Name = "colDetailName";
            this.colDetailName.ReadOnly = true;
            // 
            // colDetailValue
            // 
            this.colDetailValue.FillWeight = 65F;
            this.colDetailValue.HeaderText = "Value";
            this.colDetailValue.Name = "colDetailValue";
            this.colDetailValue.ReadOnly = true;
            // 
            // panelMeta
            // 
            this.panelMeta.Controls.Add(this.pnlMarkers);
            this.panelMeta.Controls.Add(this.DGVmetadata);
            this.panelMeta.Controls.Add(this.panelMetaButtons);
            this.panelMeta.Controls.Add(this.toolStrip1);
            this.panelMeta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMeta.Location = new System.Drawing.Point(0, 486);
            this.panelMeta.Name = "panelMeta";
            this.panelMeta.Size = new System.Drawing.Size(380, 154);
            this.panelMeta.TabIndex = 3;
            // 
            // pnlMarkers
            // 
            this.pnlMarkers.Controls.Add(this.dgvMarkers);
            this.pnlMarkers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMarkers.Location = new System.Drawing.Point(0, 25);
            this.pnlMarkers.Name = "pnlMarkers";
            this.pnlMarkers.Size = new System.Drawing.Size(380, 95);
            this.pnlMarkers.TabIndex = 0;
            this.pnlMarkers.Visible = false;
            // 
            // dgvMarkers
            // 
            this.dgvMarkers.AllowUserToAddRows = false;
            this.dgvMarkers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMarkers.BackgroundColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.dgvMarkers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMarkerType,
            this.colMarkerTimecode,
            this.colMarkerDescription});
            this.dgvMarkers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMarkers.Location = new System.Drawing.Point(0, 0);
            this.dgvMarkers.Name = "dgvMarkers";
            this.dgvMarkers.RowHeadersVisible = false;
            this.dgvMarkers.Size = new System.Drawing.Size(380, 95);
            this.dgvMarkers.TabIndex = 0;
            // 
            // colMarkerType
            // 
            this.colMarkerType.HeaderText = "Type";
            this.colMarkerType.Name = "colMarkerType";
            // 
            // colMarkerTimecode
            // 
            this.colMarkerTimecode.HeaderText = "Timecode";
            this.colMarkerTimecode.Name = "colMarkerTimecode";
            // 
            // colMarkerDescription
            // 
            this.colMarkerDescription.HeaderText = "Description";
            this.colMarkerDescription.Name = "colMarkerDescription";
            // 
            // DGVmetadata
            // 
            this.DGVmetadata.AllowUserToAddRows = false;
            this.DGVmetadata.AllowUserToDeleteRows = false;
            this.DGVmetadata.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVmetadata.BackgroundColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.DGVmetadata.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMetaKey,
            this.colMetaValue});
            this.DGVmetadata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVmetadata.Location = new System.Drawing.Point(0, 25);
            this.DGVmetadata.Name = "DGVmetadata";
            this.DGVmetadata.RowHeadersVisible = false;
            this.DGVmetadata.Size = new System.Drawing.Size(380, 95);
            this.DGVmetadata.TabIndex = 1;
            // 
            // colMetaKey
            // 
            this.colMetaKey.FillWeight = 40F;
            this.colMetaKey.HeaderText = "Key";
            this.colMetaKey.Name = "colMetaKey";
            this.colMetaKey.ReadOnly = true;
            // 
            // colMetaValue
            // 
            this.colMetaValue.FillWeight = 60F;
            this.colMetaValue.HeaderText = "Value";
            this.colMetaValue.Name = "colMetaValue";
            // 
            // panelMetaButtons
            // 
            this.panelMetaButtons.Controls.Add(this.BtnUnSelectAll);
            this.panelMetaButtons.Controls.Add(this.BtnSaveMetaData);
            this.panelMetaButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMetaButtons.Location = new System.Drawing.Point(0, 120);
            this.panelMetaButtons.Name = "panelMetaButtons";
            this.panelMetaButtons.Size = new System.Drawing.Size(380, 34);
            this.panelMetaButtons.TabIndex = 2;
            // 
            // BtnUnSelectAll
            // 
            this.BtnUnSelectAll.Location = new System.Drawing.Point(112, 5);
            this.BtnUnSelectAll.Name = "BtnUnSelectAll";
            this.BtnUnSelectAll.Size = new System.Drawing.Size(100, 24);
            this.BtnUnSelectAll.TabIndex = 1;
            this.BtnUnSelectAll.Text = "Unselect All";
            this.BtnUnSelectAll.Click += new System.EventHandler(this.BtnUnSelectAll_Click);
            // 
            // BtnSaveMetaData
            // 
            this.BtnSaveMetaData.Location = new System.Drawing.Point(6, 5);
            this.BtnSaveMetaData.Name = "BtnSaveMetaData";
            this.BtnSaveMetaData.Size = new System.Drawing.Size(100, 24);
            this.BtnSaveMetaData.TabIndex = 0;
            this.BtnSaveMetaData.Text = "Save Metadata";
            this.BtnSaveMetaData.Click += new System.EventHandler(this.BtnSaveMetaData_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMetadata,
            this.tsbMarkers});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(380, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // tsbMetadata
            // 
            this.tsbMetadata.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMetadata.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tsbMetadata.ForeColor = System.Drawing.Color.White;
            this.tsbMetadata.Name = "tsbMetadata";
            this.tsbMetadata.Text = "Metadata";
            this.tsbMetadata.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // tsbMarkers
            // 
            this.tsbMarkers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMarkers.Font = new System.Drawing.Font("Verdana", 9F);
            this.tsbMarkers.ForeColor = System.Drawing.Color.White;
            this.tsbMarkers.Name = "tsbMarkers";
            this.tsbMarkers.Text = "Markers";
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openWithToolStripMenuItem,
            this.downloadToolStripMenuItem,
            this.arkiveToolStripMenuItem,
            this.deleteToolStripMenuItem1,
            this.toolStripSeparator9,
            this.filePropertyToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(180, 142);
            this.contextMenuStrip3.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip3_ItemClicked);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open File Location";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openWithToolStripMenuItem
            // 
            this.openWithToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vLCToolStripMenuItem,
            this.adobePremierToolStripMenuItem});
            this.openWithToolStripMenuItem.Name = "openWithToolStripMenuItem";
            this.openWithToolStripMenuItem.Text = "Open With";
            // 
            // vLCToolStripMenuItem
            // 
            this.vLCToolStripMenuItem.Name = "vLCToolStripMenuItem";
            this.vLCToolStripMenuItem.Text = "VLC";
            this.vLCToolStripMenuItem.Click += new System.EventHandler(this.vLCToolStripMenuItem_Click);
            // 
            // adobePremierToolStripMenuItem
            // 
            this.adobePremierToolStripMenuItem.Name = "adobePremierToolStripMenuItem";
            this.adobePremierToolStripMenuItem.Text = "Adobe Premiere";
            this.adobePremierToolStripMenuItem.Click += new System.EventHandler(this.adobePremierToolStripMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Text = "Download";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // arkiveToolStripMenuItem
            // 
            this.arkiveToolStripMenuItem.Name = "arkiveToolStripMenuItem";
            this.arkiveToolStripMenuItem.Text = "Archive";
            this.arkiveToolStripMenuItem.Click += new System.EventHandler(this.arkiveToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // filePropertyToolStripMenuItem
            // 
            this.filePropertyToolStripMenuItem.Name = "filePropertyToolStripMenuItem";
            this.filePropertyToolStripMenuItem.Text = "File Properties";
            // 
            // contextMenuCloud1
            // 
            this.contextMenuCloud1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadToolStripMenuItem1,
            this.uploadFilessToolStripMenuItem,
            this.uploadFolderssToolStripMenuItem,
            this.createNewFolderToolStripMenuItem,
            this.deleteToolStripMenuItem2});
            this.contextMenuCloud1.Name = "contextMenuCloud1";
            this.contextMenuCloud1.Size = new System.Drawing.Size(180, 114);
            // 
            // downloadToolStripMenuItem1
            // 
            this.downloadToolStripMenuItem1.Name = "downloadToolStripMenuItem1";
            this.downloadToolStripMenuItem1.Text = "Download";
            this.downloadToolStripMenuItem1.Click += new System.EventHandler(this.downloadToolStripMenuItem1_Click);
            // 
            // uploadFilessToolStripMenuItem
            // 
            this.uploadFilessToolStripMenuItem.Name = "uploadFilessToolStripMenuItem";
            this.uploadFilessToolStripMenuItem.Text = "Upload Files";
            this.uploadFilessToolStripMenuItem.Click += new System.EventHandler(this.uploadFilessToolStripMenuItem_Click);
            // 
            // uploadFolderssToolStripMenuItem
            // 
            this.uploadFolderssToolStripMenuItem.Name = "uploadFolderssToolStripMenuItem";
            this.uploadFolderssToolStripMenuItem.Text = "Upload Folders";
            this.uploadFolderssToolStripMenuItem.Click += new System.EventHandler(this.uploadFolderssToolStripMenuItem_Click);
            // 
            // createNewFolderToolStripMenuItem
            // 
            this.createNewFolderToolStripMenuItem.Name = "createNewFolderToolStripMenuItem";
            this.createNewFolderToolStripMenuItem.Text = "Create New Folder";
            this.createNewFolderToolStripMenuItem.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Text = "Delete";
            this.deleteToolStripMenuItem2.Click += new System.EventHandler(this.deleteToolStripMenuItem2_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "PriveVel";
            this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
            this.notifyIcon1.Click += new System.EventHandler(this.notifyIcon1_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer4
            // 
            this.timer4.Enabled = true;
            this.timer4.Interval = 1000;
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            // 
            // BackgroundWorkerForFtp
            // 
            this.BackgroundWorkerForFtp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerForFtp_DoWork);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(35, 35, 35);
            this.ClientSize = new System.Drawing.Size(1100, 650);
            this.Controls.Add(this.dockPanel1);
            this.Controls.Add(this.toolStrip9);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.PanelHeader);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PriveVel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Resize += new System.EventHandler(this.Main_Resize);
            this.PanelHeader.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip9.ResumeLayout(false);
            this.toolStrip9.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.treeViewPanel.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            this.hideSearchPanel.ResumeLayout(false);
            this.hideSearchPanel.PerformLayout();
            this.doSearchPanel.ResumeLayout(false);
            this.doSearchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelSearchBar.ResumeLayout(false);
            this.panelSearchBar.PerformLayout();
            this.previewPanel.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.PanelVolume.ResumeLayout(false);
            this.panelSeek.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panelInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVmediaDetails)).EndInit();
            this.panelMeta.ResumeLayout(false);
            this.panelMeta.PerformLayout();
            this.pnlMarkers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMarkers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGVmetadata)).EndInit();
            this.panelMetaButtons.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuCloud1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel PanelHeader;
        private System.Windows.Forms.Label lblDownloadMsg;
        private System.Windows.Forms.Label txtVersion;
        private System.Windows.Forms.Button BtnMin;
        private System.Windows.Forms.Button BtnMax;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applicationSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem attachCloudStorageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cloudStorageSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncFolderWithCloudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem s3ExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publishingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publishSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewLogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem fAQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contactToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip9;
        private System.Windows.Forms.ToolStripButton toolStripListView;
        private System.Windows.Forms.ToolStripButton toolStripGridView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripSelectAll;
        private System.Windows.Forms.ToolStripButton toolStripUnselectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripFolderSync;
        private System.Windows.Forms.ToolStripButton ToolStripPublishButton;
        private System.Windows.Forms.ToolStripButton tbFindDuplicate;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
        private System.Windows.Forms.Panel treeViewPanel;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem collapseAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem removeFolderToolStripMenuItem;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.Panel hideSearchPanel;
        private System.Windows.Forms.Panel doSearchPanel;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnAdvanceSearch;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TextBox txtMetaText;
        private System.Windows.Forms.Button BtnAddMetaDataKey;
        private System.Windows.Forms.ComboBox cmbAdvSearch;
        private System.Windows.Forms.ComboBox cmbAdvSearchType;
        private System.Windows.Forms.TextBox txtAdvSearch;
        private System.Windows.Forms.Button ADD;
        private System.Windows.Forms.Button btnAdvClear;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.RadioButton rbAnd;
        private System.Windows.Forms.ListBox listBoxAdvSearch;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAdvSearchClose;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ComboBoxStream;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panelSearchBar;
        private System.Windows.Forms.Button BtnList;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button BtnAdvanceSearchNew;
        private System.Windows.Forms.TextBox txtSearchFile;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel PanelVolume;
        private ColorSlider.ColorSlider VLCVolumeBar;
        private Vlc.DotNet.Forms.VlcControl vlcControl1;
        private System.Windows.Forms.Panel panelVideo;
        private System.Windows.Forms.Panel panelSeek;
        private ColorSlider.ColorSlider colSldCurrTime;
        private System.Windows.Forms.Label lblCurPos;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton firstFrameTSBtn;
        private System.Windows.Forms.ToolStripButton prevFrameTSBtn;
        private System.Windows.Forms.ToolStripButton playPauseToolStripBtn;
        private System.Windows.Forms.ToolStripButton stopToolstripBtn;
        private System.Windows.Forms.ToolStripButton nextFrameTSBtn;
        private System.Windows.Forms.ToolStripButton lastFrameTSBtn;
        private System.Windows.Forms.ToolStripButton fullScreenTSBtn;
        private System.Windows.Forms.ToolStripButton MuteVolumeToolStripBtn;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.Label lblProductioDate;
        private System.Windows.Forms.Label lblFolderPath;
        private System.Windows.Forms.Label lblTile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblMetaDuration;
        private System.Windows.Forms.Label lblCreationDate;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblContentID;
        private System.Windows.Forms.DataGridView DGVmediaDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDetailValue;
        private System.Windows.Forms.Panel panelMeta;
        private System.Windows.Forms.Panel pnlMarkers;
        private System.Windows.Forms.DataGridView dgvMarkers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarkerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarkerTimecode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMarkerDescription;
        private System.Windows.Forms.DataGridView DGVmetadata;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMetaKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMetaValue;
        private System.Windows.Forms.Panel panelMetaButtons;
        private System.Windows.Forms.Button BtnUnSelectAll;
        private System.Windows.Forms.Button BtnSaveMetaData;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbMetadata;
        private System.Windows.Forms.ToolStripButton tsbMarkers;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWithToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vLCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adobePremierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arkiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem filePropertyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuCloud1;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem uploadFilessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadFolderssToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createNewFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Timer timer4;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.ComponentModel.BackgroundWorker BackgroundWorkerForFtp;
    }
}

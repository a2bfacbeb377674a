namespace PriveVel
{
    partial class S3Explorer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(S3Explorer));
            this.pnlLyve = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lstview_lyve = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdListLyve = new System.Windows.Forms.Button();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlStatus = new System.Windows.Forms.Panel();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.contextMenuCloud1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uploadFilessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadFolderssToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.createNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLyve.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.contextMenuCloud1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLyve
            // 
            this.pnlLyve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnlLyve.Controls.Add(this.panel8);
            this.pnlLyve.Controls.Add(this.panel9);
            this.pnlLyve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLyve.Location = new System.Drawing.Point(0, 0);
            this.pnlLyve.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlLyve.Name = "pnlLyve";
            this.pnlLyve.Size = new System.Drawing.Size(1294, 617);
            this.pnlLyve.TabIndex = 1240;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel8.Controls.Add(this.lstview_lyve);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 32);
            this.panel8.Margin = new System.Windows.Forms.Padding(4);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1294, 585);
            this.panel8.TabIndex = 13;
            // 
            // lstview_lyve
            // 
            this.lstview_lyve.BackColor = System.Drawing.SystemColors.Window;
            this.lstview_lyve.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21});
            this.lstview_lyve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstview_lyve.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstview_lyve.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstview_lyve.FullRowSelect = true;
            this.lstview_lyve.GridLines = true;
            this.lstview_lyve.HideSelection = false;
            this.lstview_lyve.Location = new System.Drawing.Point(0, 0);
            this.lstview_lyve.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lstview_lyve.Name = "lstview_lyve";
            this.lstview_lyve.Size = new System.Drawing.Size(1294, 585);
            this.lstview_lyve.SmallImageList = this.imageList3;
            this.lstview_lyve.TabIndex = 12;
            this.lstview_lyve.UseCompatibleStateImageBehavior = false;
            this.lstview_lyve.View = System.Windows.Forms.View.Details;
            this.lstview_lyve.DoubleClick += new System.EventHandler(this.lstview_lyve_DoubleClick);
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Name";
            this.columnHeader17.Width = 750;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Size";
            this.columnHeader18.Width = 100;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Type";
            this.columnHeader19.Width = 100;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Created";
            this.columnHeader20.Width = 170;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Last Modified";
            this.columnHeader21.Width = 170;
            // 
            // imageList3
            // 
            this.imageList3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList3.ImageStream")));
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList3.Images.SetKeyName(0, "folder icon.png");
            this.imageList3.Images.SetKeyName(1, "file icon1.png");
            this.imageList3.Images.SetKeyName(2, "32X32-folder.png");
            this.imageList3.Images.SetKeyName(3, "32X321-movie-file.png");
            this.imageList3.Images.SetKeyName(4, "32X322-image-file.png");
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panel9.Controls.Add(this.lblPrefix);
            this.panel9.Controls.Add(this.label1);
            this.panel9.Controls.Add(this.cmdListLyve);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(4);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1294, 32);
            this.panel9.TabIndex = 12;
            // 
            // lblPrefix
            // 
            this.lblPrefix.AutoSize = true;
            this.lblPrefix.Location = new System.Drawing.Point(62, 7);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(0, 17);
            this.lblPrefix.TabIndex = 99;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 17);
            this.label1.TabIndex = 99;
            this.label1.Text = "Prefix :";
            // 
            // cmdListLyve
            // 
            this.cmdListLyve.Location = new System.Drawing.Point(1142, 1);
            this.cmdListLyve.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cmdListLyve.Name = "cmdListLyve";
            this.cmdListLyve.Size = new System.Drawing.Size(149, 31);
            this.cmdListLyve.TabIndex = 98;
            this.cmdListLyve.Text = "List Files / Folders";
            this.cmdListLyve.UseVisualStyleBackColor = true;
            this.cmdListLyve.Visible = false;
            this.cmdListLyve.Click += new System.EventHandler(this.cmdListLyve_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "MAM.png");
            this.imageList2.Images.SetKeyName(1, "movie (1).png");
            this.imageList2.Images.SetKeyName(2, "media_player_small_red.png");
            this.imageList2.Images.SetKeyName(3, "media_player_small_pink.png");
            this.imageList2.Images.SetKeyName(4, "media_player_small_green.png");
            this.imageList2.Images.SetKeyName(5, "treePlus.png");
            this.imageList2.Images.SetKeyName(6, "treeMinus.png");
            this.imageList2.Images.SetKeyName(7, "media_player_small_blue.png");
            this.imageList2.Images.SetKeyName(8, "open_folder.png");
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status9});
            this.statusStrip1.Location = new System.Drawing.Point(0, 591);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1294, 26);
            this.statusStrip1.TabIndex = 1244;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // status9
            // 
            this.status9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.status9.Name = "status9";
            this.status9.Size = new System.Drawing.Size(49, 20);
            this.status9.Text = "Status";
            this.status9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pnlStatus.Controls.Add(this.progressBar2);
            this.pnlStatus.Controls.Add(this.progressBar1);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatus.Location = new System.Drawing.Point(0, 566);
            this.pnlStatus.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new System.Drawing.Size(1294, 25);
            this.pnlStatus.TabIndex = 1245;
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(685, 2);
            this.progressBar2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(665, 16);
            this.progressBar2.TabIndex = 1240;
            this.progressBar2.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 4);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(665, 16);
            this.progressBar1.TabIndex = 1239;
            // 
            // contextMenuCloud1
            // 
            this.contextMenuCloud1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuCloud1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.downloadToolStripMenuItem1,
            this.uploadFilessToolStripMenuItem,
            this.uploadFolderssToolStripMenuItem,
            this.toolStripMenuItem6,
            this.copyToToolStripMenuItem,
            this.moveToToolStripMenuItem,
            this.toolStripMenuItem7,
            this.renameToolStripMenuItem,
            this.deleteToolStripMenuItem2,
            this.toolStripMenuItem8,
            this.createNewFolderToolStripMenuItem,
            this.refreshToolStripMenuItem3,
            this.toolStripMenuItem9,
            this.propertiesToolStripMenuItem});
            this.contextMenuCloud1.Name = "contextMenuCloud1";
            this.contextMenuCloud1.Size = new System.Drawing.Size(206, 288);
            // 
            // uploadFilessToolStripMenuItem
            // 
            this.uploadFilessToolStripMenuItem.Name = "uploadFilessToolStripMenuItem";
            this.uploadFilessToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.uploadFilessToolStripMenuItem.Text = "Upload files(s)";
            this.uploadFilessToolStripMenuItem.Click += new System.EventHandler(this.uploadFilessToolStripMenuItem_Click);
            // 
            // uploadFolderssToolStripMenuItem
            // 
            this.uploadFolderssToolStripMenuItem.Name = "uploadFolderssToolStripMenuItem";
            this.uploadFolderssToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.uploadFolderssToolStripMenuItem.Text = "Upload folder";
            this.uploadFolderssToolStripMenuItem.Click += new System.EventHandler(this.uploadFolderssToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(202, 6);
            this.toolStripMenuItem6.Visible = false;
            // 
            // copyToToolStripMenuItem
            // 
            this.copyToToolStripMenuItem.Name = "copyToToolStripMenuItem";
            this.copyToToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.copyToToolStripMenuItem.Text = "Copy to ..";
            this.copyToToolStripMenuItem.Visible = false;
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.moveToToolStripMenuItem.Text = "Move to ..";
            this.moveToToolStripMenuItem.Visible = false;
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(202, 6);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Size = new System.Drawing.Size(205, 26);
            this.deleteToolStripMenuItem2.Text = "Delete";
            this.deleteToolStripMenuItem2.Click += new System.EventHandler(this.deleteToolStripMenuItem2_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(202, 6);
            // 
            // createNewFolderToolStripMenuItem
            // 
            this.createNewFolderToolStripMenuItem.Name = "createNewFolderToolStripMenuItem";
            this.createNewFolderToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.createNewFolderToolStripMenuItem.Text = "Create New Folder";
            this.createNewFolderToolStripMenuItem.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem3
            // 
            this.refreshToolStripMenuItem3.Name = "refreshToolStripMenuItem3";
            this.refreshToolStripMenuItem3.Size = new System.Drawing.Size(205, 26);
            this.refreshToolStripMenuItem3.Text = "Refresh";
            this.refreshToolStripMenuItem3.Click += new System.EventHandler(this.refreshToolStripMenuItem3_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(202, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(205, 26);
            this.propertiesToolStripMenuItem.Text = "Properties";
            // 
            // downloadToolStripMenuItem1
            // 
            this.downloadToolStripMenuItem1.Image = global::PriveVel.Properties.Resources.Dtafalonso_Android_Lollipop_Downloads_48;
            this.downloadToolStripMenuItem1.Name = "downloadToolStripMenuItem1";
            this.downloadToolStripMenuItem1.Size = new System.Drawing.Size(205, 26);
            this.downloadToolStripMenuItem1.Text = "Download";
            this.downloadToolStripMenuItem1.Click += new System.EventHandler(this.downloadToolStripMenuItem1_Click);
            // 
            // S3Explorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1294, 617);
            this.Controls.Add(this.pnlLyve);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.statusStrip1);
            this.Name = "S3Explorer";
            this.Text = "S3 Explorer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.S3Explorer_Load);
            this.pnlLyve.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.contextMenuCloud1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel pnlLyve;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.ListView lstview_lyve;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Button cmdListLyve;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status9;
        private System.Windows.Forms.Panel pnlStatus;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip contextMenuCloud1;
        private System.Windows.Forms.ToolStripMenuItem uploadFilessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadFolderssToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem copyToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem createNewFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem1;
    }

    
}

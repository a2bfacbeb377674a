namespace PriveVel
{
    partial class OptionForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCloud = new System.Windows.Forms.ComboBox();
            this.pnlCreds = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtBucket = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAccessKey = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSecretKey = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtEndpoint = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlCreds.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Cloud storage:";
            // 
            // cmbCloud
            // 
            this.cmbCloud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCloud.Items.AddRange(new object[] {
            "AWS S3",
            "Lyve",
            "Google Cloud Storage",
            "Datacore",
            "Obsidian"});
            this.cmbCloud.Location = new System.Drawing.Point(130, 12);
            this.cmbCloud.Name = "cmbCloud";
            this.cmbCloud.Size = new System.Drawing.Size(242, 21);
            this.cmbCloud.TabIndex = 0;
            this.cmbCloud.SelectedIndexChanged += new System.EventHandler(this.cmbCloud_SelectedIndexChanged);
            // 
            // pnlCreds
            // 
            this.pnlCreds.Controls.Add(this.label2);
            this.pnlCreds.Controls.Add(this.txtBucket);
            this.pnlCreds.Controls.Add(this.label3);
            this.pnlCreds.Controls.Add(this.txtAccessKey);
            this.pnlCreds.Controls.Add(this.label4);
            this.pnlCreds.Controls.Add(this.txtSecretKey);
            this.pnlCreds.Controls.Add(this.label5);
            this.pnlCreds.Controls.Add(this.txtEndpoint);
            this.pnlCreds.Location = new System.Drawing.Point(0, 40);
            this.pnlCreds.Name = "pnlCreds";
            this.pnlCreds.Size = new System.Drawing.Size(384, 112);
            this.pnlCreds.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 7);
            this.label2.Name = "label2";
            this.label2.Text = "Bucket:";
            // 
            // txtBucket
            // 
            this.txtBucket.Location = new System.Drawing.Point(130, 4);
            this.txtBucket.Name = "txtBucket";
            this.txtBucket.Size = new System.Drawing.Size(242, 20);
            this.txtBucket.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 33);
            this.label3.Name = "label3";
            this.label3.Text = "Access key:";
            // 
            // txtAccessKey
            // 
            this.txtAccessKey.Location = new System.Drawing.Point(130, 30);
            this.txtAccessKey.Name = "txtAccessKey";
            this.txtAccessKey.Size = new System.Drawing.Size(242, 20);
            this.txtAccessKey.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 59);
            this.label4.Name = "label4";
            this.label4.Text = "Secret key:";
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Location = new System.Drawing.Point(130, 56);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.Size = new System.Drawing.Size(242, 20);
            this.txtSecretKey.TabIndex = 2;
            this.txtSecretKey.UseSystemPasswordChar = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 85);
            this.label5.Name = "label5";
            this.label5.Text = "Endpoint / region:";
            // 
            // txtEndpoint
            // 
            this.txtEndpoint.Location = new System.Drawing.Point(130, 82);
            this.txtEndpoint.Name = "txtEndpoint";
            this.txtEndpoint.Size = new System.Drawing.Size(242, 20);
            this.txtEndpoint.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Attach";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // OptionForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 197);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbCloud);
            this.Controls.Add(this.pnlCreds);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attach Cloud Storage";
            this.pnlCreds.ResumeLayout(false);
            this.pnlCreds.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCloud;
        private System.Windows.Forms.Panel pnlCreds;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBucket;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAccessKey;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSecretKey;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEndpoint;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

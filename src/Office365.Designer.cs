namespace BRAROVO
{
    partial class Office365
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button BtnBack;
        private System.Windows.Forms.Button BtnConnect;        
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtU;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label LbBck;
        private System.Windows.Forms.Label LbConnect;
        private System.Windows.Forms.RadioButton rbAzure;
        private System.Windows.Forms.RadioButton rbOffice365;
        private System.Windows.Forms.Label lbDuser;
        private System.Windows.Forms.TreeView tvFolders;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label LbProgress;
        private System.Windows.Forms.ProgressBar ProgressBarStatus;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button BtnCancel;
        private System.Windows.Forms.TextBox txtMailBox;
        private System.Windows.Forms.Label lbversion;
        private System.Windows.Forms.ComboBox cbExchangeVersion;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnLoader;
        private MRG.Controls.UI.LoadingCircle loadingCircle1;
        private System.Windows.Forms.Label lblLoader;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Office365));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbversion = new System.Windows.Forms.Label();
            this.cbExchangeVersion = new System.Windows.Forms.ComboBox();
            this.txtMailBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rbOffice365 = new System.Windows.Forms.RadioButton();
            this.rbAzure = new System.Windows.Forms.RadioButton();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.TxtU = new System.Windows.Forms.TextBox();
            this.lbDuser = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnBack = new System.Windows.Forms.Button();
            this.BtnConnect = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tvFolders = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.LbBck = new System.Windows.Forms.Label();
            this.LbConnect = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pnLoader = new System.Windows.Forms.Panel();
            this.loadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.lblLoader = new System.Windows.Forms.Label();
            this.BtnCancel = new System.Windows.Forms.Button();
            this.LbProgress = new System.Windows.Forms.Label();
            this.ProgressBarStatus = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnLoader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbversion);
            this.groupBox1.Controls.Add(this.cbExchangeVersion);
            this.groupBox1.Controls.Add(this.txtMailBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.rbOffice365);
            this.groupBox1.Controls.Add(this.rbAzure);
            this.groupBox1.Controls.Add(this.txtPwd);
            this.groupBox1.Controls.Add(this.TxtU);
            this.groupBox1.Controls.Add(this.lbDuser);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.BtnBack);
            this.groupBox1.Controls.Add(this.BtnConnect);
            this.groupBox1.Location = new System.Drawing.Point(235, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 246);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Connect to Office365/Azure";
            // 
            // lbversion
            // 
            this.lbversion.AutoSize = true;
            this.lbversion.Enabled = false;
            this.lbversion.Location = new System.Drawing.Point(20, 98);
            this.lbversion.Name = "lbversion";
            this.lbversion.Size = new System.Drawing.Size(93, 13);
            this.lbversion.TabIndex = 12;
            this.lbversion.Text = "Exchange Version";
            // 
            // cbExchangeVersion
            // 
            this.cbExchangeVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExchangeVersion.Enabled = false;
            this.cbExchangeVersion.FormattingEnabled = true;
            this.cbExchangeVersion.Items.AddRange(new object[] {
            "Exchange2007_SP1",
            "Exchange2010",
            "Exchange2010_SP1",
            "Exchange2010_SP2",
            "Exchange2013",
            "Exchange2013_SP1"});
            this.cbExchangeVersion.Location = new System.Drawing.Point(151, 95);
            this.cbExchangeVersion.Name = "cbExchangeVersion";
            this.cbExchangeVersion.Size = new System.Drawing.Size(314, 21);
            this.cbExchangeVersion.TabIndex = 11;
            // 
            // txtMailBox
            // 
            this.txtMailBox.Enabled = false;
            this.txtMailBox.Location = new System.Drawing.Point(151, 62);
            this.txtMailBox.Name = "txtMailBox";
            this.txtMailBox.Size = new System.Drawing.Size(314, 20);
            this.txtMailBox.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(20, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Impersonation Mail";
            // 
            // rbOffice365
            // 
            this.rbOffice365.AutoSize = true;
            this.rbOffice365.Location = new System.Drawing.Point(285, 29);
            this.rbOffice365.Name = "rbOffice365";
            this.rbOffice365.Size = new System.Drawing.Size(107, 17);
            this.rbOffice365.TabIndex = 7;
            this.rbOffice365.Text = "Enterprise Plan";
            this.rbOffice365.UseVisualStyleBackColor = true;
            this.rbOffice365.CheckedChanged += new System.EventHandler(this.rbOffice365_CheckedChanged);
            // 
            // rbAzure
            // 
            this.rbAzure.AutoSize = true;
            this.rbAzure.Checked = true;
            this.rbAzure.Location = new System.Drawing.Point(34, 29);
            this.rbAzure.Name = "rbAzure";
            this.rbAzure.Size = new System.Drawing.Size(117, 17);
            this.rbAzure.TabIndex = 6;
            this.rbAzure.TabStop = true;
            this.rbAzure.Text = "Office365 / Azure";
            this.rbAzure.UseVisualStyleBackColor = true;
            this.rbAzure.CheckedChanged += new System.EventHandler(this.rbAzure_CheckedChanged);
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(151, 158);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(314, 20);
            this.txtPwd.TabIndex = 5;
            this.txtPwd.UseSystemPasswordChar = true;
            // 
            // TxtU
            // 
            this.TxtU.Location = new System.Drawing.Point(151, 128);
            this.TxtU.Name = "TxtU";
            this.TxtU.Size = new System.Drawing.Size(314, 20);
            this.TxtU.TabIndex = 4;
            // 
            // lbDuser
            // 
            this.lbDuser.AutoSize = true;
            this.lbDuser.Location = new System.Drawing.Point(20, 161);
            this.lbDuser.Name = "lbDuser";
            this.lbDuser.Size = new System.Drawing.Size(62, 13);
            this.lbDuser.TabIndex = 3;
            this.lbDuser.Text = "Password";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Admin Email Address";
            // 
            // BtnBack
            // 
            this.BtnBack.Location = new System.Drawing.Point(312, 198);
            this.BtnBack.Name = "BtnBack";
            this.BtnBack.Size = new System.Drawing.Size(84, 32);
            this.BtnBack.TabIndex = 1;
            this.BtnBack.Text = "Exit";
            this.BtnBack.UseVisualStyleBackColor = true;
            this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
            // 
            // BtnConnect
            // 
            this.BtnConnect.Location = new System.Drawing.Point(151, 198);
            this.BtnConnect.Name = "BtnConnect";
            this.BtnConnect.Size = new System.Drawing.Size(155, 32);
            this.BtnConnect.TabIndex = 0;
            this.BtnConnect.Text = "Connect";
            this.BtnConnect.UseVisualStyleBackColor = true;
            this.BtnConnect.Click += new System.EventHandler(this.BtnConnect_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tvFolders);
            this.groupBox2.Location = new System.Drawing.Point(2, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 466);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Folder Selection";
            // 
            // tvFolders
            // 
            this.tvFolders.CheckBoxes = true;
            this.tvFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvFolders.FullRowSelect = true;
            this.tvFolders.HideSelection = false;
            this.tvFolders.ImageIndex = 0;
            this.tvFolders.ImageList = this.imageList1;
            this.tvFolders.Location = new System.Drawing.Point(3, 16);
            this.tvFolders.Name = "treeView";
            this.tvFolders.SelectedImageIndex = 0;
            this.tvFolders.Size = new System.Drawing.Size(221, 447);
            this.tvFolders.TabIndex = 21;
            this.tvFolders.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvFolders_AfterCheck);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "computer.png");
            this.imageList1.Images.SetKeyName(1, "AppointmentList_16x16.png");
            this.imageList1.Images.SetKeyName(2, "ContactsList_16x16.png");
            this.imageList1.Images.SetKeyName(3, "DealsList_16x16.png");
            this.imageList1.Images.SetKeyName(4, "DeletedItemsList_16x16.png");
            this.imageList1.Images.SetKeyName(5, "DraftsList_16x16.png");
            this.imageList1.Images.SetKeyName(6, "InboxList_16x16.png");
            this.imageList1.Images.SetKeyName(7, "JournalList_16x16.png");
            this.imageList1.Images.SetKeyName(8, "JunkEmailList_16x16.png");
            this.imageList1.Images.SetKeyName(9, "NoteList_16x16.png");
            this.imageList1.Images.SetKeyName(10, "NotesList_16x16.png");
            // 
            // LbBck
            // 
            this.LbBck.AutoSize = true;
            this.LbBck.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LbBck.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LbBck.Location = new System.Drawing.Point(540, 61);
            this.LbBck.Name = "LbBck";
            this.LbBck.Size = new System.Drawing.Size(90, 13);
            this.LbBck.TabIndex = 3;
            this.LbBck.Text = "Not Connected";
            // 
            // LbConnect
            // 
            this.LbConnect.AutoSize = true;
            this.LbConnect.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.LbConnect.ForeColor = System.Drawing.Color.Green;
            this.LbConnect.Location = new System.Drawing.Point(626, 61);
            this.LbConnect.Name = "LbConnect";
            this.LbConnect.Size = new System.Drawing.Size(92, 13);
            this.LbConnect.TabIndex = 4;
            this.LbConnect.Text = "Ready To Start";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pnLoader);
            this.groupBox3.Controls.Add(this.BtnCancel);
            this.groupBox3.Controls.Add(this.LbProgress);
            this.groupBox3.Controls.Add(this.ProgressBarStatus);
            this.groupBox3.Location = new System.Drawing.Point(235, 350);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(486, 132);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Process Status";
            // 
            // pnLoader
            // 
            this.pnLoader.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnLoader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnLoader.Controls.Add(this.loadingCircle1);
            this.pnLoader.Controls.Add(this.lblLoader);
            this.pnLoader.Location = new System.Drawing.Point(233, 78);
            this.pnLoader.Name = "pnLoader";
            this.pnLoader.Size = new System.Drawing.Size(214, 31);
            this.pnLoader.TabIndex = 23;
            this.pnLoader.Visible = false;
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = false;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle1.InnerCircleRadius = 5;
            this.loadingCircle1.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 12;
            this.loadingCircle1.OuterCircleRadius = 11;
            this.loadingCircle1.RotationSpeed = 80;
            this.loadingCircle1.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle1.SpokeThickness = 2;
            this.loadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle1.TabIndex = 15;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // lblLoader
            // 
            this.lblLoader.AutoSize = true;
            this.lblLoader.Location = new System.Drawing.Point(38, 7);
            this.lblLoader.Name = "lblLoader";
            this.lblLoader.Size = new System.Drawing.Size(157, 13);
            this.lblLoader.TabIndex = 0;
            this.lblLoader.Text = "Mailbox synchronizing...Please wait";
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(122, 78);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(101, 29);
            this.BtnCancel.TabIndex = 2;
            this.BtnCancel.Text = "Exit";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // LbProgress
            // 
            this.LbProgress.AutoSize = true;
            this.LbProgress.Location = new System.Drawing.Point(6, 33);
            this.LbProgress.Name = "LbProgress";
            this.LbProgress.Size = new System.Drawing.Size(52, 13);
            this.LbProgress.TabIndex = 1;
            this.LbProgress.Text = "LbProgress.Text";
            // 
            // ProgressBarStatus
            // 
            this.ProgressBarStatus.Location = new System.Drawing.Point(6, 49);
            this.ProgressBarStatus.Name = "ProgressBarStatus";
            this.ProgressBarStatus.Size = new System.Drawing.Size(472, 23);
            this.ProgressBarStatus.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(2, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(723, 43);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // Office365
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(725, 518);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.LbConnect);
            this.Controls.Add(this.LbBck);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Office365";
            this.Text = "Office 365";
            this.Load += new System.EventHandler(this.Office365_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnLoader.ResumeLayout(false);
            this.pnLoader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

using Paravit;

namespace BRAROVO
{
	public partial class SaveData : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtSavePath;
		private System.Windows.Forms.GroupBox grpFormats;
		private System.Windows.Forms.RadioButton rbFormat10;
		private System.Windows.Forms.RadioButton rbFormat9;
		private System.Windows.Forms.RadioButton rbFormat8;
		private System.Windows.Forms.RadioButton rbFormat7;
		private System.Windows.Forms.RadioButton rbFormat6;
		private System.Windows.Forms.RadioButton rbFormat5;
		private System.Windows.Forms.RadioButton rbFormat4;
		private System.Windows.Forms.RadioButton rbFormat3;
		private System.Windows.Forms.RadioButton rbFormat2;
		private System.Windows.Forms.RadioButton rbFormat1;
		private System.Windows.Forms.GroupBox grpSavePath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.LinkLabel lnkSaveLocation;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.LinkLabel lnkCurrentItem;
		private System.Windows.Forms.TreeView treeFolders;
		private System.Windows.Forms.ImageList imageListFolders;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.Panel pnlSeparator;
		private System.Windows.Forms.LinkLabel lnkItems;
		private System.Windows.Forms.CheckBox chkSplitFile;
		private System.Windows.Forms.Label lblSizeUnit;
		private System.Windows.Forms.GroupBox grpSplit;
		private System.Windows.Forms.CheckBox chkSplitOption;
		private System.Windows.Forms.ComboBox cmbSplitSize;
		private System.Windows.Forms.Label lblSplitSize;
		private System.Windows.Forms.GroupBox grpProgress;
		private System.Windows.Forms.Panel pnlLoading;
		private MRG.Controls.UI.LoadingCircle loadingCircle;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.GroupBox grpDateFilter;
		private System.Windows.Forms.CheckBox chkDateFilter;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private FastObjectListView lstItems;
		private OLVColumn colName;
		private OLVColumn colDetails;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.CheckBox chkMsgOption;
		private System.Windows.Forms.CheckBox chkEnableMsgOption;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveData));
			this.txtSavePath = new System.Windows.Forms.TextBox();
			this.grpFormats = new System.Windows.Forms.GroupBox();
			this.rbFormat10 = new System.Windows.Forms.RadioButton();
			this.rbFormat9 = new System.Windows.Forms.RadioButton();
			this.rbFormat8 = new System.Windows.Forms.RadioButton();
			this.rbFormat7 = new System.Windows.Forms.RadioButton();
			this.rbFormat6 = new System.Windows.Forms.RadioButton();
			this.rbFormat5 = new System.Windows.Forms.RadioButton();
			this.rbFormat4 = new System.Windows.Forms.RadioButton();
			this.rbFormat3 = new System.Windows.Forms.RadioButton();
			this.rbFormat2 = new System.Windows.Forms.RadioButton();
			this.rbFormat1 = new System.Windows.Forms.RadioButton();
			this.grpSavePath = new System.Windows.Forms.GroupBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lnkSaveLocation = new System.Windows.Forms.LinkLabel();
			this.btnConvert = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblStatus = new System.Windows.Forms.Label();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.lnkCurrentItem = new System.Windows.Forms.LinkLabel();
			this.treeFolders = new System.Windows.Forms.TreeView();
			this.imageListFolders = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.pnlSeparator = new System.Windows.Forms.Panel();
			this.lnkItems = new System.Windows.Forms.LinkLabel();
			this.chkSplitFile = new System.Windows.Forms.CheckBox();
			this.lblSizeUnit = new System.Windows.Forms.Label();
			this.grpSplit = new System.Windows.Forms.GroupBox();
			this.chkSplitOption = new System.Windows.Forms.CheckBox();
			this.cmbSplitSize = new System.Windows.Forms.ComboBox();
			this.lblSplitSize = new System.Windows.Forms.Label();
			this.grpProgress = new System.Windows.Forms.GroupBox();
			this.pnlLoading = new System.Windows.Forms.Panel();
			this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
			this.lblLoading = new System.Windows.Forms.Label();
			this.grpDateFilter = new System.Windows.Forms.GroupBox();
			this.chkDateFilter = new System.Windows.Forms.CheckBox();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lstItems = new FastObjectListView();
			this.colName = new OLVColumn();
			this.colDetails = new OLVColumn();
			this.btnBack = new System.Windows.Forms.Button();
			this.chkMsgOption = new System.Windows.Forms.CheckBox();
			this.chkEnableMsgOption = new System.Windows.Forms.CheckBox();
			this.chkSaveDataAsEml = new System.Windows.Forms.CheckBox();
			this.grpFormats.SuspendLayout();
			this.grpSavePath.SuspendLayout();
			this.grpSplit.SuspendLayout();
			this.grpProgress.SuspendLayout();
			this.pnlLoading.SuspendLayout();
			this.grpDateFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstItems)).BeginInit();
			this.SuspendLayout();
			// 
			// txtSavePath
			// 
			this.txtSavePath.Enabled = false;
			this.txtSavePath.Location = new System.Drawing.Point(11, 17);
			this.txtSavePath.Multiline = true;
			this.txtSavePath.Name = StringTable.Get(26776);
			this.txtSavePath.Size = new System.Drawing.Size(383, 24);
			this.txtSavePath.TabIndex = 5;
			// 
			// grpFormats
			// 
			this.grpFormats.Controls.Add(this.rbFormat10);
			this.grpFormats.Controls.Add(this.rbFormat9);
			this.grpFormats.Controls.Add(this.rbFormat8);
			this.grpFormats.Controls.Add(this.rbFormat7);
			this.grpFormats.Controls.Add(this.rbFormat6);
			this.grpFormats.Controls.Add(this.rbFormat5);
			this.grpFormats.Controls.Add(this.rbFormat4);
			this.grpFormats.Controls.Add(this.rbFormat3);
			this.grpFormats.Controls.Add(this.rbFormat2);
			this.grpFormats.Controls.Add(this.rbFormat1);
			this.grpFormats.Location = new System.Drawing.Point(372, 9);
			this.grpFormats.Name = StringTable.Get(21064);
			this.grpFormats.Size = new System.Drawing.Size(76, 18);
			this.grpFormats.TabIndex = 7;
			this.grpFormats.TabStop = false;
			this.grpFormats.Visible = false;
			this.grpFormats.Enter += new System.EventHandler(this.grpFormats_Enter);
			// 
			// rbFormat10
			// 
			this.rbFormat10.AutoSize = true;
			this.rbFormat10.Location = new System.Drawing.Point(11, 113);
			this.rbFormat10.Name = StringTable.Get(27608);
			this.rbFormat10.Size = new System.Drawing.Size(86, 17);
			this.rbFormat10.TabIndex = 10;
			this.rbFormat10.TabStop = true;
			this.rbFormat10.Text = StringTable.Get(27638);
			this.rbFormat10.UseVisualStyleBackColor = true;
			this.rbFormat10.CheckedChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
			// 
			// rbFormat9
			// 
			this.rbFormat9.AutoSize = true;
			this.rbFormat9.Location = new System.Drawing.Point(373, 50);
			this.rbFormat9.Name = StringTable.Get(27664);
			this.rbFormat9.Size = new System.Drawing.Size(86, 17);
			this.rbFormat9.TabIndex = 9;
			this.rbFormat9.TabStop = true;
			this.rbFormat9.Text = StringTable.Get(27692);
			this.rbFormat9.UseVisualStyleBackColor = true;
			this.rbFormat9.CheckedChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			// 
			// rbFormat8
			// 
			this.rbFormat8.AutoSize = true;
			this.rbFormat8.Location = new System.Drawing.Point(186, 81);
			this.rbFormat8.Name = StringTable.Get(27718);
			this.rbFormat8.Size = new System.Drawing.Size(86, 17);
			this.rbFormat8.TabIndex = 8;
			this.rbFormat8.TabStop = true;
			this.rbFormat8.Text = StringTable.Get(27746);
			this.rbFormat8.UseVisualStyleBackColor = true;
			this.rbFormat8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
			// 
			// rbFormat7
			// 
			this.rbFormat7.AutoSize = true;
			this.rbFormat7.Location = new System.Drawing.Point(11, 82);
			this.rbFormat7.Name = StringTable.Get(27274);
			this.rbFormat7.Size = new System.Drawing.Size(93, 17);
			this.rbFormat7.TabIndex = 7;
			this.rbFormat7.TabStop = true;
			this.rbFormat7.Text = StringTable.Get(27774);
			this.rbFormat7.UseVisualStyleBackColor = true;
			this.rbFormat7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
			// 
			// rbFormat6
			// 
			this.rbFormat6.AutoSize = true;
			this.rbFormat6.Location = new System.Drawing.Point(373, 81);
			this.rbFormat6.Name = StringTable.Get(26796);
			this.rbFormat6.Size = new System.Drawing.Size(96, 17);
			this.rbFormat6.TabIndex = 6;
			this.rbFormat6.TabStop = true;
			this.rbFormat6.Text = StringTable.Get(26880);
			this.rbFormat6.UseVisualStyleBackColor = true;
			this.rbFormat6.CheckedChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
			// 
			// rbFormat5
			// 
			this.rbFormat5.AutoSize = true;
			this.rbFormat5.Location = new System.Drawing.Point(373, 22);
			this.rbFormat5.Name = StringTable.Get(26852);
			this.rbFormat5.Size = new System.Drawing.Size(94, 17);
			this.rbFormat5.TabIndex = 5;
			this.rbFormat5.TabStop = true;
			this.rbFormat5.Text = StringTable.Get(26936);
			this.rbFormat5.UseVisualStyleBackColor = true;
			this.rbFormat5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
			// 
			// rbFormat4
			// 
			this.rbFormat4.AutoSize = true;
			this.rbFormat4.Location = new System.Drawing.Point(184, 50);
			this.rbFormat4.Name = StringTable.Get(26722);
			this.rbFormat4.Size = new System.Drawing.Size(95, 17);
			this.rbFormat4.TabIndex = 4;
			this.rbFormat4.TabStop = true;
			this.rbFormat4.Text = StringTable.Get(26824);
			this.rbFormat4.UseVisualStyleBackColor = true;
			this.rbFormat4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
			// 
			// rbFormat3
			// 
			this.rbFormat3.AutoSize = true;
			this.rbFormat3.Location = new System.Drawing.Point(11, 50);
			this.rbFormat3.Name = StringTable.Get(26668);
			this.rbFormat3.Size = new System.Drawing.Size(89, 17);
			this.rbFormat3.TabIndex = 3;
			this.rbFormat3.TabStop = true;
			this.rbFormat3.Text = StringTable.Get(26750);
			this.rbFormat3.UseVisualStyleBackColor = true;
			this.rbFormat3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// rbFormat2
			// 
			this.rbFormat2.AutoSize = true;
			this.rbFormat2.Location = new System.Drawing.Point(184, 20);
			this.rbFormat2.Name = StringTable.Get(26908);
			this.rbFormat2.Size = new System.Drawing.Size(87, 17);
			this.rbFormat2.TabIndex = 2;
			this.rbFormat2.TabStop = true;
			this.rbFormat2.Text = StringTable.Get(26696);
			this.rbFormat2.UseVisualStyleBackColor = true;
			this.rbFormat2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// rbFormat1
			// 
			this.rbFormat1.AutoSize = true;
			this.rbFormat1.Checked = true;
			this.rbFormat1.Location = new System.Drawing.Point(10, 19);
			this.rbFormat1.Name = StringTable.Get(26614);
			this.rbFormat1.Size = new System.Drawing.Size(86, 17);
			this.rbFormat1.TabIndex = 1;
			this.rbFormat1.TabStop = true;
			this.rbFormat1.Text = StringTable.Get(26642);
			this.rbFormat1.UseVisualStyleBackColor = true;
			this.rbFormat1.CheckedChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// grpSavePath
			// 
			this.grpSavePath.Controls.Add(this.btnBrowse);
			this.grpSavePath.Controls.Add(this.txtSavePath);
			this.grpSavePath.Location = new System.Drawing.Point(211, 28);
			this.grpSavePath.Name = StringTable.Get(22110);
			this.grpSavePath.Size = new System.Drawing.Size(481, 52);
			this.grpSavePath.TabIndex = 12;
			this.grpSavePath.TabStop = false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(400, 14);
			this.btnBrowse.Name = StringTable.Get(20252);
			this.btnBrowse.Size = new System.Drawing.Size(75, 27);
			this.btnBrowse.TabIndex = 6;
			this.btnBrowse.Text = StringTable.Get(19958);
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// lnkSaveLocation
			// 
			this.lnkSaveLocation.AutoSize = true;
			this.lnkSaveLocation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.lnkSaveLocation.Location = new System.Drawing.Point(211, 9);
			this.lnkSaveLocation.Name = StringTable.Get(26964);
			this.lnkSaveLocation.Size = new System.Drawing.Size(119, 13);
			this.lnkSaveLocation.TabIndex = 13;
			this.lnkSaveLocation.TabStop = true;
			this.lnkSaveLocation.Text = StringTable.Get(27804);
			// 
			// btnConvert
			// 
			this.btnConvert.Location = new System.Drawing.Point(267, 541);
			this.btnConvert.Name = StringTable.Get(20324);
			this.btnConvert.Size = new System.Drawing.Size(120, 32);
			this.btnConvert.TabIndex = 14;
			this.btnConvert.Text = StringTable.Get(24276);
			this.btnConvert.UseVisualStyleBackColor = true;
			this.btnConvert.Click += new System.EventHandler(this.BtnLoadFiles_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(393, 541);
			this.btnCancel.Name = StringTable.Get(27176);
			this.btnCancel.Size = new System.Drawing.Size(85, 32);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = StringTable.Get(21870);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(211, 510);
			this.progressBar.Name = StringTable.Get(16918);
			this.progressBar.Size = new System.Drawing.Size(484, 22);
			this.progressBar.TabIndex = 17;
			// 
			// lblStatus
			// 
			this.lblStatus.Font = new System.Drawing.Font(StringTable.Get(27070), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.Location = new System.Drawing.Point(7, 58);
			this.lblStatus.Name = StringTable.Get(17482);
			this.lblStatus.Size = new System.Drawing.Size(470, 29);
			this.lblStatus.TabIndex = 18;
			this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
			// 
			// lnkCurrentItem
			// 
			this.lnkCurrentItem.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.lnkCurrentItem.Location = new System.Drawing.Point(7, 22);
			this.lnkCurrentItem.Name = StringTable.Get(27082);
			this.lnkCurrentItem.Size = new System.Drawing.Size(470, 26);
			this.lnkCurrentItem.TabIndex = 19;
			this.lnkCurrentItem.TabStop = true;
			this.lnkCurrentItem.Text = StringTable.Get(27106);
			// 
			// treeFolders
			// 
			this.treeFolders.CheckBoxes = true;
			this.treeFolders.FullRowSelect = true;
			this.treeFolders.HideSelection = false;
			this.treeFolders.ImageIndex = 0;
			this.treeFolders.ImageList = this.imageListFolders;
			this.treeFolders.Location = new System.Drawing.Point(3, 3);
			this.treeFolders.Name = StringTable.Get(17102);
			this.treeFolders.SelectedImageIndex = 0;
			this.treeFolders.Size = new System.Drawing.Size(198, 585);
			this.treeFolders.TabIndex = 20;
			this.treeFolders.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterCheck);
			// 
			// imageListFolders
			// 
			this.imageListFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.Get(17124))));
			this.imageListFolders.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListFolders.Images.SetKeyName(0, StringTable.Get(21996));
			this.imageListFolders.Images.SetKeyName(1, StringTable.Get(17200));
			this.imageListFolders.Images.SetKeyName(2, StringTable.Get(17228));
			this.imageListFolders.Images.SetKeyName(3, StringTable.Get(17256));
			this.imageListFolders.Images.SetKeyName(4, StringTable.Get(17282));
			this.imageListFolders.Images.SetKeyName(5, StringTable.Get(17304));
			this.imageListFolders.Images.SetKeyName(6, StringTable.Get(17326));
			this.imageListFolders.Images.SetKeyName(7, StringTable.Get(17352));
			this.imageListFolders.Images.SetKeyName(8, StringTable.Get(17380));
			this.imageListFolders.Images.SetKeyName(9, StringTable.Get(17402));
			this.imageListFolders.Images.SetKeyName(10, StringTable.Get(17172));
			// 
			// statusStrip
			// 
			this.statusStrip.Location = new System.Drawing.Point(0, 590);
			this.statusStrip.Name = StringTable.Get(16890);
			this.statusStrip.Size = new System.Drawing.Size(701, 22);
			this.statusStrip.TabIndex = 21;
			this.statusStrip.Text = StringTable.Get(16890);
			// 
			// pnlSeparator
			// 
			this.pnlSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSeparator.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.pnlSeparator.Location = new System.Drawing.Point(204, 0);
			this.pnlSeparator.Name = StringTable.Get(17422);
			this.pnlSeparator.Size = new System.Drawing.Size(1, 587);
			this.pnlSeparator.TabIndex = 22;
			// 
			// lnkItems
			// 
			this.lnkItems.AutoSize = true;
			this.lnkItems.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
			this.lnkItems.Location = new System.Drawing.Point(211, 100);
			this.lnkItems.Name = StringTable.Get(27116);
			this.lnkItems.Size = new System.Drawing.Size(82, 13);
			this.lnkItems.TabIndex = 23;
			this.lnkItems.TabStop = true;
			this.lnkItems.Text = StringTable.Get(27140);
			// 
			// chkSplitFile
			// 
			this.chkSplitFile.AutoSize = true;
			this.chkSplitFile.Location = new System.Drawing.Point(6, 0);
			this.chkSplitFile.Name = StringTable.Get(27854);
			this.chkSplitFile.Size = new System.Drawing.Size(70, 17);
			this.chkSplitFile.TabIndex = 24;
			this.chkSplitFile.Text = StringTable.Get(27868);
			this.chkSplitFile.UseVisualStyleBackColor = true;
			// 
			// lblSizeUnit
			// 
			this.lblSizeUnit.AutoSize = true;
			this.lblSizeUnit.Location = new System.Drawing.Point(206, 27);
			this.lblSizeUnit.Name = StringTable.Get(18300);
			this.lblSizeUnit.Size = new System.Drawing.Size(22, 13);
			this.lblSizeUnit.TabIndex = 26;
			this.lblSizeUnit.Text = StringTable.Get(27890);
			// 
			// grpSplit
			// 
			this.grpSplit.Controls.Add(this.chkSplitOption);
			this.grpSplit.Controls.Add(this.cmbSplitSize);
			this.grpSplit.Controls.Add(this.lblSplitSize);
			this.grpSplit.Controls.Add(this.chkSplitFile);
			this.grpSplit.Controls.Add(this.lblSizeUnit);
			this.grpSplit.Location = new System.Drawing.Point(211, 275);
			this.grpSplit.Name = StringTable.Get(27194);
			this.grpSplit.Size = new System.Drawing.Size(478, 55);
			this.grpSplit.TabIndex = 27;
			this.grpSplit.TabStop = false;
			// 
			// chkSplitOption
			// 
			this.chkSplitOption.AutoSize = true;
			this.chkSplitOption.Location = new System.Drawing.Point(287, 19);
			this.chkSplitOption.Name = StringTable.Get(27898);
			this.chkSplitOption.Size = new System.Drawing.Size(182, 17);
			this.chkSplitOption.TabIndex = 4;
			this.chkSplitOption.Text = StringTable.Get(27920);
			this.chkSplitOption.UseVisualStyleBackColor = true;
			this.chkSplitOption.Visible = false;
			// 
			// cmbSplitSize
			// 
			this.cmbSplitSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSplitSize.FormattingEnabled = true;
			this.cmbSplitSize.Items.AddRange(new object[] {
			StringTable.Get(27988),
			StringTable.Get(27994),
			StringTable.Get(28000),
			StringTable.Get(28006),
			StringTable.Get(28012),
			StringTable.Get(28018),
			StringTable.Get(28024),
			StringTable.Get(28030),
			StringTable.Get(28036),
			StringTable.Get(28042),
			StringTable.Get(28050),
			StringTable.Get(28058),
			StringTable.Get(28066)});
			this.cmbSplitSize.Location = new System.Drawing.Point(138, 23);
			this.cmbSplitSize.Name = StringTable.Get(28074);
			this.cmbSplitSize.Size = new System.Drawing.Size(60, 21);
			this.cmbSplitSize.TabIndex = 28;
			// 
			// lblSplitSize
			// 
			this.lblSplitSize.AutoSize = true;
			this.lblSplitSize.Location = new System.Drawing.Point(60, 27);
			this.lblSplitSize.Name = StringTable.Get(18260);
			this.lblSplitSize.Size = new System.Drawing.Size(76, 13);
			this.lblSplitSize.TabIndex = 27;
			this.lblSplitSize.Text = StringTable.Get(28102);
			// 
			// grpProgress
			// 
			this.grpProgress.Controls.Add(this.lnkCurrentItem);
			this.grpProgress.Controls.Add(this.lblStatus);
			this.grpProgress.Location = new System.Drawing.Point(212, 397);
			this.grpProgress.Name = StringTable.Get(28136);
			this.grpProgress.Size = new System.Drawing.Size(484, 96);
			this.grpProgress.TabIndex = 29;
			this.grpProgress.TabStop = false;
			this.grpProgress.Text = StringTable.Get(28158);
			// 
			// pnlLoading
			// 
			this.pnlLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlLoading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlLoading.Controls.Add(this.loadingCircle);
			this.pnlLoading.Controls.Add(this.lblLoading);
			this.pnlLoading.Location = new System.Drawing.Point(482, 542);
			this.pnlLoading.Name = StringTable.Get(17890);
			this.pnlLoading.Size = new System.Drawing.Size(214, 31);
			this.pnlLoading.TabIndex = 20;
			this.pnlLoading.Visible = false;
			// 
			// loadingCircle
			// 
			this.loadingCircle.Active = false;
			this.loadingCircle.BackColor = System.Drawing.Color.Transparent;
			this.loadingCircle.Color = System.Drawing.Color.DarkGray;
			this.loadingCircle.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.loadingCircle.InnerCircleRadius = 5;
			this.loadingCircle.Location = new System.Drawing.Point(0, 3);
			this.loadingCircle.Name = StringTable.Get(17976);
			this.loadingCircle.NumberSpoke = 12;
			this.loadingCircle.OuterCircleRadius = 11;
			this.loadingCircle.RotationSpeed = 80;
			this.loadingCircle.Size = new System.Drawing.Size(37, 24);
			this.loadingCircle.SpokeThickness = 2;
			this.loadingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
			this.loadingCircle.TabIndex = 15;
			this.loadingCircle.Text = StringTable.Get(17976);
			// 
			// lblLoading
			// 
			this.lblLoading.AutoSize = true;
			this.lblLoading.Location = new System.Drawing.Point(40, 8);
			this.lblLoading.Name = StringTable.Get(18006);
			this.lblLoading.Size = new System.Drawing.Size(157, 13);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = StringTable.Get(22212);
			// 
			// grpDateFilter
			// 
			this.grpDateFilter.Controls.Add(this.chkDateFilter);
			this.grpDateFilter.Controls.Add(this.lblEndDate);
			this.grpDateFilter.Controls.Add(this.lblStartDate);
			this.grpDateFilter.Controls.Add(this.dtpEndDate);
			this.grpDateFilter.Controls.Add(this.dtpStartDate);
			this.grpDateFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.grpDateFilter.Location = new System.Drawing.Point(210, 336);
			this.grpDateFilter.Name = StringTable.Get(21910);
			this.grpDateFilter.Size = new System.Drawing.Size(483, 60);
			this.grpDateFilter.TabIndex = 30;
			this.grpDateFilter.TabStop = false;
			// 
			// chkDateFilter
			// 
			this.chkDateFilter.AutoSize = true;
			this.chkDateFilter.Location = new System.Drawing.Point(7, 0);
			this.chkDateFilter.Name = StringTable.Get(28188);
			this.chkDateFilter.Size = new System.Drawing.Size(108, 17);
			this.chkDateFilter.TabIndex = 4;
			this.chkDateFilter.Text = StringTable.Get(28210);
			this.chkDateFilter.UseVisualStyleBackColor = true;
			// 
			// lblEndDate
			// 
			this.lblEndDate.AutoSize = true;
			this.lblEndDate.Location = new System.Drawing.Point(238, 29);
			this.lblEndDate.Name = StringTable.Get(18200);
			this.lblEndDate.Size = new System.Drawing.Size(52, 13);
			this.lblEndDate.TabIndex = 3;
			this.lblEndDate.Text = StringTable.Get(28248);
			// 
			// lblStartDate
			// 
			this.lblStartDate.AutoSize = true;
			this.lblStartDate.Location = new System.Drawing.Point(1, 29);
			this.lblStartDate.Name = StringTable.Get(18230);
			this.lblStartDate.Size = new System.Drawing.Size(55, 13);
			this.lblStartDate.TabIndex = 2;
			this.lblStartDate.Text = StringTable.Get(28268);
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Location = new System.Drawing.Point(292, 26);
			this.dtpEndDate.Name = StringTable.Get(28292);
			this.dtpEndDate.Size = new System.Drawing.Size(185, 20);
			this.dtpEndDate.TabIndex = 1;
			// 
			// dtpStartDate
			// 
			this.dtpStartDate.Location = new System.Drawing.Point(55, 26);
			this.dtpStartDate.Name = StringTable.Get(28326);
			this.dtpStartDate.Size = new System.Drawing.Size(183, 20);
			this.dtpStartDate.TabIndex = 0;
			// 
			// lstItems
			// 
			this.lstItems.AllColumns.Add(this.colName);
			this.lstItems.AllColumns.Add(this.colDetails);
			this.lstItems.AllowColumnReorder = true;
			this.lstItems.AllowDrop = true;
			this.lstItems.CellEditUseWholeCell = false;
			this.lstItems.CheckBoxes = true;
			this.lstItems.CheckedAspectName = StringTable.Get(28360);
			this.lstItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colDetails});
			this.lstItems.Cursor = System.Windows.Forms.Cursors.Default;
			this.lstItems.FullRowSelect = true;
			this.lstItems.GridLines = true;
			this.lstItems.HeaderUsesThemes = true;
			this.lstItems.HeaderWordWrap = true;
			this.lstItems.HideSelection = false;
			this.lstItems.HighlightBackgroundColor = System.Drawing.Color.Empty;
			this.lstItems.HighlightForegroundColor = System.Drawing.Color.Empty;
			this.lstItems.IncludeColumnHeadersInCopy = true;
			this.lstItems.Location = new System.Drawing.Point(211, 122);
			this.lstItems.Name = StringTable.Get(17532);
			this.lstItems.ShowGroups = false;
			this.lstItems.ShowImagesOnSubItems = true;
			this.lstItems.Size = new System.Drawing.Size(481, 137);
			this.lstItems.TabIndex = 31;
			this.lstItems.UseCompatibleStateImageBehavior = false;
			this.lstItems.UseSubItemCheckBoxes = true;
			this.lstItems.View = System.Windows.Forms.View.Details;
			this.lstItems.VirtualMode = true;
			this.lstItems.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
			this.lstItems.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
			// 
			// colName
			// 
			this.colName.AspectName = StringTable.Get(28386);
			this.colName.ButtonMaxWidth = 222;
			this.colName.Groupable = false;
			this.colName.HeaderCheckBoxUpdatesRowCheckBoxes = false;
			this.colName.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.colName.Text = StringTable.Get(28414);
			this.colName.Width = 100;
			// 
			// colDetails
			// 
			this.colDetails.AspectName = StringTable.Get(28444);
			this.colDetails.FillsFreeSpace = true;
			this.colDetails.Text = StringTable.Get(28468);
			this.colDetails.Width = 160;
			// 
			// SaveData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
			this.ClientSize = new System.Drawing.Size(701, 612);
			this.Controls.Add(this.lstItems);
			this.Controls.Add(this.grpDateFilter);
			this.Controls.Add(this.pnlLoading);
			this.Controls.Add(this.grpProgress);
			this.Controls.Add(this.grpSplit);
			this.Controls.Add(this.lnkItems);
			this.Controls.Add(this.pnlSeparator);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.treeFolders);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnConvert);
			this.Controls.Add(this.lnkSaveLocation);
			this.Controls.Add(this.grpSavePath);
			this.Controls.Add(this.grpFormats);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(19592))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.Get(28494);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.Get(28514);
			this.Load += new System.EventHandler(this.SaveData_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveData_FormClosing);
			this.grpFormats.ResumeLayout(false);
			this.grpFormats.PerformLayout();
			this.grpSavePath.ResumeLayout(false);
			this.grpSavePath.PerformLayout();
			this.grpSplit.ResumeLayout(false);
			this.grpSplit.PerformLayout();
			this.grpProgress.ResumeLayout(false);
			this.pnlLoading.ResumeLayout(false);
			this.pnlLoading.PerformLayout();
			this.grpDateFilter.ResumeLayout(false);
			this.grpDateFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstItems)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

namespace DalviLin.RenbeBex {
	partial class frmMainOFL {
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			if (disposing && gps.Opened) {
				gps.Close();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainOFL));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.label9 = new System.Windows.Forms.Label();
			this.lbl = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlMenu = new System.Windows.Forms.Panel();
			this.pbSync = new System.Windows.Forms.PictureBox();
			this.pbPR = new System.Windows.Forms.PictureBox();
			this.pbBP = new System.Windows.Forms.PictureBox();
			this.pbCL = new System.Windows.Forms.PictureBox();
			this.pbExit = new System.Windows.Forms.PictureBox();
			this.btnSync = new System.Windows.Forms.Button();
			this.btnBPhoto = new System.Windows.Forms.Button();
			this.btnPR = new System.Windows.Forms.Button();
			this.btnCL = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.pnlSync = new System.Windows.Forms.Panel();
			this.btnBMSync = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlCaptureLocation = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblLongitude = new System.Windows.Forms.Label();
			this.lblLatitude = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlBPhoto = new System.Windows.Forms.Panel();
			this.btnUploadBPhoto = new System.Windows.Forms.Button();
			this.pbBeneficiary = new System.Windows.Forms.PictureBox();
			this.btnTakeBPhoto = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.pnlInspectionPhoto = new System.Windows.Forms.Panel();
			this.cbStages = new System.Windows.Forms.ComboBox();
			this.btnUploadIPhoto = new System.Windows.Forms.Button();
			this.pbInspection = new System.Windows.Forms.PictureBox();
			this.btnTakeIPhoto = new System.Windows.Forms.Button();
			this.pnlBInfo = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.lblSatCount = new System.Windows.Forms.Label();
			this.lblLong = new System.Windows.Forms.Label();
			this.lblLat = new System.Windows.Forms.Label();
			this.lblBID = new System.Windows.Forms.Label();
			this.btnStart = new System.Windows.Forms.Button();
			this.lblBName = new System.Windows.Forms.Label();
			this.txtBID = new System.Windows.Forms.TextBox();
			this.btnGo = new System.Windows.Forms.Button();
			this.pnlMain.SuspendLayout();
			this.pnlMenu.SuspendLayout();
			this.pnlSync.SuspendLayout();
			this.pnlCaptureLocation.SuspendLayout();
			this.pnlBPhoto.SuspendLayout();
			this.pnlInspectionPhoto.SuspendLayout();
			this.pnlBInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Main Menu";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "About";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(67, 20);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(105, 98);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 154);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 34);
			this.label1.Text = "Northvale State, Homes For All Scheme";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.label9);
			this.pnlMain.Controls.Add(this.lbl);
			this.pnlMain.Controls.Add(this.label8);
			this.pnlMain.Controls.Add(this.label4);
			this.pnlMain.Controls.Add(this.pictureBox1);
			this.pnlMain.Controls.Add(this.label1);
			this.pnlMain.Location = new System.Drawing.Point(3, 3);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(220, 322);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.label9.Location = new System.Drawing.Point(9, 20);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(10, 251);
			// 
			// lbl
			// 
			this.lbl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lbl.Location = new System.Drawing.Point(3, 251);
			this.lbl.Name = "lbl";
			this.lbl.Size = new System.Drawing.Size(214, 10);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(1, 262);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(216, 17);
			this.label8.Text = "Joint venture of RENBEBEX && Fieldware";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 203);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(216, 34);
			this.label4.Text = "Live GPS Location Capturing and Progress Image Capturing App";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pnlMenu
			// 
			this.pnlMenu.Controls.Add(this.pbSync);
			this.pnlMenu.Controls.Add(this.pbPR);
			this.pnlMenu.Controls.Add(this.pbBP);
			this.pnlMenu.Controls.Add(this.pbCL);
			this.pnlMenu.Controls.Add(this.pbExit);
			this.pnlMenu.Controls.Add(this.btnSync);
			this.pnlMenu.Controls.Add(this.btnBPhoto);
			this.pnlMenu.Controls.Add(this.btnPR);
			this.pnlMenu.Controls.Add(this.btnCL);
			this.pnlMenu.Location = new System.Drawing.Point(249, 3);
			this.pnlMenu.Name = "pnlMenu";
			this.pnlMenu.Size = new System.Drawing.Size(235, 346);
			this.pnlMenu.Visible = false;
			// 
			// pbSync
			// 
			this.pbSync.Image = ((System.Drawing.Image)(resources.GetObject("pbSync.Image")));
			this.pbSync.Location = new System.Drawing.Point(7, 186);
			this.pbSync.Name = "pbSync";
			this.pbSync.Size = new System.Drawing.Size(51, 51);
			this.pbSync.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbSync.Click += new System.EventHandler(this.pbSync_Click);
			// 
			// pbPR
			// 
			this.pbPR.Image = ((System.Drawing.Image)(resources.GetObject("pbPR.Image")));
			this.pbPR.Location = new System.Drawing.Point(7, 129);
			this.pbPR.Name = "pbPR";
			this.pbPR.Size = new System.Drawing.Size(51, 51);
			this.pbPR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbPR.Click += new System.EventHandler(this.pbPR_Click);
			// 
			// pbBP
			// 
			this.pbBP.Image = ((System.Drawing.Image)(resources.GetObject("pbBP.Image")));
			this.pbBP.Location = new System.Drawing.Point(7, 72);
			this.pbBP.Name = "pbBP";
			this.pbBP.Size = new System.Drawing.Size(51, 51);
			this.pbBP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbBP.Click += new System.EventHandler(this.pbBP_Click);
			// 
			// pbCL
			// 
			this.pbCL.Image = ((System.Drawing.Image)(resources.GetObject("pbCL.Image")));
			this.pbCL.Location = new System.Drawing.Point(7, 15);
			this.pbCL.Name = "pbCL";
			this.pbCL.Size = new System.Drawing.Size(51, 51);
			this.pbCL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbCL.Click += new System.EventHandler(this.pbCL_Click);
			// 
			// pbExit
			// 
			this.pbExit.Image = ((System.Drawing.Image)(resources.GetObject("pbExit.Image")));
			this.pbExit.Location = new System.Drawing.Point(174, 271);
			this.pbExit.Name = "pbExit";
			this.pbExit.Size = new System.Drawing.Size(51, 51);
			this.pbExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbExit.Click += new System.EventHandler(this.pbExit_Click);
			// 
			// btnSync
			// 
			this.btnSync.Location = new System.Drawing.Point(64, 200);
			this.btnSync.Name = "btnSync";
			this.btnSync.Size = new System.Drawing.Size(150, 20);
			this.btnSync.TabIndex = 7;
			this.btnSync.Text = "Synchronise";
			this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
			// 
			// btnBPhoto
			// 
			this.btnBPhoto.Location = new System.Drawing.Point(64, 87);
			this.btnBPhoto.Name = "btnBPhoto";
			this.btnBPhoto.Size = new System.Drawing.Size(150, 20);
			this.btnBPhoto.TabIndex = 6;
			this.btnBPhoto.Text = "Beneficiary photo";
			this.btnBPhoto.Click += new System.EventHandler(this.btnBPhoto_Click);
			// 
			// btnPR
			// 
			this.btnPR.Location = new System.Drawing.Point(64, 143);
			this.btnPR.Name = "btnPR";
			this.btnPR.Size = new System.Drawing.Size(150, 20);
			this.btnPR.TabIndex = 5;
			this.btnPR.Text = "Progress Reporting";
			this.btnPR.Click += new System.EventHandler(this.btnPR_Click);
			// 
			// btnCL
			// 
			this.btnCL.Location = new System.Drawing.Point(64, 30);
			this.btnCL.Name = "btnCL";
			this.btnCL.Size = new System.Drawing.Size(150, 20);
			this.btnCL.TabIndex = 3;
			this.btnCL.Text = "Capture Location";
			this.btnCL.Click += new System.EventHandler(this.btnCL_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.lblInfo.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.lblInfo.Location = new System.Drawing.Point(9, 92);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(218, 22);
			// 
			// pnlSync
			// 
			this.pnlSync.Controls.Add(this.btnBMSync);
			this.pnlSync.Controls.Add(this.label5);
			this.pnlSync.Location = new System.Drawing.Point(495, 3);
			this.pnlSync.Name = "pnlSync";
			this.pnlSync.Size = new System.Drawing.Size(235, 346);
			this.pnlSync.Visible = false;
			// 
			// btnBMSync
			// 
			this.btnBMSync.Location = new System.Drawing.Point(21, 45);
			this.btnBMSync.Name = "btnBMSync";
			this.btnBMSync.Size = new System.Drawing.Size(188, 20);
			this.btnBMSync.TabIndex = 1;
			this.btnBMSync.Text = "Sync Beneficiaries";
			this.btnBMSync.Click += new System.EventHandler(this.btnBMSync_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(9, 10);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(218, 17);
			this.label5.Text = "Synchronise the Server";
			// 
			// pnlCaptureLocation
			// 
			this.pnlCaptureLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.pnlCaptureLocation.Controls.Add(this.btnSave);
			this.pnlCaptureLocation.Controls.Add(this.label6);
			this.pnlCaptureLocation.Controls.Add(this.label7);
			this.pnlCaptureLocation.Controls.Add(this.lblLongitude);
			this.pnlCaptureLocation.Controls.Add(this.lblLatitude);
			this.pnlCaptureLocation.Controls.Add(this.label2);
			this.pnlCaptureLocation.Location = new System.Drawing.Point(3, 480);
			this.pnlCaptureLocation.Name = "pnlCaptureLocation";
			this.pnlCaptureLocation.Size = new System.Drawing.Size(235, 226);
			this.pnlCaptureLocation.Tag = "BeneficiaryDependant";
			this.pnlCaptureLocation.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(67, 133);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(105, 20);
			this.btnSave.TabIndex = 10;
			this.btnSave.Text = "Save Location";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 95);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(75, 24);
			this.label6.Text = "Longitude:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 71);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(75, 24);
			this.label7.Text = "Latitude:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLongitude
			// 
			this.lblLongitude.BackColor = System.Drawing.SystemColors.Control;
			this.lblLongitude.Location = new System.Drawing.Point(97, 95);
			this.lblLongitude.Name = "lblLongitude";
			this.lblLongitude.Size = new System.Drawing.Size(123, 22);
			// 
			// lblLatitude
			// 
			this.lblLatitude.BackColor = System.Drawing.SystemColors.Control;
			this.lblLatitude.Location = new System.Drawing.Point(97, 67);
			this.lblLatitude.Name = "lblLatitude";
			this.lblLatitude.Size = new System.Drawing.Size(124, 24);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(7, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(218, 17);
			this.label2.Text = "Capture Location";
			// 
			// pnlBPhoto
			// 
			this.pnlBPhoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.pnlBPhoto.Controls.Add(this.btnUploadBPhoto);
			this.pnlBPhoto.Controls.Add(this.pbBeneficiary);
			this.pnlBPhoto.Controls.Add(this.btnTakeBPhoto);
			this.pnlBPhoto.Controls.Add(this.label3);
			this.pnlBPhoto.Location = new System.Drawing.Point(249, 480);
			this.pnlBPhoto.Name = "pnlBPhoto";
			this.pnlBPhoto.Size = new System.Drawing.Size(235, 226);
			this.pnlBPhoto.Tag = "BeneficiaryDependant";
			this.pnlBPhoto.Visible = false;
			// 
			// btnUploadBPhoto
			// 
			this.btnUploadBPhoto.Location = new System.Drawing.Point(124, 35);
			this.btnUploadBPhoto.Name = "btnUploadBPhoto";
			this.btnUploadBPhoto.Size = new System.Drawing.Size(101, 20);
			this.btnUploadBPhoto.TabIndex = 13;
			this.btnUploadBPhoto.Text = "Upload Photo";
			this.btnUploadBPhoto.Visible = false;
			this.btnUploadBPhoto.Click += new System.EventHandler(this.btnUploadBPhoto_Click);
			// 
			// pbBeneficiary
			// 
			this.pbBeneficiary.Location = new System.Drawing.Point(23, 62);
			this.pbBeneficiary.Name = "pbBeneficiary";
			this.pbBeneficiary.Size = new System.Drawing.Size(186, 157);
			this.pbBeneficiary.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// btnTakeBPhoto
			// 
			this.btnTakeBPhoto.Location = new System.Drawing.Point(7, 35);
			this.btnTakeBPhoto.Name = "btnTakeBPhoto";
			this.btnTakeBPhoto.Size = new System.Drawing.Size(85, 20);
			this.btnTakeBPhoto.TabIndex = 11;
			this.btnTakeBPhoto.Text = "Take Photo";
			this.btnTakeBPhoto.Click += new System.EventHandler(this.btnTakeBPhoto_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(218, 17);
			this.label3.Text = "Take Beneficiary Photo";
			// 
			// pnlInspectionPhoto
			// 
			this.pnlInspectionPhoto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.pnlInspectionPhoto.Controls.Add(this.cbStages);
			this.pnlInspectionPhoto.Controls.Add(this.btnUploadIPhoto);
			this.pnlInspectionPhoto.Controls.Add(this.pbInspection);
			this.pnlInspectionPhoto.Controls.Add(this.btnTakeIPhoto);
			this.pnlInspectionPhoto.Location = new System.Drawing.Point(495, 480);
			this.pnlInspectionPhoto.Name = "pnlInspectionPhoto";
			this.pnlInspectionPhoto.Size = new System.Drawing.Size(235, 226);
			this.pnlInspectionPhoto.Tag = "BeneficiaryDependant";
			this.pnlInspectionPhoto.Visible = false;
			// 
			// cbStages
			// 
			this.cbStages.DisplayMember = "0";
			this.cbStages.Items.Add("Layout");
			this.cbStages.Items.Add("Excavation of foundation");
			this.cbStages.Items.Add("Foundation Complete");
			this.cbStages.Items.Add("Lintal Complete");
			this.cbStages.Items.Add("Roof Complete");
			this.cbStages.Items.Add("Work Completed");
			this.cbStages.Location = new System.Drawing.Point(4, 3);
			this.cbStages.Name = "cbStages";
			this.cbStages.Size = new System.Drawing.Size(223, 22);
			this.cbStages.TabIndex = 17;
			this.cbStages.ValueMember = "0";
			// 
			// btnUploadIPhoto
			// 
			this.btnUploadIPhoto.Location = new System.Drawing.Point(120, 35);
			this.btnUploadIPhoto.Name = "btnUploadIPhoto";
			this.btnUploadIPhoto.Size = new System.Drawing.Size(107, 20);
			this.btnUploadIPhoto.TabIndex = 15;
			this.btnUploadIPhoto.Text = "Upload Photo";
			this.btnUploadIPhoto.Visible = false;
			this.btnUploadIPhoto.Click += new System.EventHandler(this.btnUploadIPhoto_Click);
			// 
			// pbInspection
			// 
			this.pbInspection.Location = new System.Drawing.Point(23, 62);
			this.pbInspection.Name = "pbInspection";
			this.pbInspection.Size = new System.Drawing.Size(186, 157);
			this.pbInspection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// btnTakeIPhoto
			// 
			this.btnTakeIPhoto.Location = new System.Drawing.Point(9, 35);
			this.btnTakeIPhoto.Name = "btnTakeIPhoto";
			this.btnTakeIPhoto.Size = new System.Drawing.Size(85, 20);
			this.btnTakeIPhoto.TabIndex = 12;
			this.btnTakeIPhoto.Text = "Take Photo";
			this.btnTakeIPhoto.Click += new System.EventHandler(this.btnTakeIPhoto_Click);
			// 
			// pnlBInfo
			// 
			this.pnlBInfo.BackColor = System.Drawing.SystemColors.Info;
			this.pnlBInfo.Controls.Add(this.lblInfo);
			this.pnlBInfo.Controls.Add(this.label13);
			this.pnlBInfo.Controls.Add(this.label12);
			this.pnlBInfo.Controls.Add(this.lblSatCount);
			this.pnlBInfo.Controls.Add(this.lblLong);
			this.pnlBInfo.Controls.Add(this.lblLat);
			this.pnlBInfo.Controls.Add(this.lblBID);
			this.pnlBInfo.Controls.Add(this.btnStart);
			this.pnlBInfo.Controls.Add(this.lblBName);
			this.pnlBInfo.Controls.Add(this.txtBID);
			this.pnlBInfo.Controls.Add(this.btnGo);
			this.pnlBInfo.Location = new System.Drawing.Point(3, 355);
			this.pnlBInfo.Name = "pnlBInfo";
			this.pnlBInfo.Size = new System.Drawing.Size(235, 119);
			this.pnlBInfo.Visible = false;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(64, 67);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(37, 21);
			this.label13.Text = "Long:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(63, 51);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(37, 16);
			this.label12.Text = "Lat:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSatCount
			// 
			this.lblSatCount.BackColor = System.Drawing.SystemColors.Control;
			this.lblSatCount.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
			this.lblSatCount.Location = new System.Drawing.Point(191, 51);
			this.lblSatCount.Name = "lblSatCount";
			this.lblSatCount.Size = new System.Drawing.Size(33, 37);
			// 
			// lblLong
			// 
			this.lblLong.BackColor = System.Drawing.SystemColors.Control;
			this.lblLong.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.lblLong.Location = new System.Drawing.Point(100, 71);
			this.lblLong.Name = "lblLong";
			this.lblLong.Size = new System.Drawing.Size(87, 16);
			// 
			// lblLat
			// 
			this.lblLat.BackColor = System.Drawing.SystemColors.Control;
			this.lblLat.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
			this.lblLat.Location = new System.Drawing.Point(100, 51);
			this.lblLat.Name = "lblLat";
			this.lblLat.Size = new System.Drawing.Size(87, 16);
			// 
			// lblBID
			// 
			this.lblBID.Location = new System.Drawing.Point(11, 7);
			this.lblBID.Name = "lblBID";
			this.lblBID.Size = new System.Drawing.Size(97, 19);
			this.lblBID.Text = "Beneficiary ID:";
			this.lblBID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(7, 53);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(51, 36);
			this.btnStart.TabIndex = 6;
			this.btnStart.Text = "START";
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// lblBName
			// 
			this.lblBName.BackColor = System.Drawing.SystemColors.Control;
			this.lblBName.Location = new System.Drawing.Point(7, 30);
			this.lblBName.Name = "lblBName";
			this.lblBName.Size = new System.Drawing.Size(218, 18);
			// 
			// txtBID
			// 
			this.txtBID.BackColor = System.Drawing.SystemColors.Info;
			this.txtBID.Location = new System.Drawing.Point(114, 6);
			this.txtBID.Name = "txtBID";
			this.txtBID.Size = new System.Drawing.Size(67, 21);
			this.txtBID.TabIndex = 4;
			// 
			// btnGo
			// 
			this.btnGo.Location = new System.Drawing.Point(187, 7);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(33, 20);
			this.btnGo.TabIndex = 3;
			this.btnGo.Text = "GO";
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// frmMainOFL
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(765, 709);
			this.Controls.Add(this.pnlBInfo);
			this.Controls.Add(this.pnlInspectionPhoto);
			this.Controls.Add(this.pnlBPhoto);
			this.Controls.Add(this.pnlCaptureLocation);
			this.Controls.Add(this.pnlSync);
			this.Controls.Add(this.pnlMenu);
			this.Controls.Add(this.pnlMain);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "frmMainOFL";
			this.Text = "MMGAM";
			this.Load += new System.EventHandler(this.frmMainOFL_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMainOFL_KeyDown);
			this.pnlMain.ResumeLayout(false);
			this.pnlMenu.ResumeLayout(false);
			this.pnlSync.ResumeLayout(false);
			this.pnlCaptureLocation.ResumeLayout(false);
			this.pnlBPhoto.ResumeLayout(false);
			this.pnlInspectionPhoto.ResumeLayout(false);
			this.pnlBInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlMenu;
		private System.Windows.Forms.Panel pnlSync;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnBPhoto;
		private System.Windows.Forms.Button btnPR;
		private System.Windows.Forms.Button btnCL;
		private System.Windows.Forms.Panel pnlCaptureLocation;
		private System.Windows.Forms.Panel pnlBPhoto;
		private System.Windows.Forms.Panel pnlInspectionPhoto;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlBInfo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnSync;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.Label lblBID;
		private System.Windows.Forms.Label lblBName;
		private System.Windows.Forms.TextBox txtBID;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lblLongitude;
		private System.Windows.Forms.Label lblLatitude;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnTakeBPhoto;
		private System.Windows.Forms.Button btnTakeIPhoto;
		private System.Windows.Forms.PictureBox pbBeneficiary;
		private System.Windows.Forms.PictureBox pbInspection;
		private System.Windows.Forms.Button btnUploadBPhoto;
		private System.Windows.Forms.Button btnUploadIPhoto;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblSatCount;
		private System.Windows.Forms.Label lblLong;
		private System.Windows.Forms.Label lblLat;
		private System.Windows.Forms.ComboBox cbStages;
		private System.Windows.Forms.PictureBox pbExit;
		private System.Windows.Forms.PictureBox pbSync;
		private System.Windows.Forms.PictureBox pbPR;
		private System.Windows.Forms.PictureBox pbBP;
		private System.Windows.Forms.PictureBox pbCL;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lbl;
		private System.Windows.Forms.Button btnBMSync;
	}
}

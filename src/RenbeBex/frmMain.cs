/*
 * Runs a Windows Mobile form whose panels are shown one at a time through ShowPanel, letting a
 * user look up a beneficiary by ID, read a GPS position, take beneficiary and inspection photos,
 * and send the results to the ServicePDA web service as pipe-separated strings. GPS events reach
 * UpdateData through Invoke, and UpdateData fills the latitude and longitude labels and the
 * satelliteTime field. btnSave_Click and UploadIPhoto later read those labels and that field,
 * using fixed fallbacks when they are empty. The photo handlers store the captured file path in a
 * field that the matching upload method reads back. btnBMSync_Click copies server rows into a
 * local SQL Server CE database and reports the copied IDs back to the server.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;

using DalviLin.Database;
using DalviLin.PortalServicePDA;

using Microsoft.WindowsMobile.Samples.Location;
namespace DalviLin.RenbeBex
{
    /// <summary>
    /// Single form holding every screen; the screens are panels that ShowPanel swaps in and out,
    /// and the fields below carry state between handlers.
    /// </summary>
    public class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in frmMain_Load; both GPS handlers pass it to Invoke, so it must exist before
        /// the receiver is opened.
        /// </summary>
        private EventHandler updateDataHandler = null;
        private System.Windows.Forms.MainMenu mainMenu1;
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

        /// <summary>
        /// Created with the form but opened only by btnStart_Click; its events are subscribed in
        /// frmMain_Load.
        /// </summary>
        private Gps gps = new Gps();
        /// <summary>
        /// Last device state and position written by the GPS handlers and read by UpdateData; both
        /// stay null until the first matching event.
        /// </summary>
        private GpsDeviceState device = null;
        private GpsPosition position = null;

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
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnBMSync;
        private PictureBox pictureBox1;
        /// <summary>
        /// Text of the last valid GPS fix time, written by UpdateData and parsed again by
        /// Convert.ToDateTime in the save and upload paths; it is empty until a fix with a valid
        /// time arrives.
        /// </summary>
        string satelliteTime = string.Empty;
        /// <summary>
        /// Paths of the most recent beneficiary and inspection photos; they are empty until a
        /// capture returns OK, and they are overwritten by the next OK capture.
        /// </summary>
        string __fileName = string.Empty;
        string __inspectionFileName = string.Empty;

        private System.ComponentModel.IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Application.Run blocks until the form closes.
        /// </summary>
        static void Main()
        {
            System.Windows.Forms.Application.Run(new frmMain());
        }

        /// <summary>
        /// Hides every panel, then lays out the requested one, using its Tag to choose between two
        /// layouts.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            HidePanels();

            this.SuspendLayout();
            try
            {
                // Concatenating with "" turns a null Tag into an empty string, so the ToString
                // call below cannot throw; it also leaves a string in Tag.
                panel.Tag = "" + panel.Tag;

                // The three panels tagged this way in InitializeComponent (location, beneficiary
                // photo, inspection photo) get the beneficiary info panel pinned above them. For
                // example, pnlBInfo is 119 high at top 0, so the panel starts at 129 and, with a
                // working-area height of 320, gets a height of 320 - 189 = 131.
                if (panel.Tag.ToString() == "BeneficiaryDependant")
                {
                    pnlBInfo.Location = new Point(0, 0);
                    pnlBInfo.Dock = DockStyle.None;
                    pnlBInfo.Width = Screen.PrimaryScreen.WorkingArea.Width - 20;
                    pnlBInfo.Visible = true;

                    panel.Location = new Point(0, pnlBInfo.Top + pnlBInfo.Height + 10);
                    panel.Width = Screen.PrimaryScreen.WorkingArea.Width - 20;
                    panel.Height = Screen.PrimaryScreen.WorkingArea.Height - (pnlBInfo.Top + pnlBInfo.Height + 10 + 60);
                    panel.Dock = DockStyle.None;
                }
                else
                {
                    panel.Location = new Point(0, 0);
                    // HidePanels has already reset every panel's Dock to None, so only this panel
                    // fills the form.
                    panel.Dock = DockStyle.Fill;
                    panel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                    panel.Height = Screen.PrimaryScreen.WorkingArea.Height;
                }

                panel.Visible = true;
            }
            finally
            {
                // Runs even if a layout step throws, so the form is never left with layout
                // suspended.
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Clears lblInfo, so any status message disappears on every screen change. pnlBInfo is
        /// hidden here but never docked, so its Dock is left alone.
        /// </summary>
        private void HidePanels()
        {
            lblInfo.Text = string.Empty;

            pnlMain.Dock = DockStyle.None;
            pnlMenu.Dock = DockStyle.None;
            pnlSync.Dock = DockStyle.None;
            pnlBPhoto.Dock = DockStyle.None;
            pnlInspectionPhoto.Dock = DockStyle.None;
            pnlCaptureLocation.Dock = DockStyle.None;

            pnlMain.Hide();
            pnlMenu.Hide();
            pnlSync.Hide();
            pnlBPhoto.Hide();
            pnlInspectionPhoto.Hide();
            pnlBInfo.Hide();
            pnlCaptureLocation.Hide();
        }

        private void btnCL_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlCaptureLocation);
        }

        private void btnBPhoto_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlBPhoto);
        }

        private void btnPR_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlInspectionPhoto);
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlSync);
        }

        /// <summary>
        /// "Main Menu" shows the button list; the "About" item below shows the start panel.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlMenu);
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
             ShowPanel(pnlMain);
        }

        /// <summary>
        /// Builds a timestamp suffix for the file name. The "##" format and the plain ToString
        /// calls do not zero-pad, so day 5 and month 3 give "53", and hour 9, minute 7 give "97".
        /// </summary>
        private void btnTakeBPhoto_Click(object sender, EventArgs e)
        {
            DateTime currentime = DateTime.Now;
            string now = currentime.Day.ToString("##") + currentime.Month.ToString("##") + currentime.Year.ToString() + currentime.Hour.ToString() + currentime.Minute.ToString() + currentime.Second.ToString() + currentime.Millisecond.ToString();
            using (CameraCaptureDialog BPhoto = new CameraCaptureDialog())
            {
                BPhoto.Owner = null;
                BPhoto.InitialDirectory = "\\Northwind\\Pictures";
                // The ID is taken from the text box as typed, with no check that it is numeric.
                BPhoto.DefaultFileName = "BPhoto_" + txtBID.Text + "_" + now + " .jpg";
                BPhoto.Title = "LORVAVIO Beneificiary Photo Capture";
                BPhoto.Mode = CameraCaptureMode.Still;
                BPhoto.StillQuality = CameraCaptureStillQuality.Low;
                // Only an OK result changes state; on cancel the previous path, picture and
                // buttons stay as they were.
                if (DialogResult.OK == BPhoto.ShowDialog())
                {
                    lblInfo.Text = "The picture has been successfully captured to: " + BPhoto.FileName;
                    __fileName = BPhoto.FileName;                    
                    // Disposes the old bitmap before replacing it, so the image it holds is
                    // released.
                    if (pbBeneficiary.Image != null)
                    {
                        pbBeneficiary.Image.Dispose();
                    }
                    pbBeneficiary.Image = new System.Drawing.Bitmap(__fileName);

                    // Swaps the buttons so that Upload is offered only after a capture;
                    // UploadBPhoto shows Take again.
                    btnUploadBPhoto.Visible = true;
                    btnTakeBPhoto.Visible = false;
                }
            }
        }

        private void btnTakeIPhoto_Click(object sender, EventArgs e)
        {
            DateTime currentime = DateTime.Now;
            string now = currentime.Day.ToString("##") + currentime.Month.ToString("##") + currentime.Year.ToString() + currentime.Hour.ToString() + currentime.Minute.ToString() + currentime.Second.ToString() + currentime.Millisecond.ToString();
            using (CameraCaptureDialog IPhoto = new CameraCaptureDialog())
            {
                IPhoto.Owner = null;
                IPhoto.InitialDirectory = "\\Northwind\\Pictures";
                IPhoto.DefaultFileName = "IPhoto_" + txtBID.Text + "_" + now + " .jpg";
                IPhoto.Title = "LORVAVIO Inspection Photo Capture";
                IPhoto.Mode = CameraCaptureMode.Still;
                IPhoto.StillQuality = CameraCaptureStillQuality.Low;
                if (DialogResult.OK == IPhoto.ShowDialog())
                {
                    __inspectionFileName = IPhoto.FileName;
                    if (pbInspection.Image != null)
                    {
                        pbInspection.Image.Dispose();
                    }
                    pbInspection.Image = new System.Drawing.Bitmap(__inspectionFileName);

                    btnUploadIPhoto.Visible = true;
                    btnTakeIPhoto.Visible = false;
                }
            }
            // Set after the dialog closes, whether or not it returned OK.
            lblInfo.Text = "The picture has been successfully";
        }


        /// <summary>
        /// Sends the last captured beneficiary photo with metadata "id|jpg"; for ID 1234 the string
        /// is "1234|jpg". The text the server returns is shown in lblInfo.
        /// </summary>
        private void UploadBPhoto()
        {
            long beneficiaryId;
            // A non-numeric ID returns before any button changes, so Upload stays visible.
            if (!Int64.TryParse(txtBID.Text, out beneficiaryId))
            {
                lblInfo.Text = "Oops! Beneficiary not found!";
                return;
            }

            // Hides Upload before the call so it cannot be pressed twice; Take is shown again on
            // both exits below.
            btnUploadBPhoto.Visible = false;
            lblInfo.Text = "Uploading...";            

            // Returns null if the read fails, and FileToByteArray has then already put the
            // exception text in lblInfo.
            byte[] photo = FileToByteArray(__fileName);
            if (photo == null)
            {
                btnTakeBPhoto.Visible = true;
                return;
            }

            ServicePDA PortalService = new ServicePDA();

            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string result = string.Empty;

            strBuilder.Append(beneficiaryId);
            strBuilder.Append("|");
            strBuilder.Append("jpg");

            result = PortalService.UploadBeneficiaryPhoto(photo, strBuilder.ToString());
            lblInfo.Text = result;

            PortalService.Dispose();
            btnTakeBPhoto.Visible = true;

        }

        /// <summary>
        /// Sends the last inspection photo with metadata "id|stage|lat|lon|time|jpg". For example,
        /// ID 42 with the third stage selected and labels "23.1" and "77.2" gives
        /// "42|3|23.1|77.2|&lt;time&gt;|jpg".
        /// </summary>
        private void UploadIPhoto()
        {
            long beneficiaryId;
            if (!Int64.TryParse(txtBID.Text, out beneficiaryId))
            {
                lblInfo.Text = "Oops! Beneficiary not found!";
                return;
            }

            btnUploadIPhoto.Visible = false;
            lblInfo.Text = "Uploading...";

            byte[] photo = FileToByteArray(__inspectionFileName);
            if (photo == null)
            {
                btnTakeIPhoto.Visible = true;
                return;
            }

            ServicePDA PortalService = new ServicePDA();

            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string result=string.Empty;          

            strBuilder.Append(beneficiaryId);
            strBuilder.Append("|");
            // The stage number is the combo index plus one, so "Foundation Complete" is 1 and
            // "Work Completed" is 5; with nothing selected SelectedIndex is -1, so 0 is sent.
            strBuilder.Append(cbStages.SelectedIndex + 1);
            strBuilder.Append("|");

            // The label is empty until UpdateData has seen a valid latitude; a fixed coordinate is
            // sent in that case.
            if (lblLatitude.Text.Equals(string.Empty))
            {
                strBuilder.Append("23.236658");
            }
            else
            {
                strBuilder.Append(lblLatitude.Text);
            }

            strBuilder.Append("|");

            if (lblLongitude.Text.Equals(string.Empty))
            {
                strBuilder.Append("77.421439");
            }
            else 
            {
                strBuilder.Append(lblLongitude.Text);
            }
            
            strBuilder.Append("|");
            // The fallback is stored in the field itself, so later saves and uploads reuse it
            // until UpdateData writes a real fix time.
            if (satelliteTime.Equals(string.Empty) )
            {
                satelliteTime = "02/07/2011 10:10:10";
            }

            // Convert.ToDateTime parses with the current culture, the same culture that produced
            // the text in UpdateData. The result is sent as "dd MMM yyyy HH:mm:ss", for example
            // "07 Mar <year> 14:05:09", and MMM is also culture-dependent.
            DateTime dtSatelliteTime = Convert.ToDateTime(satelliteTime);
            strBuilder.Append(dtSatelliteTime.ToString("dd MMM yyyy HH:mm:ss"));
            strBuilder.Append("|");
            strBuilder.Append("jpg");

            result = PortalService.UploadInspectionPhotos(photo, strBuilder.ToString());
            lblInfo.Text = result;

            PortalService.Dispose();
            btnTakeIPhoto.Visible = true;

        }

        /// <summary>
        /// Reads a whole file into memory by taking its length from FileInfo and asking the
        /// BinaryReader for that many bytes.
        /// </summary>
        public byte[] FileToByteArray(string _FileName)
        {
            // Declare byte array type.
            byte[] _Buffer = null;

            // Any exception is caught, its text is written to lblInfo, and null is returned. This
            // includes the empty path left when no photo has been taken, because FileStream
            // rejects an empty path.
            try
            {
                // Open file for reading
                System.IO.FileStream _FileStream = new System.IO.FileStream(_FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // attach filestream to binary reader
                System.IO.BinaryReader _BinaryReader = new System.IO.BinaryReader(_FileStream);

                // get total byte length of the file
                long _TotalBytes = new System.IO.FileInfo(_FileName).Length;

                // read entire file into buffer
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);

                // close file reader handle
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();
            }
            catch (Exception _Exception)
            {
                // Error
                lblInfo.Text = "Exception caught in process: {0}" + _Exception.ToString();
            }

            // return
            return _Buffer;
        } 

        private void btnUploadBPhoto_Click(object sender, EventArgs e)
        {
            UploadBPhoto();              
        }

        private void btnUploadIPhoto_Click(object sender, EventArgs e)
        {
            UploadIPhoto();  
        }

        /// <summary>
        /// The Invoke handler is created before the GPS events are subscribed; no event fires until
        /// gps.Open is called in btnStart_Click.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            updateDataHandler = new EventHandler(UpdateData);

            gps.DeviceStateChanged +=new DeviceStateChangedEventHandler(gps_DeviceStateChanged);
            gps.LocationChanged += new LocationChangedEventHandler(gps_LocationChanged); 
        }
       

        /// <summary>
        /// The button text acts as the on/off state. If the text says START but the receiver is
        /// already open, or STOP while it is closed, the click changes nothing.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (btnStart.Text == "START")
            {
                if (gps.Opened == false)
                {                    
                    // open the GPS receiver
                    gps.Open();                   
                    btnStart.Text = "STOP";
                }
            }
            else // close the connection
            {
                if (gps.Opened == true)
                {
                    // close the GPS receiver
                    gps.Close();                  
                    btnStart.Text ="START";
                }
            }
        }

         /// <summary>
        /// The location has changed and the display must update itself
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void gps_LocationChanged(object sender, LocationChangedEventArgs args) 
        {
            // get position 
            this.position = args.Position; 
            // and display
            this.Invoke(updateDataHandler);
        } 
        /// <summary>
        /// The Device State of the GPS has changed. We can get the Device State from the arguments.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void gps_DeviceStateChanged(object sender, DeviceStateChangedEventArgs args) 
        { 
            // get the new Device State 
            this.device = args.DeviceState; 
            // and display the updated Device State
            this.Invoke(updateDataHandler);
        }
        /// <summary>
        /// This is a call back when the status has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        void UpdateData(object sender, EventArgs args)
        {
            // update Status
            string str;
            // Builds a status string and copies each valid position field into two label pairs:
            // lblLatitude and lblLongitude on the location panel, and lblLat and lblLong on the
            // info panel.
            if (gps.Opened)
            {
                str = "GPS is connected ...";

                // update Device State
                if (device != null)   // if the device state is not null   
                {
                    // We can get the Friendly Name + Service State + Device State Enum when the Device State field of the 
                    // Location Changed arguments is not null.
                    str = device.FriendlyName + " [" + device.ServiceState + ", " + device.DeviceState + "]";

                    // A field that is not valid in this update leaves its labels holding the
                    // previous value, so a lost fix still shows the last coordinates.
                    str += Environment.NewLine;
                }
                // update position
                if (this.position != null)
                {
                    // Display Latitude    
                    if (this.position.LatitudeValid)
                    {
                        lblLatitude.Text = this.position.Latitude.ToString();
                        lblLat.Text = this.position.Latitude.ToString(); 
                    }
                    // Display Longitude
                    if (this.position.LongitudeValid)
                    {
                        lblLongitude.Text = this.position.Longitude.ToString();
                        lblLong.Text = this.position.Longitude.ToString(); 
                    }
                    // The three-part count is shown only when all three counts are valid;
                    // lblSatCount shows just the in-solution count.
                    if (position.SatellitesInSolutionValid && position.SatellitesInViewValid && position.SatelliteCountValid)
                    {
                        str += "Satellite Count: [" + position.GetSatellitesInSolution().Length + "][" + position.SatellitesInViewCount + "][" + position.SatelliteCount + "]";
                        lblSatCount.Text = position.GetSatellitesInSolution().Length.ToString();
                    }
                    if (position.TimeValid)
                    {
                        // Each valid time overwrites the value that btnSave_Click and UploadIPhoto
                        // will parse.
                        satelliteTime = position.Time.ToString();
                        str += Environment.NewLine;
                        str += "[Time: " + position.Time.ToString() + "]";
                    }
                }
                lblInfo.Text = str;
                
            }
            else
            { 
                // When the receiver is closed, only the status changes; the coordinate labels and
                // satelliteTime keep their last values.
                lblInfo.Text = "GPS is not connected";
            }
        }


        /// <summary>
        /// Looks up a beneficiary on the server. A non-numeric ID skips the call, so the empty new
        /// table leads to the not-found branch.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            lblInfo.Text = "Searching...";

            DataTable dtBeneficiaryModified = new DataTable();
            ServicePDA PortalService = new ServicePDA();
            long beneficiaryId;
            if (Int64.TryParse(txtBID.Text, out beneficiaryId))
            {
                dtBeneficiaryModified = PortalService.BasicInformationByBID(beneficiaryId);
            }

            if (dtBeneficiaryModified != null && dtBeneficiaryModified.Rows.Count != 0)
            {
                // The name is built from columns 2 and 3 of the first row, joined by a space.
                lblBName.Text = dtBeneficiaryModified.Rows[0][2].ToString() + " " + dtBeneficiaryModified.Rows[0][3].ToString();

                dtBeneficiaryModified.Dispose();

                lblInfo.Text = string.Empty;
            }
            else
            {
                // On this branch lblInfo keeps "Searching...", because only the success branch
                // clears it.
                lblBName.Text = "Oops! Beneficiary not found!";
            }
            PortalService.Dispose();
        }

        /// <summary>
        /// Sends the location as "id|lat|lon|time" through UpdateLocation, with the same
        /// empty-label and empty-time fallbacks as UploadIPhoto and no file-type field.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            long beneficiaryId;
            if (!Int64.TryParse(txtBID.Text, out beneficiaryId))
            {
                lblInfo.Text = "Oops! Beneficiary not found!";
                return;
            }

            lblInfo.Text = "Uploading...";

            ServicePDA PortalService = new ServicePDA();

            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            string result=string.Empty;

            strBuilder.Append(beneficiaryId);
            strBuilder.Append("|");
            if (lblLatitude.Text.Equals(string.Empty))
            {
                strBuilder.Append("23.236658");
            }
            else
            {
                strBuilder.Append(lblLatitude.Text);
            }
            strBuilder.Append("|");

            if (lblLongitude.Text.Equals(string.Empty))
            {
                strBuilder.Append("77.421439");
            }
            else 
            {
                strBuilder.Append(lblLongitude.Text);
            }

            strBuilder.Append("|");
            
            if ((satelliteTime.Equals(string.Empty)))
            {
                satelliteTime = "02/07/2011 10:10:10";
            }

            DateTime dtSatelliteTime = Convert.ToDateTime(satelliteTime);
            strBuilder.Append(dtSatelliteTime.ToString("dd MMM yyyy HH:mm:ss"));

            result = PortalService.UpdateLocation(strBuilder.ToString());
            lblInfo.Text = result;

            PortalService.Dispose();
        }    
     
        /// <summary>
        /// These picture-box handlers open the same panels as the matching menu buttons.
        /// </summary>
        private void pbSync_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlSync);
        }

        private void pbPR_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlInspectionPhoto);
        }

        private void pbBP_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlBPhoto);
        }

        private void pbCL_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlCaptureLocation);
        }

        private void pbExit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the form, and Dispose then closes the GPS receiver if it is
            // open.
            System.Windows.Forms.Application.Exit(); 
        }

        /// <summary>
        /// Pulls the rows the server reports as not yet synced, inserts each one into the local
        /// database, and then tells the server which IDs were copied.
        /// </summary>
        private void btnBMSync_Click(object sender, EventArgs e)
        {
            string BenficaryId = string.Empty;

            string resultBenficaryIds = string.Empty;
            string resultUpdate = string.Empty;

            ServicePDA PortalService = new ServicePDA();

            DataTable dtBenificaryIdsNotSynced = PortalService.PullBenificiariesNotSynced("5550100100");

            // The loop runs for i from 0 to Rows.Count - 1, so an empty table skips it entirely.
            for (int i = 0; dtBenificaryIdsNotSynced.Rows.Count - 1 >= i;i++ )
            {
                BenficaryId = dtBenificaryIdsNotSynced.Rows[i]["Banificary_Id"].ToString();
                // Each row opens its own DALBase on the storage-card database, and the using block
                // disposes it after the insert.
                using (DALBase dalbase = new DALBase("Data Source=\\Storage Card\\rhm.sdf"))
                {
                    dalbase.ssSQL = "insert into pdb_beneficiaries(beneficiary_id,beneficiary_name,father_name,address,district_name,block_name,panchayat_name)values(@beneficiary_id,@beneficiary_name,@father_name,@address,@district_name,@block_name,@panchayat_name)";
                    dalbase.InitializeCommand();
                    // The ID is sent as an Int parameter but is passed in as the row's string
                    // form.
                    dalbase.AddParameter("@beneficiary_id", SqlDbType.Int, BenficaryId);
                    dalbase.AddParameter("@beneficiary_name", SqlDbType.NVarChar, dtBenificaryIdsNotSynced.Rows[i]["Beneficiary_Name"].ToString());
                    dalbase.AddParameter("@father_name", SqlDbType.NVarChar, dtBenificaryIdsNotSynced.Rows[i]["Fathers_name"].ToString());
                    dalbase.AddParameter("@address", SqlDbType.NVarChar, dtBenificaryIdsNotSynced.Rows[i]["Address_Permanant"].ToString());
                    dalbase.AddParameter("@district_name", SqlDbType.NVarChar, dtBenificaryIdsNotSynced.Rows[i]["District_Name"].ToString());
                    dalbase.AddParameter("@block_name", SqlDbType.NVarChar, dtBenificaryIdsNotSynced.Rows[i]["Block_Name"].ToString());
                    dalbase.AddParameter("@panchayat_name", SqlDbType.NVarChar, dtBenificaryIdsNotSynced.Rows[i]["Panchayat_Name"].ToString());
                    dalbase.ExecuteStoredProcedure();
                    dalbase.CloseConnection();
                }
                
                // An ID is added only after its insert returns, so for rows 7 and 9 the text
                // becomes ";7;9".
                resultBenficaryIds = resultBenficaryIds + ";" + BenficaryId;
            }            

            // An empty string means no rows were copied; the server is not told anything in that
            // case.
            if (resultBenficaryIds.Length == 0)
            {
                lblInfo.Text = "There is nothing to synchronise.";
                dtBenificaryIdsNotSynced.Dispose();
                PortalService.Dispose();
                return;
            }

            // Drops the leading separator, so ";7;9" becomes "7;9"; the length check above ensures
            // there is a character to remove.
            string ids = resultBenficaryIds.Remove(0,1);
            resultUpdate = PortalService.PullBenificiariesUpdateSynced(ids);

            // Only a reply beginning with "SUCCESS" is shown as sent; any other reply is replaced
            // by a generic failure message.
            if (resultUpdate.StartsWith("SUCCESS"))
            {
                lblInfo.Text = resultUpdate;
            }
            else
            {
                lblInfo.Text = "Failed to synchronise with the server.";
            }

            dtBenificaryIdsNotSynced.Dispose();
            PortalService.Dispose();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so this handler receives key presses before
        /// the controls do.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlMenu);
        }

        /// <summary>
        /// Closes the GPS receiver if it is open, after the designer components and before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && gps.Opened)
            {
                gps.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires its events. The panels are placed side by side at their
        /// design positions, and all of them except pnlMain start hidden; ShowPanel moves and
        /// resizes them at run time. The three beneficiary screens get the "BeneficiaryDependant"
        /// tag here. lblInfo sits inside pnlBInfo, so status messages are visible only while that
        /// panel is shown. The stage list order fixes the stage numbers that UploadIPhoto sends.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlMenu = new System.Windows.Forms.Panel();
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 34);
            this.label1.Text = "Regional Shelter Programme";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Controls.Add(this.label8);
            this.pnlMain.Controls.Add(this.label4);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(220, 279);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(50, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(108, 105);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 232);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(171, 37);
            this.label8.Text = "Joint venture of RENBEBEX && Northwind Labs";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(196, 34);
            this.label4.Text = "Live GPS Location Capturing and Progress Image Capturing App";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.btnSync);
            this.pnlMenu.Controls.Add(this.btnBPhoto);
            this.pnlMenu.Controls.Add(this.btnPR);
            this.pnlMenu.Controls.Add(this.btnCL);
            this.pnlMenu.Location = new System.Drawing.Point(249, 3);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new System.Drawing.Size(235, 346);
            this.pnlMenu.Visible = false;
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(42, 194);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(150, 20);
            this.btnSync.TabIndex = 7;
            this.btnSync.Text = "Synchronise";
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // btnBPhoto
            // 
            this.btnBPhoto.Location = new System.Drawing.Point(42, 86);
            this.btnBPhoto.Name = "btnBPhoto";
            this.btnBPhoto.Size = new System.Drawing.Size(150, 20);
            this.btnBPhoto.TabIndex = 6;
            this.btnBPhoto.Text = "Beneficiary photo";
            this.btnBPhoto.Click += new System.EventHandler(this.btnBPhoto_Click);
            // 
            // btnPR
            // 
            this.btnPR.Location = new System.Drawing.Point(42, 141);
            this.btnPR.Name = "btnPR";
            this.btnPR.Size = new System.Drawing.Size(150, 20);
            this.btnPR.TabIndex = 5;
            this.btnPR.Text = "Progress Reporting";
            this.btnPR.Click += new System.EventHandler(this.btnPR_Click);
            // 
            // btnCL
            // 
            this.btnCL.Location = new System.Drawing.Point(42, 28);
            this.btnCL.Name = "btnCL";
            this.btnCL.Size = new System.Drawing.Size(150, 20);
            this.btnCL.TabIndex = 3;
            this.btnCL.Text = "Capture Location";
            this.btnCL.Click += new System.EventHandler(this.btnCL_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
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
            this.pnlCaptureLocation.Size = new System.Drawing.Size(235, 177);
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
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 24);
            this.label7.Text = "Latitude:";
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
            this.cbStages.Items.Add("Foundation Complete");
            this.cbStages.Items.Add("Plinth Complet");
            this.cbStages.Items.Add("Lintal Complete");
            this.cbStages.Items.Add("Roof Complete");
            this.cbStages.Items.Add("Work Completed");
            this.cbStages.Location = new System.Drawing.Point(33, 1);
            this.cbStages.Name = "cbStages";
            this.cbStages.Size = new System.Drawing.Size(176, 22);
            this.cbStages.TabIndex = 0;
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
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(63, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 16);
            this.label12.Text = "Lat:";
            // 
            // lblSatCount
            // 
            this.lblSatCount.BackColor = System.Drawing.SystemColors.Control;
            this.lblSatCount.Location = new System.Drawing.Point(191, 51);
            this.lblSatCount.Name = "lblSatCount";
            this.lblSatCount.Size = new System.Drawing.Size(33, 37);
            // 
            // lblLong
            // 
            this.lblLong.BackColor = System.Drawing.SystemColors.Control;
            this.lblLong.Location = new System.Drawing.Point(100, 71);
            this.lblLong.Name = "lblLong";
            this.lblLong.Size = new System.Drawing.Size(87, 16);
            // 
            // lblLat
            // 
            this.lblLat.BackColor = System.Drawing.SystemColors.Control;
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
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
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
            this.Name = "frmMain";
            this.Text = "CYVODEX";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.pnlMain.ResumeLayout(false);
            this.pnlMenu.ResumeLayout(false);
            this.pnlSync.ResumeLayout(false);
            this.pnlCaptureLocation.ResumeLayout(false);
            this.pnlBPhoto.ResumeLayout(false);
            this.pnlInspectionPhoto.ResumeLayout(false);
            this.pnlBInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

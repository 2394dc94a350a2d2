/*
 * A single form that runs a field app for one beneficiary at a time: it reads a GPS receiver,
 * shows one panel at a time, captures photos with the device camera and sends locations and photos
 * to the ServicePDA web service. GPS events reach UpdateData through Control.Invoke, so the labels
 * are updated on the UI thread. UpdateData writes the latest latitude and longitude into labels
 * and the fix time into satelliteTime. The save and upload handlers read those values back, so
 * each one sends whatever the last valid fix left there. Every network action parses the ID typed
 * into txtBID as a long. The photo path kept in __fileName links taking a photo to uploading it.
 * Beneficiary sync copies the server's list into a local SQL CE database and then reports the
 * copied IDs back to the server.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using DalviLin.PortalServicePDA;
using DalviLin.Database;
using Microsoft.WindowsMobile.Samples.Location;
using System.Data.SqlServerCe;
using Microsoft.WindowsMobile.Forms;
using System.Drawing;
using System.IO;
namespace DalviLin.RenbeBex
{
    public partial class frmMainOFL : Form
    {
        #region GPS



        /// <summary>
        /// The single GPS connection. btnStart opens and closes it, and Dispose in the designer
        /// part closes it if it is still open.
        /// </summary>
        private Gps gps = new Gps();
        /// <summary>
        /// Latest device state from gps_DeviceStateChanged; null until the first event, which is
        /// why UpdateData checks it.
        /// </summary>
        private GpsDeviceState device = null;
        /// <summary>
        /// Latest fix from gps_LocationChanged; null until the first event arrives.
        /// </summary>
        private GpsPosition position = null;
        /// <summary>
        /// Set only when a fix carries a valid time, so until then btnSave_Click and UploadIPhoto
        /// send an empty last field.
        /// </summary>
        private string satelliteTime = string.Empty;
        /// <summary>
        /// Created once in Load and reused for every Invoke from the GPS handlers.
        /// </summary>
        private EventHandler updateDataHandler;

        /// <summary>
        /// Handlers are attached here rather than in the constructor, so GPS events that update the
        /// labels are wired only once the form is loading.
        /// </summary>
        private void frmMainOFL_Load(object sender, EventArgs e)
        {

            // Without this, SelectedIndex would be -1 and UploadIPhoto would send stage 0 instead
            // of 1.
            cbStages.SelectedIndex = 0;

            // Initialize the update data handler
            this.updateDataHandler = new EventHandler(UpdateData);

            // Hook up to the GPS events
            this.gps.DeviceStateChanged += new DeviceStateChangedEventHandler(gps_DeviceStateChanged);
            this.gps.LocationChanged += new LocationChangedEventHandler(gps_LocationChanged);

        }

        /// <summary>
        /// The button's text doubles as the on/off state. Each branch acts only when the connection
        /// is in the opposite state, so the text and the connection stay in step.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Open/close the connection to the GPS
            if (this.btnStart.Text == "START")
            {
                if (!this.gps.Opened)
                {
                    this.gps.Open();
                    this.btnStart.Text = "STOP";
                }
            }
            else
            {
                if (this.gps.Opened)
                {
                    this.gps.Close();

                    this.btnStart.Text = "START";
                }
            }
        }

        /// <summary>
        /// Invoke blocks this handler until UpdateData has finished on the UI thread.
        /// </summary>
        private void gps_LocationChanged(object sender, LocationChangedEventArgs args)
        {
            // Save the position
            this.position = args.Position;

            // Update the display
            this.Invoke(this.updateDataHandler);
        }

        private void gps_DeviceStateChanged(object sender, DeviceStateChangedEventArgs args)
        {
            // Save the device state
            this.device = args.DeviceState;

            // Update the display
            this.Invoke(this.updateDataHandler);
        }

        /// <summary>
        /// Builds the status text from the device line, the satellite counts and the time. A fix
        /// whose latitude or longitude is invalid leaves the matching labels unchanged, so they
        /// keep the last valid value, and that is the value later saved or uploaded.
        /// </summary>
        private void UpdateData(object sender, EventArgs args)
        {
            // Check if the GPS is open
            if (this.gps.Opened)
            {
                // Display GPS connected
                string fullInfo = "GPS is connected ...";

                // Check if there is a device state to display
                if (this.device != null)
                {
                    // Display the device state
                    fullInfo = this.device.FriendlyName + " [" + this.device.ServiceState + ", " + this.device.DeviceState + "]";
                    // Separates the device line from the satellite counts, which are appended with
                    // no newline of their own.
                    fullInfo += Environment.NewLine;
                }

                // Check if there is a position to display
                if (this.position != null)
                {
                    // Display latitude & longitude
                    if (this.position.LatitudeValid)
                    {

                        // Written to both the capture panel label and the info strip label; the
                        // uploads read lblLatitude and lblLongitude.
                        this.lblLatitude.Text = this.position.Latitude.ToString();
                        this.lblLat.Text = this.position.Latitude.ToString();
                    }
                    if (this.position.LongitudeValid)
                    {
                        this.lblLongitude.Text = this.position.Longitude.ToString();
                        this.lblLong.Text = this.position.Longitude.ToString();
                    }

                    // Display satellite count
                    if ((this.position.SatellitesInSolutionValid) && (this.position.SatellitesInViewValid) && (this.position.SatelliteCountValid))
                    {
                        // All three validity flags must hold. With 6 satellites in the solution, 9
                        // in view and 12 counted, this appends "Satellite Count: [6][9][12]".
                        fullInfo = fullInfo + "Satellite Count: [" + this.position.GetSatellitesInSolution().Length +
                                         "][" + this.position.SatellitesInViewCount +
                                         "][" + this.position.SatelliteCount + "]";
                        this.lblSatCount.Text = this.position.GetSatellitesInSolution().Length.ToString();
                    }

                    // Display the satellite time
                    if (this.position.TimeValid)
                    {
                        // Uses DateTime's default ToString format, so the text sent to the server
                        // follows the device's current culture.
                        this.satelliteTime = this.position.Time.ToString();
                        fullInfo += Environment.NewLine;
                        fullInfo = fullInfo + "[Time: " + this.position.Time.ToString() + "]";
                    }
                }
                lblInfo.Text = fullInfo;
            }
            else
            {
                // Display GPS not connected
                this.lblInfo.Text = "GPS is not connected";
            }
        }

        #endregion
        public frmMainOFL()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Entry point; Application.Run keeps the form's message loop going until the form closes
        /// or Application.Exit is called.
        /// </summary>
        static void Main()
        {
            Application.Run(new frmMainOFL());
        }
        /// <summary>
        /// Hides every panel and then shows one. Panels tagged "BeneficiaryDependant" in the
        /// designer get the pnlBInfo strip above them. For a working area of 240x294 and a strip
        /// 119 high, the strip is at (0,0) and 220 wide, and the panel is at top 129, 220 wide and
        /// 294-(119+10+60)=105 high.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            HidePanels();
            this.SuspendLayout();
            try
            {
                // Turns a null Tag into an empty string, so the ToString call below cannot throw
                // on panels that have no tag.
                panel.Tag = panel.Tag + "";
                if (panel.Tag.ToString() == "BeneficiaryDependant")
                {
                    pnlBInfo.Location = new Point(0, 0);
                    pnlBInfo.Dock = DockStyle.None;
                    pnlBInfo.Width = Screen.PrimaryScreen.
                                                 WorkingArea.Width - 20;
                    pnlBInfo.Visible = true;
                    panel.Location = new Point(0, pnlBInfo.Top + pnlBInfo.Height + 10);
                    panel.Width = Screen.PrimaryScreen.
                                                 WorkingArea.Width - 20;
                    // Leaves 60 pixels below the panel as well as the space taken by the strip and
                    // its 10-pixel gap.
                    panel.Height = Screen.PrimaryScreen.
                                                 WorkingArea.Height - (pnlBInfo.Top + pnlBInfo.Height + 10 + 60);
                    panel.Dock = DockStyle.None;
                }
                else
                {
                    panel.Location = new Point(0, 0);

                    // With Fill the panel takes the form's whole client area; pnlMenu, pnlSync and
                    // pnlMain take this path.
                    panel.Dock = DockStyle.Fill;
                    panel.Width = Screen.PrimaryScreen.
                                                 WorkingArea.Width;
                    panel.Height = Screen.PrimaryScreen.
                                                 WorkingArea.Height;
                }

                panel.Visible = true;
            }
            finally
            {
                // Runs in finally so layout is resumed even if sizing throws.
                this.ResumeLayout();
            }
        }
        /// <summary>
        /// Clears Dock on each docked panel so only the one ShowPanel shows next is docked. It also
        /// clears lblInfo so the previous screen's message does not carry over. pnlBInfo's Dock is
        /// not reset here; ShowPanel sets it itself.
        /// </summary>
        private void HidePanels()
        {
            // Hide all panels first, when
            // switching from one panel to another.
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
        /// <summary>
        /// The text buttons here and the picture boxes below open the same panels.
        /// </summary>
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



        /// <summary>
        /// Path of the last photo taken with btnTakeBPhoto_Click, the only method that assigns it;
        /// UploadBPhoto and UploadIPhoto both read it.
        /// </summary>
        private string __fileName = string.Empty;
        private void btnSync_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlSync);
        }



        /// <summary>
        /// "Main Menu" shows the button panel, and "About" shows the title panel.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {

            ShowPanel(pnlMenu);
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            ShowPanel(pnlMain);
        }

        private void btnTakeBPhoto_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            // The "##" format does not pad, so a day of 5 gives "5" rather than "05". The parts
            // are joined with no separators, so the length of the stamp varies.
            string now = dt.Day.ToString("##")+dt.Month.ToString("##")+dt.Year.ToString()+ dt.Hour.ToString()+dt.Minute.ToString()+dt.Second.ToString()+dt.Millisecond.ToString();

            CameraCaptureDialog cameraCaptureDialog1 = new CameraCaptureDialog();
            try
            {
                cameraCaptureDialog1.Owner = null;
                cameraCaptureDialog1.InitialDirectory = @"\Fieldware\Pictures";
                // The name is "BPhoto_", the typed ID, "_", the stamp, then " .jpg" with a space
                // before the extension.
                cameraCaptureDialog1.DefaultFileName = "BPhoto"+"_"+txtBID.Text +"_"+now+" .jpg";
                cameraCaptureDialog1.Title = "LORVAVIO Beneificiary Photo Capture";
                cameraCaptureDialog1.Mode = CameraCaptureMode.Still;
                cameraCaptureDialog1.StillQuality = CameraCaptureStillQuality.Low;
                if (DialogResult.OK == cameraCaptureDialog1.ShowDialog())
                {
                    lblInfo.Text = "The picture has been successfully captured to: " + cameraCaptureDialog1.FileName;
                    __fileName = cameraCaptureDialog1.FileName;
                    // Frees the old bitmap before loading the new file, so repeated captures do
                    // not pile up image memory.
                    if (pbBeneficiary.Image != null)
                    {
                        pbBeneficiary.Image.Dispose();
                    }
                    pbBeneficiary.Image = new Bitmap(__fileName);
                    // Swaps the buttons; UploadBPhoto shows Take again once it is done.
                    btnUploadBPhoto.Visible = true;
                    btnTakeBPhoto.Visible = false;
                }
            }
            finally
            {
                if (cameraCaptureDialog1 != null)
                {
                    cameraCaptureDialog1.Dispose();
                }
            }
        }


        /// <summary>
        /// Opens no camera. It only inserts a row into the local beneficiary_photos table, with a
        /// file name built the same way as in btnTakeBPhoto_Click but with the prefix "IPhoto".
        /// </summary>
        private void btnTakeIPhoto_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            string now = dt.Day.ToString("##") + dt.Month.ToString("##") + dt.Year.ToString() + dt.Hour.ToString() + dt.Minute.ToString() + dt.Second.ToString() + dt.Millisecond.ToString();
            DALBase dalbase = new DALBase(@"Data Source=\Fieldware\rhm.sdf");
            try
            {
                dalbase.ssSQL = "insert into beneficiary_photos(beneficiary_id,Photo_file_name)" +
                               "values(@beneficiary_id,@Photo_file_name)";
                dalbase.InitializeCommand();
                dalbase.AddParameter("@beneficiary_id", SqlDbType.VarChar, txtBID.Text);
                dalbase.AddParameter("@Photo_file_name", SqlDbType.VarChar, "IPhoto"+ "_" + txtBID.Text + "_" + now + " .jpg");
                dalbase.ExecuteStoredProcedure();
                dalbase.CloseConnection();
            }
            finally
            {
                if (dalbase != null)
                {
                    dalbase.Dispose();
                }
            }
        

        }
        /// <summary>
        /// Sends the photo in __fileName. For ID 1234 the parameter string is "1234|jpg". A bad ID
        /// returns with both buttons as they were. If the file read fails, FileToByteArray has
        /// already written the error, and only the Take button comes back.
        /// </summary>
        private void UploadBPhoto()
        {
            long beneficiaryId;
            if (!Int64.TryParse(txtBID.Text, out beneficiaryId))
            {
                lblInfo.Text = "Oops! Beneficiary not found!";
                return;
            }

            btnUploadBPhoto.Visible = false;
            lblInfo.Text = "Uploading...";
            byte[] photo = FileToByteArray(__fileName);
            if (photo == null)
            {
                btnTakeBPhoto.Visible = true;
                return;
            }

            ServicePDA svc = new ServicePDA();
            StringBuilder param = new StringBuilder();
            string retMsg = string.Empty;

            param.Append(beneficiaryId);
            param.Append("|");
            param.Append("jpg");

            retMsg = svc.UploadBeneficiaryPhoto(photo, param.ToString());
            lblInfo.Text = retMsg;
            svc.Dispose();
            btnTakeBPhoto.Visible = true;
        }
        /// <summary>
        /// For ID 1234 with the third stage selected, the parameters are
        /// "1234|3|&lt;lblLatitude&gt;|&lt;lblLongitude&gt;|&lt;satelliteTime&gt;|jpg". Any of the
        /// GPS fields may be empty if no valid fix has arrived yet.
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
            byte[] photo = FileToByteArray(__fileName);
            if (photo == null)
            {
                btnTakeIPhoto.Visible = true;
                return;
            }

            ServicePDA svc = new ServicePDA();
            StringBuilder param = new StringBuilder();
            string retMsg = string.Empty;

            param.Append(beneficiaryId);
            param.Append("|");
            // Makes the stages 1-based: "Layout" is 1 and "Work Completed" is 6.
            param.Append(cbStages.SelectedIndex + 1); 
            param.Append("|");
            param.Append(lblLatitude.Text);
            param.Append("|");
            param.Append(lblLongitude.Text);
            param.Append("|");
            param.Append(satelliteTime);
            param.Append("|");
            param.Append("jpg");

            retMsg = svc.UploadInspectionPhotos(photo, param.ToString());
            lblInfo.Text = retMsg;
            svc.Dispose();
            btnTakeIPhoto.Visible = true;
        }
        /// <summary>
        /// Returns the whole file as bytes, or null after any exception, in which case the
        /// exception text goes to lblInfo. The Int32 cast limits reads to files shorter than 2 GB.
        /// </summary>
        public byte[] FileToByteArray(string _FileName)
        {
            byte[] _Buffer = null;

            try
            {
                // Open file for reading
                System.IO.FileStream _FileStream =
                   new System.IO.FileStream(_FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // attach filestream to binary reader
                System.IO.BinaryReader _BinaryReader = new System.IO.BinaryReader(_FileStream);

                // get total byte length of the file
                long _TotalBytes = new System.IO.FileInfo(_FileName).Length;

                // read entire file into buffer
                _Buffer = _BinaryReader.ReadBytes((Int32)_TotalBytes);

                // close file reader
                _FileStream.Close();
                _FileStream.Dispose();
                _BinaryReader.Close();

            }
            catch (Exception _Exception)
            {
                // Error
                lblInfo.Text = "Exception caught in process: {0}" + _Exception.ToString();
            }

            // return buffer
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
        /// Looks up the beneficiary on the server and shows the values in columns 2 and 3 of the
        /// first row, joined by a space. An ID that does not parse skips the call, so the empty
        /// table leads to the not-found message.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {


            lblInfo.Text = "Searching...";



            DataTable dtbl = new DataTable();
            ServicePDA svc = new ServicePDA();
            long beneficiaryId;
            if (Int64.TryParse(txtBID.Text, out beneficiaryId))
            {
                dtbl = svc.BasicInformationByBID(beneficiaryId);
            }
            
            if (dtbl.Rows.Count != 0)
            {
                lblBName.Text = dtbl.Rows[0][2].ToString() + ' ' + dtbl.Rows[0][3].ToString();
            }
            else
            {
                lblBName.Text = "Oops! Beneficiary not found!";
            }
            dtbl.Dispose();
            svc.Dispose();
            // Clears "Searching..." once the lookup has finished.
            lblInfo.Text = string.Empty;
        }


        /// <summary>
        /// Sends "id|latitude|longitude|time" from the current labels and satelliteTime, for
        /// example "1234|&lt;lat&gt;|&lt;long&gt;|&lt;time&gt;", and shows the server's reply.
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

            ServicePDA svc = new ServicePDA();
            StringBuilder param = new StringBuilder();
            string retMsg = string.Empty;
            param.Append(beneficiaryId);
            param.Append("|");
            param.Append(lblLatitude.Text);
            param.Append("|");
            param.Append(lblLongitude.Text);
            param.Append("|");
            param.Append(satelliteTime);

            retMsg = svc.UpdateLocation(param.ToString());
            lblInfo.Text = retMsg;
            svc.Dispose();
        }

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

        /// <summary>
        /// Ends the message loop started in Main; the form's Dispose then closes the GPS if it is
        /// open.
        /// </summary>
        private void pbExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Pulls the server's beneficiary list and inserts each row into the local
        /// pdb_beneficiaries table, using a new DALBase for each row. It then reports the collected
        /// IDs back to the server. If an insert throws, the exception leaves the method after that
        /// row's DALBase is disposed, and no IDs are reported.
        /// </summary>
        private void btnBMSync_Click(object sender, EventArgs e)
        {
            string strBeneficiaryIds = string.Empty;
            int intCount;
            string strBeneficiaryId = string.Empty;
            ServicePDA svc = new ServicePDA();
            DataTable dtbl = svc.PullBenificiariesAll("5550100000");
            for (intCount = 0; intCount < dtbl.Rows.Count; intCount++)
            {
                strBeneficiaryId = dtbl.Rows[intCount]["beneficiary_id"].ToString();
                DALBase dalbase = new DALBase(@"Data Source=\Fieldware\rhm.sdf");
                try
                {
                    dalbase.ssSQL = "insert into pdb_beneficiaries(beneficiary_id,beneficiary_name,Father_name,address,district_name,block_name,panchayat_name)" +
                                   "values(@beneficiary_id,@beneficiary_name,@Father_name,@address,@district_name,@block_name,@panchayat_name)";
                    dalbase.InitializeCommand();
                    dalbase.AddParameter("@beneficiary_id", SqlDbType.Int, strBeneficiaryId);
                    dalbase.AddParameter("@beneficiary_name", SqlDbType.VarChar, dtbl.Rows[intCount]["beneficiary_name"].ToString());
                    dalbase.AddParameter("@Father_name", SqlDbType.VarChar, dtbl.Rows[intCount]["Father_name"].ToString());
                    dalbase.AddParameter("@address", SqlDbType.VarChar, dtbl.Rows[intCount]["address"].ToString());
                    dalbase.AddParameter("@district_name", SqlDbType.VarChar, dtbl.Rows[intCount]["district_name"].ToString());
                    dalbase.AddParameter("@block_name", SqlDbType.VarChar, dtbl.Rows[intCount]["block_name"].ToString());
                    dalbase.AddParameter("@panchayat_name", SqlDbType.VarChar, dtbl.Rows[intCount]["panchayat_name"].ToString());
                    dalbase.ExecuteStoredProcedure();
	                dalbase.CloseConnection();
                }
                finally
                {
                    if (dalbase != null)
                    {
                        dalbase.Dispose();
                    }
                }

                // Each ID is added with a leading ";". Rows 11, 12 and 13 give ";11;12;13".
                strBeneficiaryIds = strBeneficiaryIds + ";" + strBeneficiaryId;
            }

            // An empty string here means the pull returned no rows.
            if (strBeneficiaryIds.Length == 0)
            {
                lblInfo.Text = "There is nothing to synchronise.";
                dtbl.Dispose();
                svc.Dispose();
                return;
            }

            // Drops the leading separator, so ";11;12;13" becomes "11;12;13".
            string param = strBeneficiaryIds.Remove(0, 1);
            string result = svc.PullBenificiariesUpdateSynced(param);
            // Only a reply starting with "SUCCESS" is shown as is; any other reply is replaced by
            // a generic failure message.
            if (result.StartsWith("SUCCESS"))
            {
                lblInfo.Text = result;
            }
            else
            {
                lblInfo.Text = "Failed to synchronise with the server.";
            }
            dtbl.Dispose();
            svc.Dispose();
      

        }

        private void frmMainOFL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
            }
            if (e.KeyCode == Keys.Down)
            {
            }
            if (e.KeyCode == Keys.Left)
            {
            }
            if (e.KeyCode == Keys.Right)
            {
            }
            if (e.KeyCode == Keys.Return)
            {
            }
        }




    }
}

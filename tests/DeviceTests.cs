/*
 * Drives the GPS and camera parts of both main forms through private handlers and fields, using
 * environment variables to supply GPS fixes and a camera picture. The photo tests take a picture,
 * check where it was saved, upload it to the portal server and compare the received bytes and
 * metadata with the source. Other cases delete the saved photo before upload, take two photos
 * before uploading the first, or take one with no picture set.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalviLin.RenbeBex;
using Microsoft.WindowsMobile.Samples.Location;
using Xunit;

namespace RenbeBex.Tests
{
    /// <summary>GPS and photos with the device stand-ins, and the uploads that follow.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// The image used as the camera's picture; uploaded files are compared byte for byte with
        /// it.
        /// </summary>
        public static readonly string Picture = Path.Combine(Device.Repo, "stubs/sample/photo.jpg");

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(frmMainOFL))]
        public void GpsStartShowsTheLastFixAndStopCloses(Type type)
        {
            // No portal server is needed, because nothing is uploaded here.
            using (Device device = new Device(false))
            using (Form form = Device.Open(type))
            {
                // Two fixes are fed in, and only the second one (7 satellites) should remain on
                // screen once StartGps has waited for it.
                Device.StartGps(form, device.Root, "23.25,77.41,4,2026-12-18T09:30:00Z", "23.5,77.75,7,2026-12-18T09:30:01Z");
                // Both label pairs for latitude and longitude must show the last fix, and the
                // start button must switch to STOP.
                Assert.Equal(new[] { "23.5", "23.5", "77.75", "77.75", "7", "STOP" },
                    new[] { "lblLatitude", "lblLat", "lblLongitude", "lblLong", "lblSatCount", "btnStart" }.Select(n => Device.Text(form, n)));
                Assert.Contains("Satellite Count: [7][7][7]", Device.Text(form, "lblInfo"));

                // A second click on the same handler stops the GPS: the device is closed and the
                // button reads START again.
                Device.Click(form, "btnStart_Click");
                Assert.False(Device.Field<Gps>(form, "gps").Opened);
                Assert.Equal("START", Device.Text(form, "btnStart"));
            }
        }

        /// <summary>
        /// Each row gives the panel and take handlers, the picture box, the upload button, the
        /// folder and prefix the saved file must start with, and the expected metadata, where {0}
        /// is filled with a formatted date.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmMain), "btnBPhoto_Click", "btnTakeBPhoto_Click", "pbBeneficiary", "btnUploadBPhoto", "Northwind/Pictures/BPhoto_1001_", "1001|jpg")]
        [InlineData(typeof(frmMain), "btnPR_Click", "btnTakeIPhoto_Click", "pbInspection", "btnUploadIPhoto", "Northwind/Pictures/IPhoto_1001_", "1001|3|23.236658|77.421439|{0}|jpg")]
        [InlineData(typeof(frmMainOFL), "btnBPhoto_Click", "btnTakeBPhoto_Click", "pbBeneficiary", "btnUploadBPhoto", "Fieldware/Pictures/BPhoto_1001_", "1001|jpg")]
        public void TakesAndUploadsAPhoto(Type type, string panel, string take, string box, string upload, string saved, string metadata)
        {
            using (Device device = new Device())
            using (Form form = Device.Open(type))
            {
                Environment.SetEnvironmentVariable("CAMERA_PICTURE", Picture);
                Device.Click(form, panel);
                Device.Field<TextBox>(form, "txtBID").Text = "1001";
                Device.Field<ComboBox>(form, "cbStages").SelectedIndex = 2;
                Device.Click(form, take);
                Assert.NotNull(Device.Field<PictureBox>(form, box).Image);
                Assert.True(Device.Field<Button>(form, upload).Visible);
                // Exactly one .jpg anywhere under Root must start with the expected path prefix,
                // which differs between the two form types.
                Assert.Single(Directory.GetFiles(device.Root, "*.jpg", SearchOption.AllDirectories), f => f.StartsWith(Path.Combine(device.Root, saved)));

                Device.Click(form, upload + "_Click");
                // Single fails if the upload stored no file or more than one.
                string stored = Directory.GetFiles(device.Received, "*.jpg").Single();
                Assert.Equal(File.ReadAllBytes(Picture), File.ReadAllBytes(stored));
                // The date is parsed and reformatted here exactly as the expected text is built,
                // so it matches the code's "dd MMM yyyy HH:mm:ss" output under the test's culture.
                string expected = string.Format(metadata, Convert.ToDateTime("02/07/2011 10:10:10").ToString("dd MMM yyyy HH:mm:ss"));
                // The server stores the metadata beside the photo, in a file with ".txt" added to
                // its name.
                Assert.Equal(expected, File.ReadAllText(stored + ".txt"));
                Assert.StartsWith("Photo stored: ", Device.Text(form, "lblInfo"));
                // After a successful upload the upload button is hidden again.
                Assert.False(Device.Field<Button>(form, upload).Visible);
            }
        }

        [Theory]
        [InlineData(typeof(frmMain), "btnBPhoto_Click", "btnTakeBPhoto_Click", "btnUploadBPhoto", "btnTakeBPhoto")]
        [InlineData(typeof(frmMain), "btnPR_Click", "btnTakeIPhoto_Click", "btnUploadIPhoto", "btnTakeIPhoto")]
        [InlineData(typeof(frmMainOFL), "btnBPhoto_Click", "btnTakeBPhoto_Click", "btnUploadBPhoto", "btnTakeBPhoto")]
        public void UploadOfALostPhotoSendsNothing(Type type, string panel, string take, string upload, string again)
        {
            using (Device device = new Device())
            using (Form form = Device.Open(type))
            {
                Environment.SetEnvironmentVariable("CAMERA_PICTURE", Picture);
                Device.Click(form, panel);
                Device.Field<TextBox>(form, "txtBID").Text = "1001";
                Device.Click(form, take);
                // Removes every saved photo after it was taken, so the upload has no file to send.
                Directory.GetFiles(device.Root, "*.jpg", SearchOption.AllDirectories).ToList().ForEach(File.Delete);

                Device.Click(form, upload + "_Click");
                Assert.Empty(Directory.GetFiles(device.Received));
                Assert.StartsWith("Exception caught in process", Device.Text(form, "lblInfo"));
                // The take button is shown again so another photo can be taken.
                Assert.True(Device.Field<Button>(form, again).Visible);
            }
        }

        [Fact]
        public void BeneficiaryUploadSendsTheBeneficiaryPhotoAfterAProgressPhoto()
        {
            using (Device device = new Device())
            using (Form form = Device.Open(typeof(frmMain)))
            {
                Device.Field<TextBox>(form, "txtBID").Text = "1001";
                Environment.SetEnvironmentVariable("CAMERA_PICTURE", Picture);
                Device.Click(form, "btnTakeBPhoto_Click");
                // The second photo comes from a different image, so the check below can tell which
                // photo was sent.
                Environment.SetEnvironmentVariable("CAMERA_PICTURE", Path.Combine(Device.Repo, "src/RenbeBex/placeholder.png"));
                Device.Click(form, "btnTakeIPhoto_Click");

                Device.Click(form, "btnUploadBPhoto_Click");
                // The upload sent the earlier beneficiary photo, not the later progress photo.
                Assert.Equal(File.ReadAllBytes(Picture), File.ReadAllBytes(Directory.GetFiles(device.Received, "*.jpg").Single()));
            }
        }

        [Fact]
        public void TakePhotoWithoutAPictureChangesNothing()
        {
            // The constructor cleared CAMERA_PICTURE, so the take handler has no picture to load.
            using (Device device = new Device(false))
            using (Form form = Device.Open(typeof(frmMain)))
            {
                Device.Click(form, "btnBPhoto_Click");
                Device.Click(form, "btnTakeBPhoto_Click");
                Assert.Null(Device.Field<PictureBox>(form, "pbBeneficiary").Image);
                Assert.False(Device.Field<Button>(form, "btnUploadBPhoto").Visible);
                Assert.True(Device.Field<Button>(form, "btnTakeBPhoto").Visible);
            }
        }
    }
}

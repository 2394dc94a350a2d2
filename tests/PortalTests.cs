/*
 * Runs the forms against the portal server on the device's copy of the beneficiary file. Tests
 * cover name lookup, saving a location, syncing beneficiaries into the local database, handling an
 * ID that is not a number, and a server with nothing to pull. They check the results in the form's
 * labels, the tab-separated data file and the SQLite tables. The last test compares each Begin/End
 * call pair of the service proxy with its blocking call.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DalviLin.PortalServicePDA;
using DalviLin.RenbeBex;
using Xunit;

namespace RenbeBex.Tests
{
    /// <summary>Lookup, location, sync and the SOAP calls with the portal stand-in running.</summary>
    public class PortalTests
    {
        [Theory]
        [InlineData(typeof(frmMain), "1001", "Asha Verma")]
        [InlineData(typeof(frmMain), "9999", "Oops! Beneficiary not found!")]
        [InlineData(typeof(frmMainOFL), "2001", "Ravi Singh")]
        [InlineData(typeof(frmMainOFL), "9999", "Oops! Beneficiary not found!")]
        public void GoShowsTheBeneficiarysName(Type type, string id, string shown)
        {
            using (Device device = new Device())
            using (Form form = Device.Open(type))
            {
                Device.Field<TextBox>(form, "txtBID").Text = id;
                Device.Click(form, "btnGo_Click");
                Assert.Equal(shown, Device.Text(form, "lblBName"));
            }
        }

        /// <summary>
        /// Without a fix, frmMain sends default coordinates with the parsed-and-formatted date in
        /// {0}; with a fix, frmMainOFL's line uses {1}, the fix time in DateTime's default format.
        /// </summary>
        [Theory]
        [InlineData(typeof(frmMain), false, "1001|23.236658|77.421439|{0}")]
        [InlineData(typeof(frmMain), true, "1001|23.5|77.75|18 Dec 2026 09:30:00")]
        [InlineData(typeof(frmMainOFL), true, "1001|23.5|77.75|{1}")]
        public void SaveLocationSendsTheLine(Type type, bool fix, string line)
        {
            using (Device device = new Device())
            using (Form form = Device.Open(type))
            {
                if (fix)
                {
                    Device.StartGps(form, device.Root, "23.5,77.75,6,2026-12-18T09:30:00Z");
                }
                Device.Field<TextBox>(form, "txtBID").Text = "1001";
                Device.Click(form, "btnSave_Click");
                // Both arguments are always passed, and each row uses at most one placeholder, so
                // the other argument is ignored.
                string sent = string.Format(line, Convert.ToDateTime("02/07/2011 10:10:10").ToString("dd MMM yyyy HH:mm:ss"), new DateTime(2026, 12, 18, 9, 30, 0));
                Assert.Equal("Location saved: " + sent, Device.Text(form, "lblInfo"));
                // Substring(5) drops "1001|" and the pipes become tabs, so the stored row must end
                // with the same coordinates and time after a 0 in field 9, the synced flag.
                Assert.Contains("1001\t5550100100\tAsha\tVerma\tRam Verma\tWard 4, Main Road\tNorthvale\tEastfield\tMillbrook\t0\t" + sent.Substring(5).Replace('|', '\t'), File.ReadAllLines(device.Data));
            }
        }

        [Theory]
        [InlineData(typeof(frmMain), "Storage Card/rhm.sdf", "1001,1002", "1001,1002,1003")]
        [InlineData(typeof(frmMainOFL), "Fieldware/rhm.sdf", "2001,2002", "2001,2002")]
        public void SyncStoresTheBeneficiariesAndConfirmsThem(Type type, string database, string stored, string syncedAfter)
        {
            using (Device device = new Device())
            using (Form form = Device.Open(type))
            {
                Device.Click(form, "btnBMSync_Click");
                Assert.Equal("SUCCESS: " + stored.Split(',').Length + " beneficiaries marked synced.", Device.Text(form, "lblInfo"));
                // Appending '' turns each id into text, so group_concat returns a comma-joined
                // string such as "1001,1002".
                Assert.Equal(stored, device.Sql(database, "select group_concat(beneficiary_id || '') from pdb_beneficiaries"));
                string first = stored.Split(',')[0];
                Assert.Equal(first == "1001" ? "Asha Verma|Ram Verma|Ward 4, Main Road|Northvale|Eastfield|Millbrook" : "Ravi Singh|Mohan Singh|Plot 12, Station Road|Northvale|Westvale|Greenfield",
                    device.Sql(database, "select beneficiary_name||'|'||father_name||'|'||address||'|'||district_name||'|'||block_name||'|'||panchayat_name from pdb_beneficiaries where beneficiary_id = " + first));
                // Skips the header row and keeps the ids whose field 9 is "1". The last filter is
                // a substring match against syncedAfter, so "1003" counts because "1001,1002,1003"
                // contains it.
                Assert.Equal(syncedAfter, string.Join(",", File.ReadAllLines(device.Data).Skip(1).Select(l => l.Split('\t')).Where(f => f[9] == "1").Select(f => f[0]).Where(syncedAfter.Contains)));
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(frmMainOFL))]
        public void AnIdThatIsNoNumberIsNotFound(Type type)
        {
            using (Device device = new Device())
            using (Form form = Device.Open(type))
            {
                // The ID box is left empty, which is not a number.
                Device.Click(form, "btnGo_Click");
                Assert.Equal("Oops! Beneficiary not found!", Device.Text(form, "lblBName"));
                foreach (string handler in new[] { "btnSave_Click", "btnUploadBPhoto_Click", "btnUploadIPhoto_Click" })
                {
                    Device.Click(form, handler);
                    Assert.Equal("Oops! Beneficiary not found!", Device.Text(form, "lblInfo"));
                }
                // None of the three handlers may upload anything for an ID that was not found.
                Assert.Empty(Directory.GetFiles(device.Received));
            }
        }

        [Theory]
        [InlineData(typeof(frmMain))]
        [InlineData(typeof(frmMainOFL))]
        public void SyncWithNothingToPullSaysSo(Type type)
        {
            using (Device device = new Device(false))
            {
                // Keeps only the header line, and the server is started afterwards on the
                // shortened file.
                File.WriteAllLines(device.Data, File.ReadLines(device.Data).Take(1).ToArray());
                using (new PortalService.PortalServer(device.Data, Device.Port, device.Received))
                using (Form form = Device.Open(type))
                {
                    Device.Click(form, "btnBMSync_Click");
                    Assert.Equal("There is nothing to synchronise.", Device.Text(form, "lblInfo"));
                }
            }
        }

        [Fact]
        public void ProgressTakePhotoRecordsThePhotosName()
        {
            using (Device device = new Device(false))
            using (Form form = Device.Open(typeof(frmMainOFL)))
            {
                Device.Field<TextBox>(form, "txtBID").Text = "2001";
                Device.Click(form, "btnTakeIPhoto_Click");
                // A row is recorded even though no camera picture was set; count(*) comes back as
                // a long.
                Assert.Equal(1L, device.Sql("Fieldware/rhm.sdf", "select count(*) from beneficiary_photos"));
                Assert.Equal("2001", device.Sql("Fieldware/rhm.sdf", "select beneficiary_id from beneficiary_photos"));
                // The stored name carries the ID and digits, with a space before ".jpg".
                Assert.Matches(@"^IPhoto_2001_\d+ \.jpg$", (string)device.Sql("Fieldware/rhm.sdf", "select Photo_file_name from beneficiary_photos"));
            }
        }

        [Fact]
        public void BeginEndReturnsWhatTheBlockingCallReturns()
        {
            using (Device device = new Device())
            using (ServicePDA portal = new ServicePDA())
            {
                IAsyncResult call = portal.BeginPullBenificiariesAll("5550100000", null, null);
                // Each row is flattened to a pipe-joined string so the two tables can be compared
                // by value.
                Assert.Equal(portal.PullBenificiariesAll("5550100000").Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)),
                    portal.EndPullBenificiariesAll(call).Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)));
                Assert.Equal(portal.UpdateLocation("2002|1|2|now"), portal.EndUpdateLocation(portal.BeginUpdateLocation("2002|1|2|now", null, null)));
            }
        }
    }
}

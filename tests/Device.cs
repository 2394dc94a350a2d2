/*
 * Builds a throwaway device for each test and gives the tests reflection helpers that drive the
 * forms from outside. The constructor makes a temporary root and makes it the process working
 * directory. It lays both SQLite databases from the repository's schema script, clears the GPS and
 * camera environment variables, copies the sample beneficiary file and can start a portal server
 * on that copy. Dispose undoes this in reverse. Tests share the working directory and environment
 * variables across the whole process, so the assembly attribute runs them one at a time.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using PortalService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenbeBex.Tests
{
    /// <summary>
    /// A fresh device for one test: the working folder is its storage root, with both databases
    /// laid from rhm.sql, and the portal stand-in running on its own copy of the sample data.
    /// </summary>
    public sealed class Device : IDisposable
    {
        /// <summary>
        /// Found once per run by walking up from the test binaries until a folder holds
        /// src/RenbeBex/rhm.sql; sample files and the schema are read from there.
        /// </summary>
        public static readonly string Repo = FindRepo();
        /// <summary>The portal stand-in's port, from the same setting that points ServicePDA at it.</summary>
        public static readonly int Port = new Uri(ConfigurationManager.AppSettings["ServicePDA"]).Port;
        /// <summary>
        /// A fresh GUID per instance keeps each test's folder apart from the others and from
        /// earlier runs.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The test's own copy of the beneficiary table; the portal server reads and writes this
        /// file, and tests read it back to check what was stored.
        /// </summary>
        public readonly string Data;
        /// <summary>
        /// Folder where the portal server puts uploaded photos and their .txt metadata.
        /// </summary>
        public readonly string Received;
        /// <summary>
        /// Captured when the instance is created, before the constructor changes directory, so
        /// Dispose can put it back.
        /// </summary>
        private readonly string previous = Environment.CurrentDirectory;
        /// <summary>
        /// Null when the device was built with portal set to false.
        /// </summary>
        private readonly PortalServer portal;

        public Device(bool portal = true)
        {
            Data = Path.Combine(Root, "beneficiaries.tsv");
            Received = Path.Combine(Root, "received");
            Directory.CreateDirectory(Root);
            // From here on, relative paths such as "Storage Card/rhm.sdf" resolve inside Root.
            Environment.CurrentDirectory = Root;
            Lay("Storage Card/rhm.sdf");
            Lay("Fieldware/rhm.sdf");
            // Cleared so a fixes file or camera picture set by an earlier test cannot reach this
            // one.
            Environment.SetEnvironmentVariable("GPS_FIXES", null);
            Environment.SetEnvironmentVariable("CAMERA_PICTURE", null);
            File.Copy(Path.Combine(Repo, "stubs/PortalService/beneficiaries.tsv"), Data);
            // Pass false for tests that need no server, or that start their own after editing
            // Data.
            if (portal)
            {
                this.portal = new PortalServer(Data, Port, Received);
            }
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "src/RenbeBex/rhm.sql")))
            {
                // TrimEnd drops a trailing '/' so GetDirectoryName goes up one level instead of
                // just removing the slash.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        public void Lay(string database)
        {
            string file = Path.Combine(Root, database);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Creates an empty database file, and the whole schema script is then passed in a
            // single command.
            SqliteConnection.CreateFile(file);
            Sql(database, File.ReadAllText(Path.Combine(Repo, "src/RenbeBex/rhm.sql")));
        }

        /// <summary>Runs SQL on a device database beside the code under test; gives the first cell.</summary>
        public object Sql(string database, string sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(Root, database)))
            {
                connection.Open();
                // ExecuteScalar gives the first column of the first row, so a count(*) comes back
                // as a long (tests compare it with 1L) and group_concat comes back as a string.
                return new SqliteCommand(sql, connection).ExecuteScalar();
            }
        }

        public void Dispose()
        {
            if (portal != null)
            {
                // The server is stopped before Root is deleted because it writes into Data and
                // Received.
                portal.Dispose();
            }
            // The working directory is restored first, so Root is no longer the current directory
            // when it is deleted.
            Environment.CurrentDirectory = previous;
            Directory.Delete(Root, true);
        }

        public static T Field<T>(Form form, string name)
        {
            // Reads a private instance field of the form's runtime type; a wrong name makes
            // GetField return null and the call throw, and a wrong T fails the cast.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static string Text(Form form, string name)
        {
            return Field<Control>(form, name).Text;
        }

        /// <summary>Runs the form's own event handler, as a click on the control would.</summary>
        public static void Click(Form form, string handler)
        {
            // Passes the form as sender and EventArgs.Empty, the shape of a normal click handler.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static void Until(Func<bool> condition)
        {
            // Polls for up to ten seconds and pumps the message queue between checks, so queued UI
            // updates can run while the test waits.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            // Checks the condition one last time, so a timeout shows up as a failed assertion and
            // is not silently passed over.
            Assert.True(condition());
        }

        /// <summary>Starts the GPS stand-in on these fixes and waits for the last one.</summary>
        public static void StartGps(Form form, string root, params string[] fixes)
        {
            // Each fix is written as one line of the form latitude,longitude,satellites,time.
            File.WriteAllLines(Path.Combine(root, "fixes.txt"), fixes);
            Environment.SetEnvironmentVariable("GPS_FIXES", Path.Combine(root, "fixes.txt"));
            Click(form, "btnStart_Click");
            // For "23.5,77.75,7,…" the first field parses invariantly to 23.5 and is then
            // formatted with the current culture, which gives the label text to wait for.
            string latitude = double.Parse(fixes.Last().Split(',')[0], System.Globalization.CultureInfo.InvariantCulture).ToString();
            Until(() => Text(form, "lblLatitude") == latitude && Text(form, "lblInfo").Contains("Time"));
        }

        public static Form Open(Type form)
        {
            // Needs a parameterless constructor; Show followed by one DoEvents lets the form's
            // load-time work finish before the test touches it.
            Form opened = (Form)Activator.CreateInstance(form);
            opened.Show();
            Application.DoEvents();
            return opened;
        }
    }
}

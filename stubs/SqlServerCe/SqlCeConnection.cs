/*
 * Stand-in for SQL Server Compact's connection, for running off the device: it opens a SQLite file
 * through Mono.Data.Sqlite. The working folder is the device's storage root, so a data source that
 * starts with a backslash ("\Storage Card\rhm.sdf") opens that path below the working folder.
 * A missing database file is an error, as on the device.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Engine;
        private readonly string path;

        public SqlCeConnection(string connectionString)
        {
            path = new SqliteConnectionStringBuilder(connectionString).DataSource;
            if (path.StartsWith("\\"))
            {
                path = Path.Combine(Environment.CurrentDirectory, path.Substring(1).Replace('\\', '/'));
            }
            Engine = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = true }.ToString());
        }

        public void Open()
        {
            if (!File.Exists(path))
            {
                throw new SqlCeException("The database file cannot be found. [ Data Source = " + path + " ]", null);
            }
            SqlCeException.Run(() => { Engine.Open(); return 0; });
        }

        internal bool IsOpen
        {
            get { return Engine.State == ConnectionState.Open; }
        }

        public void Close()
        {
            Engine.Close();
        }

        public void Dispose()
        {
            Engine.Dispose();
        }
    }
}

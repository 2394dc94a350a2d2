/*
 * Stand-in for SQL Server Compact's data adapter and data reader: the adapter fills from its select
 * command (opening a closed connection for the read only), the reader walks a SQLite result.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeDataAdapter : IDisposable
    {
        public SqlCeCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable));
        }

        public int Fill(DataTable dataTable)
        {
            return SelectCommand.Fill(dataTable);
        }

        public void Dispose()
        {
            SelectCommand = null;
        }
    }

    public class SqlCeDataReader
    {
        private readonly SqliteDataReader engine;

        internal SqlCeDataReader(SqliteDataReader engine)
        {
            this.engine = engine;
        }

        public bool HasRows
        {
            get { return engine.HasRows; }
        }

        public bool Read()
        {
            return SqlCeException.Run(() => engine.Read());
        }

        public object GetValue(int ordinal)
        {
            return engine.GetValue(ordinal);
        }

        public void Close()
        {
            engine.Close();
        }
    }
}

/*
 * Stand-in for SQL Server Compact's command, running its text on SQLite. Parameters are bound by
 * name and converted by their SqlDbType as the engine would (a string for an integer column is
 * parsed; binary columns take only bytes). SQL Server Compact runs no stored procedures, so a
 * command of that type is refused. Output and return parameters are not sent; after a run, each
 * output parameter takes the same-named column (without its '@') of the first row returned, and a
 * return parameter takes the count the call returns: rows affected, or rows filled.
 */
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand engine;
        private readonly SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            this.connection = connection;
            engine = new SqliteCommand(commandText, connection.Engine);
            CommandType = CommandType.Text;
        }

        public CommandType CommandType { get; set; }

        public SqlCeParameterCollection Parameters
        {
            get { return parameters; }
        }

        private SqliteCommand Bind()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                throw new SqlCeException("SQL Server Compact runs no stored procedures: " + engine.CommandText, null);
            }
            engine.Parameters.Clear();
            foreach (SqlCeParameter parameter in parameters.Items)
            {
                if (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput)
                {
                    engine.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.EngineValue()));
                }
            }
            return engine;
        }

        public int ExecuteNonQuery()
        {
            return SqlCeException.Run(() =>
            {
                DataTable first = new DataTable();
                SqliteDataReader reader = Bind().ExecuteReader();
                if (reader.FieldCount > 0)
                {
                    first.Load(reader);
                }
                reader.Close();
                return parameters.CarryOut(first.Rows.Count > 0 ? first.Rows[0] : null, reader.RecordsAffected);
            });
        }

        public object ExecuteScalar()
        {
            return SqlCeException.Run(() => Bind().ExecuteScalar());
        }

        public SqlCeDataReader ExecuteReader()
        {
            if (!connection.IsOpen)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }
            return SqlCeException.Run(() => new SqlCeDataReader(Bind().ExecuteReader()));
        }

        internal int Fill(DataTable table)
        {
            return SqlCeException.Run(() =>
            {
                int before = table.Rows.Count;
                int count = new SqliteDataAdapter(Bind()).Fill(table);
                return parameters.CarryOut(count > 0 ? table.Rows[before] : null, count);
            });
        }

        public void Dispose()
        {
            engine.Dispose();
        }
    }
}

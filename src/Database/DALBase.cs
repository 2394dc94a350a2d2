/*
 * Wraps one SQL Server Compact connection with a single reusable command, data adapter and reader,
 * all held in public fields that the helper methods share and that subclasses or callers fill in.
 * A caller sets ssSQL, lets InitializeCommand build a command from it, adds parameters, then runs
 * one of the execute or fill methods. Most of those methods dispose the command afterwards, so the
 * next ssSQL takes effect. A bare name in ssSQL is sent as a stored procedure. Storage-engine
 * and invalid-operation errors are rethrown as a plain Exception carrying the original message,
 * and Dispose releases whatever is still held.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace DalviLin.Database
{
    /// <summary>
    /// Base class for all Data Access Levels.
    /// </summary>
    public class DALBase : IDisposable
    {
        /// <summary>
        /// SQL Command string
        /// </summary>
        public string ssSQL;
        /// <summary>
        /// SQL Connection
        /// </summary>
        public SqlCeConnection ssConnection=null;
        /// <summary>
        /// SQL Command
        /// </summary>
        public SqlCeCommand ssCommand=null;
        /// <summary>
        /// SQL data adapter
        /// </summary>
        public SqlCeDataAdapter ssDataAdapter=null;
        /// <summary>
        /// SQL data reader
        /// </summary>
        public SqlCeDataReader ssDataReader = null;       

        #region IDisposable Members

        /// <summary>
        /// Guards Dispose so the release steps run at most once per instance.
        /// </summary>
        private bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {                    
                    // Reader, adapter and command are released before the connection they use, and
                    // each field is nulled so later code sees them as gone.
                    if (ssDataReader != null) { ssDataReader.Close(); ssDataReader = null; }
                    if (ssDataAdapter != null) { ssDataAdapter.Dispose(); ssDataAdapter = null; }
                    if ((ssCommand != null)) { ssCommand.Dispose(); ssCommand = null; }
                    if (ssConnection != null) { ssConnection.Close(); ssConnection.Dispose(); ssConnection = null; }
                }
                
            }
            // Set even when disposing is false, so a later Dispose(true) call does nothing.
            this.disposedValue = true;
        }
        
        /// <summary>
        /// Only creates the connection from ConString; nothing opens it until OpenConnection or an
        /// adapter Fill.
        /// </summary>
        public DALBase(string ConString)
        {
            ssConnection = new SqlCeConnection(ConString);
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// dispose the class
        /// </summary>
        public void Dispose()
        {
            // GC.SuppressFinalize matters only if a subclass adds a finalizer, since none is
            // declared here.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Open connection
        /// </summary>
        public void OpenConnection()
        {
            try
            {                                
                // Opening a connection that is already open raises InvalidOperationException,
                // which the second catch rewraps, so each open must be paired with
                // CloseConnection.
                ssConnection.Open();
            }
            catch (SqlCeException oException)
            {
                // The new exception keeps the message and the original's InnerException, but not
                // the original exception object or its type.
                throw new Exception(oException.Message, oException.InnerException);
            }
            catch (InvalidOperationException ioException)
            {
                throw new Exception(ioException.Message, ioException.InnerException);
            }
        }
        /// <summary>
        /// Close Connection
        /// </summary>
        public void CloseConnection()
        {       
            
            // Disposes the command and adapter so the next InitializeCommand builds a fresh
            // command from the current ssSQL; the reader field is left untouched, and the
            // connection is only closed so it can be reopened.
            if (ssCommand != null)
            {
                ssCommand.Dispose();
                ssCommand = null;
            }
            if (ssDataAdapter != null)
            {
                ssDataAdapter.Dispose();
                ssDataAdapter = null;
            }
            ssConnection.Close();
        }
        /// <summary>
        /// Intialize the command
        /// </summary>
        public void InitializeCommand()
        {
            // Does nothing when a command already exists, so a changed ssSQL is ignored until the
            // command has been disposed and nulled by CloseConnection, a fill method or
            // ClearOutCommand; ssSQL must be set before the first call.
            if (ssCommand == null)
            {
                try
                {
                    ssCommand = new SqlCeCommand(ssSQL, ssConnection);
                    // Only a bare name, with no whitespace once trimmed, is sent as a stored
                    // procedure; any statement stays a text command, whatever its first word and
                    // wherever its line breaks fall.
                    if (ssSQL.Trim().IndexOfAny(new char[] { ' ', '\t', '\r', '\n' }) < 0)
                    {
                        ssCommand.CommandType = CommandType.StoredProcedure;
                    }
                    
                }
                catch (SqlCeException oException)
                {
                    throw new Exception(oException.Message, oException.InnerException);
                }
            }             
        }
        /// <summary>
        /// Add paramater to the command
        /// </summary>
        /// <param name="Name">Name of the paramater</param>
        /// <param name="Type">Db Type of the paramater</param>
        /// <param name="Size">Size of the paramater</param>
        /// <param name="Value">Value of the paramater</param>
        public void AddParameter(string Name,SqlDbType Type,int Size, object Value)
        {   
            try
            {
                ssCommand.Parameters.Add(Name, Type, Size).Value = Value;
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        }
        /// <summary>
        /// Add paramater to the command
        /// </summary>
        /// <param name="Name">Name of the paramater</param>
        /// <param name="Type">Db Type of the paramater</param>
        /// <param name="Value">Value of the paramater</param>
        public void AddParameter(string Name,SqlDbType Type,object Value)
        {
            try
            {
                // Creates the parameter and assigns its value in one step; InitializeCommand must
                // have run first, or ssCommand is null.
                ssCommand.Parameters.Add(Name, Type).Value = Value;
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        
        }
        /// <summary>
        /// Add a Return Parameter
        /// </summary>
        /// <param name="Name">Name of the Parameter</param>
        /// <param name="Type">Db Type of the Parameter</param>
        public void AddReturnParameter(string Name,SqlDbType Type)
        {
            try
            {
                SqlCeParameter oParameter = new SqlCeParameter(Name, Type);
                // A ReturnValue parameter is filled with the command's return value after
                // execution and is read back through GetParameterValue.
                oParameter.Direction = ParameterDirection.ReturnValue;
                ssCommand.Parameters.Add(oParameter);
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        }
        /// <summary>
        /// Add Output Paramter
        /// </summary>
        /// <param name="Name">Name of the Parameter</param>
        /// <param name="Type">Db Type of the Parameter</param>
        /// <param name="Size">Size of the Parameter</param>
        public void AddOutputParameter(string Name,SqlDbType Type,int Size)
        {
            try
            {
                // Size limits how long a value the parameter can carry back.
                SqlCeParameter oParameter = new SqlCeParameter(Name, Type,Size);
                oParameter.Direction = ParameterDirection.Output;
                oParameter.Value = "";
                ssCommand.Parameters.Add(oParameter);
            }            
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        }
        /// <summary>
        /// Get the Output Parameter
        /// </summary>
        /// <param name="Name">Name of the Parameter</param>
        /// <returns>Parameter Value</returns>
        public string GetParameterValue(string Name)
        {
            string ReturnValue=null;
            try
            {
                // Reads by name after execution; a DBNull value yields an empty string, and a null
                // Value throws NullReferenceException, which passes through unwrapped because only
                // SqlCeException is caught.
                ReturnValue = ssCommand.Parameters[Name].Value.ToString();
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            return ReturnValue;
        }
        /// <summary>
        /// Initialize DataAdapter
        /// </summary>
        public void InitializeDataAdapter()
        {
            try
            {
               // The adapter only selects, using whatever ssCommand holds at this moment, so the
               // command must be built first.
               ssDataAdapter = new SqlCeDataAdapter();
               ssDataAdapter.SelectCommand = ssCommand;      
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        }
        /// <summary>
        /// Fill a DataSet with appropriate tablename
        /// </summary>
        /// <param name="oDataSet">DataSet with DataTables</param>
        /// <param name="TableName">Table Name in the DataSet</param>
        public void FillDataSet(ref DataSet oDataSet, string TableName)
        {
            try
            {
                if (ssCommand == null)
                {
                    this.InitializeCommand();
                }
                this.InitializeDataAdapter();
                // Fill opens a closed connection for the duration of the read and returns it to
                // its previous state, so no OpenConnection call is needed; rows go into the table
                // named TableName, which is created if the DataSet lacks it.
                ssDataAdapter.Fill(oDataSet, TableName);
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            finally
            {
                // Runs even after an error, so the next query always gets a fresh command built
                // from ssSQL.
                ssCommand.Dispose();
                ssCommand = null;
                ssDataAdapter.Dispose();
                ssDataAdapter = null;
            }
        }
        /// <summary>
        /// Fill a DataSet with Data in appropriate tablename
        /// </summary>
        /// <param name="oDataSet">DataSet with Data Tables</param>
        /// <param name="TableName">Table Name in the DataSet</param>
        public void FillDataSetOP(ref DataSet oDataSet, string TableName)
        {
            // Performs the same fill as FillDataSet but keeps the command and adapter, so output
            // and return parameters can still be read with GetParameterValue; ClearOutCommand or
            // CloseConnection must follow before a new ssSQL takes effect.
            try
            {
                if (ssCommand == null)
                {
                    this.InitializeCommand();
                }
                this.InitializeDataAdapter();
                ssDataAdapter.Fill(oDataSet, TableName);
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        }
        /// <summary>
        /// Fill a DataTable 
        /// </summary>
        /// <param name="oDataTable"></param>
        public void FillDataTable(ref DataTable oDataTable)
        {
            try
            {
                // Called unconditionally, unlike in FillDataSet, which comes to the same thing
                // because InitializeCommand already skips an existing command.
                this.InitializeCommand();
                this.InitializeDataAdapter();
                ssDataAdapter.Fill(oDataTable);
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            finally
            {
                ssCommand.Dispose();
                ssCommand = null;
                ssDataAdapter.Dispose();
                ssDataAdapter = null;
            }
        }
        /// <summary>
        /// Execute a stored procedure and return the id
        /// </summary>
        /// <returns></returns>
        public long InsertAndReturnItsID()
        {
            long CurrentId = 0;
            try
            {
                // Opens explicitly because ExecuteScalar, unlike an adapter fill, needs an open
                // connection; the finally closes it and drops the command.
                this.OpenConnection();
                this.InitializeCommand();
                // ExecuteScalar returns the first column of the first row. With no rows it returns
                // null and Convert.ToInt64 gives 0, a DBNull in that cell throws, and a query
                // yielding 42 returns 42L.
                CurrentId = Convert.ToInt64(ssCommand.ExecuteScalar());
            }
            catch (Exception oException)
            {
                // Catches every exception, so non-database errors such as InvalidCastException are
                // also rewrapped as plain Exception.
                throw new Exception(oException.Message, oException.InnerException);
            }
            finally
            {
                this.CloseConnection();
            }
            return CurrentId;
        }

        /// <summary>
        /// Follows the same steps as InsertAndReturnItsID: open, build the command if missing, take
        /// the scalar as a long, then close.
        /// </summary>
        public long GiveData()
        {
            long CurrentId = 0;
            try
            {
                this.OpenConnection();
                this.InitializeCommand();
                CurrentId = Convert.ToInt64(ssCommand.ExecuteScalar());
            }
            catch (Exception oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            finally
            {
                this.CloseConnection();
            }
            return CurrentId;
        }


        /// <summary>
        /// Execute Nonquery
        /// </summary>
        /// <returns></returns>
        public long ExecuteStoredProcedure()
        {
            long CurrentId = 0;
            try
            {
                // Opens the connection without closing it and without calling InitializeCommand,
                // so the command must already exist and the caller closes afterwards, which also
                // leaves output parameters readable in between.
                this.OpenConnection();
                // ExecuteNonQuery returns the affected row count, so an UPDATE touching three rows
                // yields 3; CurrentId holds a count here, not an id.
                CurrentId = Convert.ToInt64(ssCommand.ExecuteNonQuery());
            }
            catch (Exception oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            return CurrentId;
        }
        /// <summary>
        /// Execute a stored procedure and return the Total no of Records
        /// </summary>
        /// <returns></returns>
        public long ExecuteStoredProcedureOP()
        {
            long CurrentId = 0;
            try
            {
                // Identical to ExecuteStoredProcedure: the result is the affected row count and
                // the connection stays open.
                this.OpenConnection();
                CurrentId = Convert.ToInt64(ssCommand.ExecuteNonQuery());
            }
            catch (Exception oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            return CurrentId;
        }
        /// <summary>
        /// Execute a Select Statement
        /// </summary>
        /// <returns></returns>
        public long ExecuteReader()
        {
            long CurrentId = 0;
            try
            {
                // Does not open the connection, so the caller must already have called
                // OpenConnection; reading from a closed connection fails.
                this.InitializeCommand(); 
                ssDataReader = ssCommand.ExecuteReader();
                // Only the first column of the first row is read: 7 in that cell returns 7, and an
                // empty result returns 0.
                if (ssDataReader.HasRows)
                {
                    ssDataReader.Read();
                    CurrentId = Convert.ToInt64(ssDataReader.GetValue(0));
                }
                else
                {
                    CurrentId = 0;
                }
            }
            catch (Exception oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
            finally
            {
                // Closes the reader, then the connection, and drops the command.
                if (ssDataReader != null) { ssDataReader.Close(); ssDataReader = null; }
                this.CloseConnection();
            }
            return CurrentId;
        }

        /// <summary>
        /// Does the same as FillDataSetOP, keeping the command and adapter alive; pair it with
        /// ClearOutCommand.
        /// </summary>
        public void PrepareDataSet(ref DataSet oDataSet, string TableName)
        {
            try
            {
                if (ssCommand == null)
                {
                    this.InitializeCommand();
                }
                this.InitializeDataAdapter();
                ssDataAdapter.Fill(oDataSet, TableName);
            }
            catch (SqlCeException oException)
            {
                throw new Exception(oException.Message, oException.InnerException);
            }
        }
        public void ClearOutCommand()
        {
            // Requires both the command and the adapter to exist, as after PrepareDataSet or
            // FillDataSetOP; otherwise these calls throw NullReferenceException.
            ssCommand.Dispose();
            ssCommand = null;
            ssDataAdapter.Dispose();
            ssDataAdapter = null;
        }
    }
}

/*
 * Tests DALBase against a device database opened through the "\Storage Card\rhm.sdf" data source.
 * The tests cover inserting with typed parameters, filling data sets and tables, reading single
 * values, carrying output and return parameters back, choosing the command type from the SQL text,
 * and turning engine errors into plain Exception. All but the command-type theory hold a Device
 * open for the test's span and seed rows through Insert. Each use of DALBase goes in the same
 * order: set ssSQL, call InitializeCommand before adding any parameters, add them, then run the
 * call.
 */
using System;
using System.Data;
using DalviLin.Database;
using Xunit;

namespace RenbeBex.Tests
{
    /// <summary>DALBase on a device database laid from rhm.sql.</summary>
    public class DALBaseTests
    {
        /// <summary>
        /// The leading backslash makes the connection open Storage Card/rhm.sdf below the working
        /// folder; the last test swaps in none.sdf to reach the missing-file error.
        /// </summary>
        private const string Storage = "Data Source=\\Storage Card\\rhm.sdf";

        /// <summary>
        /// The id goes in as a string for an Int parameter, so the insert relies on "7" being
        /// converted to an integer; the connection is closed afterwards so the next call starts
        /// from a closed one.
        /// </summary>
        private static void Insert(DALBase dal, int id, string name)
        {
            dal.ssSQL = "insert into pdb_beneficiaries(beneficiary_id,beneficiary_name) values(@id,@name)";
            dal.InitializeCommand();
            dal.AddParameter("@id", SqlDbType.Int, id.ToString());
            dal.AddParameter("@name", SqlDbType.NVarChar, 100, name);
            // One insert must report exactly one row affected.
            Assert.Equal(1, dal.ExecuteStoredProcedure());
            dal.CloseConnection();
        }

        [Fact]
        public void InsertsWithParametersAndFillsBack()
        {
            using (Device device = new Device(false))
            using (DALBase dal = new DALBase(Storage))
            {
                Insert(dal, 7, "Asha Verma");
                Insert(dal, 8, "Kiran Rao");

                DataSet set = new DataSet();
                dal.ssSQL = "select beneficiary_id, beneficiary_name from pdb_beneficiaries order by beneficiary_id";
                dal.FillDataSet(ref set, "b");
                // Integer columns come back as Int64, so the id compares as 7L, not 7; the order
                // by clause keeps id 7 (Asha Verma) in the first row.
                Assert.Equal(new object[] { 7L, "Asha Verma" }, set.Tables["b"].Rows[0].ItemArray);
                // FillDataSet, run without InitializeCommand, is expected to leave no command
                // behind.
                Assert.Null(dal.ssCommand);

                DataTable table = new DataTable();
                dal.ssSQL = "SELECT beneficiary_name FROM pdb_beneficiaries WHERE beneficiary_id = @id";
                dal.InitializeCommand();
                // Here the id goes in as an int rather than a string; both forms must bind.
                dal.AddParameter("@id", SqlDbType.Int, 8);
                dal.FillDataTable(ref table);
                Assert.Equal("Kiran Rao", table.Rows[0][0]);

                DataSet prepared = new DataSet();
                dal.ssSQL = "select count(*) from pdb_beneficiaries";
                // Unlike FillDataSet, PrepareDataSet keeps its command until ClearOutCommand drops
                // it; the count is 2 from the two inserts above.
                dal.PrepareDataSet(ref prepared, "n");
                Assert.NotNull(dal.ssCommand);
                dal.ClearOutCommand();
                Assert.Equal(2L, prepared.Tables["n"].Rows[0][0]);
                Assert.Null(dal.ssCommand);
            }
        }

        [Fact]
        public void ReadsOneValueOrZero()
        {
            using (Device device = new Device(false))
            using (DALBase dal = new DALBase(Storage))
            {
                Insert(dal, 42, "Asha Verma");
                dal.ssSQL = "SELECT beneficiary_id FROM pdb_beneficiaries";
                // With the single row 42, InsertAndReturnItsID gives that value as an int;
                // GiveData on a query with no row gives 0 rather than failing.
                Assert.Equal(42, dal.InsertAndReturnItsID());
                dal.ssSQL = "SELECT beneficiary_id FROM pdb_beneficiaries WHERE beneficiary_id = 1";
                Assert.Equal(0, dal.GiveData());

                dal.ssSQL = "SELECT max(beneficiary_id) FROM pdb_beneficiaries";
                // The connection is opened explicitly before each ExecuteReader, which gives
                // max(beneficiary_id) = 42, then 0 for the empty result.
                dal.OpenConnection();
                Assert.Equal(42, dal.ExecuteReader());
                dal.ssSQL = "SELECT beneficiary_id FROM pdb_beneficiaries WHERE beneficiary_id = 1";
                dal.OpenConnection();
                Assert.Equal(0, dal.ExecuteReader());
            }
        }

        [Fact]
        public void CarriesOutputAndReturnParameters()
        {
            using (Device device = new Device(false))
            using (DALBase dal = new DALBase(Storage))
            {
                Insert(dal, 5, "Asha Verma");

                // The column is aliased to name so the output parameter @name, with its '@'
                // dropped, is read from the first row; @rows takes the one row filled. Both
                // compare as strings, so GetParameterValue is expected to give text.
                dal.ssSQL = "SELECT beneficiary_name AS name FROM pdb_beneficiaries WHERE beneficiary_id = @id";
                dal.InitializeCommand();
                dal.AddParameter("@id", SqlDbType.Int, 5);
                dal.AddOutputParameter("@name", SqlDbType.NVarChar, 100);
                dal.AddReturnParameter("@rows", SqlDbType.Int);
                DataSet set = new DataSet();
                dal.FillDataSetOP(ref set, "b");
                Assert.Equal("Asha Verma", dal.GetParameterValue("@name"));
                Assert.Equal("1", dal.GetParameterValue("@rows"));
                dal.ClearOutCommand();

                // The UPDATE changes the single row, so 1 row is affected; the trailing SELECT
                // supplies the first row from which @total is read, also 1.
                dal.ssSQL = "UPDATE pdb_beneficiaries SET beneficiary_name = @new; SELECT count(*) AS total FROM pdb_beneficiaries";
                dal.InitializeCommand();
                dal.AddParameter("@new", SqlDbType.NVarChar, "Asha V.");
                dal.AddOutputParameter("@total", SqlDbType.Int, 4);
                dal.AddReturnParameter("@affected", SqlDbType.Int);
                Assert.Equal(1, dal.ExecuteStoredProcedureOP());
                Assert.Equal("1", dal.GetParameterValue("@total"));
                Assert.Equal("1", dal.GetParameterValue("@affected"));
                dal.CloseConnection();
                // Checks the stored name after the connection is closed, so the update must have
                // reached the file and not only the parameters.
                Assert.Equal("Asha V.", device.Sql("Storage Card/rhm.sdf", "select beneficiary_name from pdb_beneficiaries"));
            }
        }

        /// <summary>
        /// StoredProcedure is expected only for the bare name usp_sync; SQL with a leading space, a
        /// newline after the verb, or a create statement stays Text.
        /// </summary>
        [Theory]
        [InlineData("select * from T", CommandType.Text)]
        [InlineData("Insert into T values(1)", CommandType.Text)]
        [InlineData("UPDATE T set a = 1", CommandType.Text)]
        [InlineData("delete from T", CommandType.Text)]
        [InlineData(" SELECT * from T", CommandType.Text)]
        [InlineData("SELECT\n* from T", CommandType.Text)]
        [InlineData("create table T(a int)", CommandType.Text)]
        [InlineData("usp_sync", CommandType.StoredProcedure)]
        public void TakesOnlyABareNameForAStoredProcedure(string sql, CommandType expected)
        {
            using (DALBase dal = new DALBase(Storage))
            {
                dal.ssSQL = sql;
                dal.InitializeCommand();
                Assert.Equal(expected, dal.ssCommand.CommandType);
            }
        }

        [Fact]
        public void RewrapsEngineErrorsAndDisposes()
        {
            using (Device device = new Device(false))
            {
                DALBase dal = new DALBase(Storage);
                dal.ssSQL = "SELECT beneficiary_id FROM no_such_table";
                // An engine error must come out as exactly System.Exception, not a subtype, while
                // keeping the engine's message that names the table.
                Exception error = Assert.ThrowsAny<Exception>(() => dal.GiveData());
                Assert.Equal(typeof(Exception), error.GetType());
                Assert.Contains("no_such_table", error.Message);

                DataSet set = new DataSet();
                Exception fill = Assert.ThrowsAny<Exception>(() => dal.FillDataSet(ref set, "x"));
                Assert.Equal(typeof(Exception), fill.GetType());
                // A failed fill must still drop its command.
                Assert.Null(dal.ssCommand);

                // A stored-procedure command is refused when it runs, and ExecuteStoredProcedure
                // must rewrap that as plain Exception too.
                dal.ssSQL = "usp_missing";
                dal.InitializeCommand();
                Assert.Equal(typeof(Exception), Assert.ThrowsAny<Exception>(() => dal.ExecuteStoredProcedure()).GetType());

                // Dispose clears both command and connection, and a second Dispose must not throw.
                dal.Dispose();
                Assert.Null(dal.ssCommand);
                Assert.Null(dal.ssConnection);
                dal.Dispose();

                // Opening a database file that does not exist gives plain Exception carrying the
                // "cannot be found" text.
                DALBase missing = new DALBase("Data Source=\\Storage Card\\none.sdf");
                Exception open = Assert.ThrowsAny<Exception>(() => missing.OpenConnection());
                Assert.Equal(typeof(Exception), open.GetType());
                Assert.Contains("cannot be found", open.Message);
            }
        }
    }
}

// Stand-in for the Jet OLE DB provider (System.Data.OleDb), which runs only on Windows: the calls
// Service1 makes, handed on to Mono.Data.Sqlite over the SQLite file that stands in for Nwind.mdb.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb {
    // The OLE DB type Service1 names, as the DbType that Sqlite parameters take.
    public static class OleDbType {
        public const DbType VarChar = DbType.String;
    }

    public class OleDbException : DbException {
        public OleDbException(Exception inner) : base(inner.Message, inner) { }
    }

    public class OleDbConnection {
        internal readonly SqliteConnection Sqlite;

        public OleDbConnection(string connectionString) {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            string file = ((string)builder["Data Source"]).Trim().Replace("|DataDirectory|", AppDomain.CurrentDomain.GetData("DataDirectory") + "/");
            Sqlite = new SqliteConnection("Data Source=" + file + ";Read Only=True;FailIfMissing=True");
        }

        public void Open() {
            try {
                Sqlite.Open();
            }
            catch (Exception e) {
                throw new OleDbException(e);
            }
        }

        public void Close() {
            Sqlite.Close();
        }
    }

    public class OleDbCommand {
        internal readonly SqliteCommand Sqlite;

        public OleDbCommand(string commandText, OleDbConnection connection) {
            Sqlite = new SqliteCommand(commandText, connection.Sqlite);
        }

        public SqliteParameterCollection Parameters {
            get { return Sqlite.Parameters; }
        }
    }

    public class OleDbDataAdapter {
        public OleDbCommand SelectCommand { get; set; }

        public OleDbDataAdapter() { }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public int Fill(DataSet dataSet) {
            return new SqliteDataAdapter(SelectCommand.Sqlite).Fill(dataSet);
        }
    }
}

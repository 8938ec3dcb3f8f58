/*
 * Implements the contract by querying a Customers table through OLE DB. One operation returns
 * every row, and the other returns only rows whose CustomerID equals the caller's value. Each call
 * opens its own connection, fills a new DataSet and returns that set's first table. The connection
 * is closed in finally, even when the query fails.
 */
using System.Data;
using System.Data.OleDb;

namespace WcfServiceApplication {
    public class Service1 : WcfServiceApplication.IService1 {
        
        public DataTable GetSimpleData() {
            OleDbConnection Connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= |DataDirectory|Nwind.mdb");
            
            DataTable Result = new DataTable();
            
            try {
                Connection.Open();
                DataSet dataSet = new DataSet();
                OleDbDataAdapter Adapter = new OleDbDataAdapter("Select * from Customers", Connection);
                Adapter.Fill(dataSet);

                Result =  dataSet.Tables[0];
            }
            catch (OleDbException) {
                // Rethrowing with a bare throw keeps the original stack trace, so database errors
                // reach the caller after finally has run.
                throw;
            }
            finally {
                Connection.Close();
            }
    
            return Result;
        }
    
        public DataTable GetAdditionalData(string value) {
            OleDbConnection Connection = new OleDbConnection(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source= |DataDirectory|Nwind.mdb");
            
            DataTable Result = new DataTable();
            
            try {
                Connection.Open();
                DataSet dataSet = new DataSet();
                OleDbDataAdapter Adapter = new OleDbDataAdapter();
                OleDbCommand Command = new OleDbCommand("SELECT * FROM Customers WHERE CustomerID = ?", Connection);
                // OLE DB binds parameters by position rather than by name, so this value fills the
                // single question mark.
                Command.Parameters.Add("@CustomerID", OleDbType.VarChar, 15).Value = value;
                Adapter.SelectCommand = Command;
                Adapter.Fill(dataSet);

                Result = dataSet.Tables[0];
            }
            catch (OleDbException) {
                throw;
            }
            finally {
                Connection.Close();
            }

            return Result;
        }
    }
}

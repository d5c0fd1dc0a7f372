// Replacement for System.Data.OleDb.OleDbConnectionStringBuilder, whose Mono implementation throws
// NotImplementedException. Compiled into the library, it takes the place of the framework's class
// there: plain connection-string parsing with DataSource as the "Data Source" key.
using System.Data.Common;

namespace System.Data.OleDb
{
    public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get { object value; return TryGetValue("Data Source", out value) ? (string)value : ""; }
            set { this["Data Source"] = value; }
        }
    }
}

// Stand-in for SqlCeEngine of SQL Server Compact (System.Data.SqlServerCe.dll), which no registry
// serves for net48 here. A plain stand-in: Shrink throws, as the engine would, when the connection
// string's Data Source file does not exist, and otherwise leaves the file as it is.
using System.Data.Common;
using System.IO;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        private readonly string connectionString;

        public SqlCeEngine(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Shrink()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object dataSource;
            if (!builder.TryGetValue("Data Source", out dataSource) || !File.Exists(dataSource as string))
                throw new FileNotFoundException("The database file cannot be found. Check the path to the database.", dataSource as string);
        }

        // Holds no file or connection between calls, so there is nothing to release.
        public void Dispose()
        {
        }
    }
}

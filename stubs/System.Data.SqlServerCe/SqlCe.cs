// Stand-in for SQL Server Compact (System.Data.SqlServerCe.dll), with the members Depth & Sales binds by
// reflection. The database file is a DataSet written with its schema (DataSet.WriteXml, WriteSchema); a
// command "SELECT * FROM [table] WHERE condition" gives the table's rows that DataTable.Select picks.
using System.Data.Common;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        private readonly string path;

        internal DataSet Database { get; private set; }

        public SqlCeConnection(string connectionString)
        {
            path = (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }

        public void Open()
        {
            DataSet database = new DataSet();
            database.ReadXml(path, XmlReadMode.ReadSchema);
            Database = database;
        }

        public void Close()
        {
            Database = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class SqlCeCommand : IDisposable
    {
        internal string CommandText { get; }
        internal SqlCeConnection Connection { get; }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeDataAdapter : IDisposable
    {
        private static readonly Regex Select = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[?(\w+)\]?(?:\s+WHERE\s+(.+))?$", RegexOptions.IgnoreCase);

        private readonly SqlCeCommand command;

        public SqlCeDataAdapter(SqlCeCommand command)
        {
            this.command = command;
        }

        /// <summary>Adds the selected rows, and the source table's columns, to the table; returns the row count.</summary>
        public int Fill(DataTable dataTable)
        {
            Match query = Select.Match(command.CommandText);
            if (!query.Success)
                throw new NotSupportedException(command.CommandText);
            DataTable source = command.Connection.Database.Tables[query.Groups[1].Value];
            dataTable.Merge(source.Clone());
            DataRow[] rows = source.Select(query.Groups[2].Value);
            foreach (DataRow row in rows)
                dataTable.ImportRow(row);
            return rows.Length;
        }

        public void Dispose()
        {
        }
    }
}

// Stand-in for SQL Server's client: hands the command text on unchanged to this machine's MariaDB through MySqlConnector.
namespace System.Data.SqlClient
{
    using System.Data.Common;
    using MySqlConnector;

    public class SqlConnection
    {
        public string ConnectionString { get; set; }
    }

    public class SqlCommand
    {
        public SqlCommand(string commandText, SqlConnection connection)
        {
            this.CommandText = commandText;
            this.Connection = connection;
        }

        public string CommandText { get; private set; }

        public SqlConnection Connection { get; private set; }
    }

    public class SqlDataAdapter
    {
        private readonly SqlCommand selectCommand;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            // This stub reads only Data Source and Initial Catalog from the SQL Server connection
            // string. Every other key has no effect, unlike SqlClient, where keys such as
            // Integrated Security choose the login.
            DbConnectionStringBuilder given = new DbConnectionStringBuilder { ConnectionString = this.selectCommand.Connection.ConnectionString };
            string source = (string)given["Data Source"];
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
            {
                // "." is this machine: MariaDB's socket.
                Server = source == "." ? "/run/mysqld/mysqld.sock" : source,
                Database = (string)given["Initial Catalog"],
                // Integrated Security: the OS user, through MariaDB's unix_socket login.
                UserID = Environment.UserName
            };
            using (MySqlConnection connection = new MySqlConnection(builder.ConnectionString))
            {
                return new MySqlDataAdapter(this.selectCommand.CommandText, connection).Fill(dataTable);
            }
        }
    }
}

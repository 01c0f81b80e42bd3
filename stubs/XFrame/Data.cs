// Stand-in for the XFrame application framework (the maker's library): the logger, the menu entry and the SQL Server helper.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace XFrame.Data
{
    /// <summary>Writes one line per call to logs/&lt;yyyyMMdd&gt;.log under the application folder.</summary>
    public class JLogger
    {
        private static readonly object FileLock = new object();
        private static readonly JLogger CurrentLogger = new JLogger("App");
        private readonly string _name;

        public JLogger(string name)
        {
            _name = name;
        }

        public JLogger(Type type) : this(type.FullName)
        {
        }

        public static JLogger Current
        {
            get { return CurrentLogger; }
        }

        public void Error(string message)
        {
            Write("ERROR", message, null);
        }

        public void Error(Exception ex)
        {
            Write("ERROR", ex.Message, ex);
        }

        public void Error(string message, Exception ex)
        {
            Write("ERROR", message, ex);
        }

        public void Error(string title, string message, Exception ex)
        {
            Write("ERROR", title + ": " + message, ex);
        }

        public void Debug(string message)
        {
            Write("DEBUG", message, null);
        }

        public void Info(string message)
        {
            Write("INFO", message, null);
        }

        public void Info(string title, string message)
        {
            Write("INFO", title + ": " + message, null);
        }

        private void Write(string level, string message, Exception ex)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " [" + _name + "] " + message;
            if (ex != null)
            {
                line += Environment.NewLine + ex;
            }
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");
            string file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd") + ".log");
            lock (FileLock)
            {
                try
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(file, line + Environment.NewLine, new UTF8Encoding(false));
                }
                catch (IOException)
                {
                    // A log line that cannot be written must not break the caller.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }

    /// <summary>One entry of the menu file: caption, top-level group, form class name and the parameter the form gets.</summary>
    public class SysMenu
    {
        public string Text { get; set; }
        public string Group { get; set; }
        public string FormName { get; set; }
        public string Parameter { get; set; }
    }
}

namespace XFrame.DB
{
    /// <summary>All five spellings the code uses mean SQL Server.</summary>
    public enum DbProvider
    {
        SqlServer,
        MSSQL,
        MsSql,
        Mssql,
        MsSqlIntegrated
    }

    /// <summary>SQL Server access through the framework's SqlClient (every provider value means SQL Server);
    /// one connection per helper, opened on demand and kept open until Close.</summary>
    public class DBHelper
    {
        private readonly string _connectionString;
        private SqlConnection _connection;

        public DBHelper(DbProvider provider, string connectionString)
        {
            _connectionString = connectionString;
        }

        public DbConnection Connection
        {
            get
            {
                if (_connection == null)
                {
                    _connection = new SqlConnection(_connectionString);
                }
                return _connection;
            }
        }

        public void Open()
        {
            if (Connection.State != ConnectionState.Open)
            {
                Connection.Open();
            }
        }

        public void Close()
        {
            if (_connection != null)
            {
                _connection.Close();
            }
        }

        public bool TestConnect()
        {
            try
            {
                Open();
                return true;
            }
            catch (Exception ex) when (ex is SqlException || ex is InvalidOperationException || ex is ArgumentException)
            {
                return false;
            }
        }

        public DataTable ExecuteDataTable(string sql)
        {
            Open();
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(CreateCommand(sql)))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public object ExecuteScalar(string sql)
        {
            Open();
            using (SqlCommand command = CreateCommand(sql))
            {
                return command.ExecuteScalar();
            }
        }

        public int Execute(string sql)
        {
            Open();
            using (SqlCommand command = CreateCommand(sql))
            {
                return command.ExecuteNonQuery();
            }
        }

        private SqlCommand CreateCommand(string sql)
        {
            return new SqlCommand(sql, (SqlConnection)Connection);
        }
    }
}

// Stand-in for the maker's ERP SOA and data-centre servers: answers each action from the PostgreSQL database of stubs/erp/*.sql.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using Npgsql;
using Xparts.QPYun.Contract.Data;

namespace ErpStandIn
{
    public static partial class ErpServer
    {
        private static readonly string ConnectionString = ConfigurationManager.AppSettings["ErpStandIn.ConnectionString"]
            ?? "Host=127.0.0.1;Port=5432;Database=erp_standin;Username=postgres;Password=postgres";

        // Action name -> handler (request, rent id of the caller): each handler in ErpServer.<Area>.cs is marked
        // with [Action("...")].
        private static readonly Dictionary<string, Func<RequestPacket, int, ResponsePacket>> Actions =
            typeof(ErpServer).GetMethods(BindingFlags.NonPublic | BindingFlags.Static)
                .SelectMany(m => m.GetCustomAttributes<ActionAttribute>().Select(a => new { a.Name, Method = m }))
                .ToDictionary(x => x.Name, x => (Func<RequestPacket, int, ResponsePacket>)Delegate.CreateDelegate(
                    typeof(Func<RequestPacket, int, ResponsePacket>), x.Method));

        [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
        private sealed class ActionAttribute : Attribute
        {
            public ActionAttribute(string name)
            {
                Name = name;
            }

            public string Name { get; private set; }
        }

        public static ResponsePacket Entrance(RequestPacket request, int rentId, string url)
        {
            Func<RequestPacket, int, ResponsePacket> handler;
            if (!Actions.TryGetValue(request.Action ?? "", out handler))
            {
                return new ResponsePacket(0, "未知操作: " + request.Action);
            }
            try
            {
                return handler(request, rentId);
            }
            catch (DbException ex)
            {
                return new ResponsePacket(-1, ex.Message);
            }
        }

        // Runs a query; args are bound to @p0, @p1, ... in order.
        private static DataTable Query(string sql, params object[] args)
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            using (var cmd = Command(sql, conn, args))
            using (var adapter = new NpgsqlDataAdapter(cmd))
            {
                var table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        // Runs one page of a query (Pager.PageIndex starts at 1).
        private static DataTable QueryPage(string sql, Pager pager, params object[] args)
        {
            int size = pager == null || pager.PageSize <= 0 ? 20 : pager.PageSize;
            int index = pager == null || pager.PageIndex <= 0 ? 1 : pager.PageIndex;
            var all = new List<object>(args) { size, (index - 1) * size };
            return Query(sql + " LIMIT @p" + args.Length + " OFFSET @p" + (args.Length + 1), all.ToArray());
        }

        // Runs an update; returns the number of rows changed.
        private static int Execute(string sql, params object[] args)
        {
            using (var conn = new NpgsqlConnection(ConnectionString))
            using (var cmd = Command(sql, conn, args))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private static NpgsqlCommand Command(string sql, NpgsqlConnection conn, object[] args)
        {
            var cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static string Str(RequestPacket request, string key)
        {
            var p = request.GetParameter(key);
            return p == null || p.Value == null ? "" : p.Value.ToString();
        }

        private static int Int(RequestPacket request, string key)
        {
            int value;
            int.TryParse(Str(request, key).Trim(), out value);
            return value;
        }

        // State 1 with one result item.
        private static ResponsePacket Ok(string name, object value)
        {
            var response = new ResponsePacket(1, "操作成功");
            response.SetResultItem(name, value);
            return response;
        }

        // State 1 with each column of the first row as a result item; State 0 with the message when there is no row.
        private static ResponsePacket RowItems(DataTable table, string notFound)
        {
            if (table.Rows.Count == 0)
            {
                return new ResponsePacket(0, notFound);
            }
            var response = new ResponsePacket(1, "操作成功");
            foreach (DataColumn column in table.Columns)
            {
                response.SetResultItem(column.ColumnName, table.Rows[0][column]);
            }
            return response;
        }
    }
}

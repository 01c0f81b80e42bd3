using System;
using System.Configuration;
using Npgsql;

namespace BarCode.Tests
{
    /// <summary>
    /// The signed-in state the program keeps in its settings, the token start, and a look into the ERP stand-in's
    /// database.
    /// </summary>
    public static class Session
    {
        /// <summary>admin's sign-in token (rent 1) in the stand-in's data.</summary>
        public const string Token = "a3f1c9e27b5d4e80a6c2f9d1b7e3c5a8";

        /// <summary>The main window of admin's token start on a chain (plain or encrypted id), shown.</summary>
        public static PrintMenu Start(string chainId = "101")
        {
            PrintMenu main = (PrintMenu)Program.CreateMainForm(new[] { Token, chainId });
            main.Show();
            return main;
        }

        /// <summary>Signs in as admin of rent 1, chain 101 (as FrmLogin leaves it).</summary>
        public static void SignIn(int rentId = 1, int chainId = 101, int userId = 1, string code = "admin")
        {
            AppUtil.SaveConfig("BarCode.SOA.URL", "http://127.0.0.1/erp/" + rentId + "/Hosting/SOADataGeter.svc");
            AppUtil.LocalToken = Token;
            AppUtil.CurrentRentId = rentId;
            AppUtil.CurrentChainId = chainId;
            AppUtil.CurrentUserId = userId;
            AppUtil.CurrentUserCode = code;
        }

        /// <summary>Runs a query on the stand-in's database and returns the first value.</summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = new NpgsqlConnection(ConfigurationManager.AppSettings["ErpStandIn.ConnectionString"]))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("p" + i, args[i]);
                }
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Runs a query on the stand-in's database and returns the first value as a number.</summary>
        public static long Number(string sql, params object[] args)
        {
            return Convert.ToInt64(Scalar(sql, args));
        }
    }
}

/*
 * Describes one SQL Server connection setting tied to a rent and a chain.
 * AppUtil.EnsuretheDBSetting1 saves a list of these as XML and picks the entry whose RentId and
 * ChainId equal the current session values. The XmlRootName attribute names its root element
 * SQLServerDBSetting. Each property is a plain wrapper over a backing field. The string fields
 * start empty, the ids start at 0, and the provider starts as MSSQL.
 */
namespace BarCode.Entity
{
    using System;
    using XFrame.DB;
    using XFrame.Util;
    using XFrame.Win;

    /// <summary>
    /// 需要重新扩展：完整的SQLServer DB链接---包含集团+厂商+链---------此类废弃
    /// </summary>
    [Serializable]
    [XmlRootName("SQLServerDBSetting")]
    public class MsSQLDBSetting1 : IDBSetting
    {
        /// <summary>
        /// 描述
        /// </summary>
        private string _title = string.Empty;

        /// <summary>
        /// 描述
        /// </summary>
        [DisplayName("描述")]
        public string Title
        {
            get { return this._title; }
            // There is no null check, so a caller or deserializer can store null despite the
            // empty-string default.
            set { this._title = value; }
        }

        /// <summary>
        /// 数据库提供程序
        /// </summary>
        private XFrame.DB.DbProvider _provider = XFrame.DB.DbProvider.MSSQL;

        /// <summary>
        /// 数据库提供程序:MSSQL
        /// </summary>
        [DisplayName("数据库提供程序")]
        public XFrame.DB.DbProvider Provider
        {
            // Defaults to DbProvider.MSSQL when it is never assigned.
            get { return this._provider; }
            set { this._provider = value; }
        }

        /// <summary>
        /// 服务器名或IP
        /// </summary>
        private string _server = string.Empty;
        /// <summary>
        /// 服务器名或IP
        /// </summary>
        [DisplayName("服务器名或IP")]
        public string Server
        {
            get { return this._server; }
            set { this._server = value; }
        }

        /// <summary>
        /// 数据库名
        /// </summary>
        private string _database = string.Empty;
        /// <summary>
        /// 数据库名
        /// </summary>
        [DisplayName("数据库名")]
        public string Database
        {
            get { return this._database; }
            set { this._database = value; }
        }

        /// <summary>
        /// 登录名
        /// </summary>
        private string _userName = string.Empty;
        /// <summary>
        /// 登录名
        /// </summary>
        [DisplayName("账号")]
        public string UserName
        {
            get { return this._userName; }
            set { this._userName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        private string _passwrod = string.Empty;
        /// <summary>
        /// 密码
        /// </summary>
        [DisplayName("密码")]
        public string Passwrod
        {
            get { return this._passwrod; }
            set { this._passwrod = value; }
        }

        /// <summary>
        /// Together with ChainId, this forms the key that AppUtil compares with the current rent
        /// and chain; it defaults to 0.
        /// </summary>
        private int _rentId;
        /// <summary>
        /// 集团Id
        /// </summary>
        [DisplayName("集团Id")]
        public int RentId
        {
            get { return this._rentId; }
            set { this._rentId = value; }
        }

        /// <summary>
        /// A value of 0 matches only when the current chain read from configuration is also 0.
        /// </summary>
        private int _chainId;
        /// <summary>
        /// 链Id
        /// </summary>
        [DisplayName("链Id")]
        public int ChainId
        {
            get { return this._chainId; }
            set { this._chainId = value; }
        }

        public override string ToString()
        {
            // Joins the six IDBSetting fields into one line and leaves out RentId and ChainId.
            var txt = string.Format(
                          "Title: {0} Provider: {1} Server: {2} Database: {3} UserName: {4} Passwrod:{5}",
                          this.Title,
                          this.Provider,
                          this.Server,
                          this.Database,
                          this.UserName,
                          this.Passwrod);
            return txt;
        }
    }
}

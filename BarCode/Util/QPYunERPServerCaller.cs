/*
 * Forwards request packets to a remote service whose shard ID and URL are fixed when the instance
 * is constructed. Entrance builds a new ECommerceServiceCaller for each request, configures it
 * from those two values and returns whatever that caller returns. The endpoint configuration name
 * depends on the URL: containing "https" in any letter case selects END_POINT_NAME_HTTPS, and any
 * other URL selects END_POINT_NAME.
 */
using System;
using System.Linq;
using Xparts.QPYun.Contract.Data;
using System.Xml.Serialization;
using Xparts.VCS_SAAS.Common;
using System.Security.Cryptography;
using XFrame.Data;
using XFrame.Configure;
using QPYun.Service.Utils;
using XFrame.Util;
using Xparts.QPYun.Contract.Business;

namespace BarCode.Util
{
    /// <summary>
    /// 用于调用ERP SOA服务
    /// 
    /// 注意：该对象并非线程安全对象
    /// </summary>
    public class QPYunERPServerCaller
    {
        public const string END_POINT_NAME = "SOADataGeter";
        private readonly string END_POINT_NAME_HTTPS = "LorsaNexSOADataGeter";
        private XFrame.Data.JLogger _logger;
        public XFrame.Data.JLogger Logger
        {
            get
            {
                // Created on first access and then reused for the life of this instance.
                return _logger ?? (_logger = new XFrame.Data.JLogger(typeof(QPYunERPServerCaller)));
            }
        }

        private int _targetSID = -1;
        private string _targetUrl = "";

        internal QPYunERPServerCaller(int shardId, string url)
        {
            _targetSID = shardId;
            _targetUrl = url;
        }

        public ResponsePacket Entrance(RequestPacket request)
        {
            ECommerceServiceCaller caller = new ECommerceServiceCaller()
            {
                EndPointName = _targetUrl.ToLower().Contains("https") ? END_POINT_NAME_HTTPS : END_POINT_NAME,
                RentId = _targetSID,
                ServiceUrl = _targetUrl
            };
            return caller.Entrance(request);
        }
    }
}

// Stand-in for the maker's service-caller library (QPYun.Service.Utils): the transport to the SOA
// services. Here it hands each packet to the in-process ERP / data-centre stand-in (ErpStandIn.ErpServer).
using Xparts.QPYun.Contract.Data;

namespace QPYun.Service.Utils
{
    public class ECommerceServiceCaller
    {
        public string EndPointName { get; set; }
        public int RentId { get; set; }
        public string ServiceUrl { get; set; }

        public ResponsePacket Entrance(RequestPacket request)
        {
            return ErpStandIn.ErpServer.Entrance(request, RentId, ServiceUrl);
        }
    }

    public class EPCServiceCaller
    {
        public string EndPointName { get; set; }
        public string ServiceUrl { get; set; }

        public ResponsePacket Entrance(RequestPacket request)
        {
            return ErpStandIn.ErpServer.Entrance(request, 0, ServiceUrl);
        }
    }
}

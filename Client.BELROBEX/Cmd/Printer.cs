using Newtonsoft.Json;

namespace Client.BELROBEX.Cmd
{
    /// <summary>
    /// 远程打印主机：打印收到的打印数据
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// 打印一条远程打印消息：datas 为 BillPrinterData 的 JSON（RentId、ChainId、UserId、RdlcId、XmlDatas、ZenberexId…），
        /// 由 BillPrinter.Print 不弹框打印。printerName、copies 留空/0 时按消息本身打印（打印张数取自数据行）
        /// </summary>
        public void ClientInfo(string datas, string printerName, int copies)
        {
            BillPrinterData data = JsonConvert.DeserializeObject<BillPrinterData>(datas);
            BillPrinter.Print(data);
        }
    }
}

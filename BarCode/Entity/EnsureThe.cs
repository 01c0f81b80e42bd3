using System.Collections.Generic;

namespace BarCode.Entity
{
    /// <summary>
    /// 打印头
    /// </summary>
    public class EnsureThe
    {
        public int XTLSH { get; set; }
        public string XSDH { get; set; }
        public string KHDM { get; set; }
        public string KHMC { get; set; }
        public string BZ { get; set; }
        public string DATE1 { get; set; }
        public decimal AMT { get; set; }

        /// <summary>
        /// 开票行及账号
        /// </summary>
        public string invoice_bankno { get; set; }

        /// <summary>
        /// 开票方名称
        /// </summary>
        public string invoiceunit { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string taxpayerno { get; set; }

        /// <summary>
        /// 开票方地址电话
        /// </summary>
        public string invoice_addr { get; set; }

        /// <summary>
        /// 客服电话
        /// </summary>
        public string invoice_tel { get; set; }

        /// <summary>
        /// 财务热线
        /// </summary>
        public string finance_tel { get; set; }

        public string invoice_bank { get; set; }

        /// <summary>
        /// 租户ID
        /// </summary>
        public int rentId { get; set; }

        /// <summary>
        /// 连锁ID
        /// </summary>
        public int chainId { get; set; }

        /// <summary>
        /// 档案类型
        /// </summary>
        public string docType { get; set; }

        /// <summary>
        /// 档案ID
        /// </summary>
        public int docId { get; set; }

        /// <summary>
        /// 打印子项
        /// </summary>
        public List<EnsureTheItem> Items { get; set; }

        public EnsureThe()
        {
            // Items starts as an empty list so callers can add lines without a null check.
            this.Items = new List<EnsureTheItem>();
        }

        /// <summary>
        /// Both indexers return the key itself, ignoring the object's values and any default.
        /// </summary>
        public string this[string key] => key;

        /// <summary>
        /// default2 is never used; the key itself is returned.
        /// </summary>
        public string this[string key, string default2] => key;
    }

    /// <summary>
    /// One detail line of an EnsureThe document, carrying its quantities, prices, tax and amounts.
    /// </summary>
    public class EnsureTheItem
    {
        /// <summary>
        /// 交易编码
        /// </summary>
        public string CPDM { get; set; }

        /// <summary>
        /// 交易名称
        /// </summary>
        public string cpmc { get; set; }

        /// <summary>
        /// 附属名称
        /// </summary>
        public string cpmc2 { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string cpdw { get; set; }

        /// <summary>
        /// 项目编码
        /// </summary>
        public string tax_categorycode { get; set; }

        /// <summary>
        /// 交易数量
        /// </summary>
        public decimal cpsl { get; set; }

        /// <summary>
        /// 交易单价
        /// </summary>
        public decimal cpdj { get; set; }

        /// <summary>
        /// 含税单价
        /// </summary>
        public decimal hsdj { get; set; }
        /// <summary>
        /// 不含税金额（交易金额）
        /// </summary>
        public decimal bhsje { get; set; }
        /// <summary>
        /// 税额
        /// </summary>
        public decimal se { get; set; }
        /// <summary>
        /// 含税金额（原 交易金额）
        /// </summary>
        public decimal hsje { get; set; }
        /// <summary>
        /// 如果是被打包出来的行；则记录该行在前台页面的行序号
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 子菜单折扣率
        /// </summary>
        public decimal zkl { get; set; }
        /// <summary>
        /// 子菜总价
        /// </summary>
        public decimal cpy { get; set; }

        /// <summary>
        /// 打包编号
        /// </summary>
        public string packnumber { get; set; }

        /// <summary>
        /// 租户ID
        /// </summary>
        public int rentId { get; set; }

        /// <summary>
        /// 连锁ID
        /// </summary>
        public int chainId { get; set; }

        /// <summary>
        /// 菜品ID
        /// </summary>
        public int prodId { get; set; }

        /// <summary>
        /// 明细ID
        /// </summary>
        public int detailId { get; set; }

        /// <summary>
        /// 字段1
        /// </summary>
        public int mid { get; set; }

        /// <summary>
        /// 档案类型
        /// </summary>
        public string docType { get; set; }
    }
}

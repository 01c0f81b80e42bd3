using BarCode.Entity;

namespace BarCode.Report
{
    /// <summary>
    /// 配置数据库（单据推送开票 EnsureTheDocking1 用）：当前租户和连锁的税控数据库，保存到
    /// config/EnsuretheDBSetting1.config（AppUtil.EnsuretheDBSetting1，每个租户和连锁一条）
    /// </summary>
    public class EnsureThedockingIp1 : EnsureThedockingIp
    {
        protected override IDBSetting Current
        {
            get { return AppUtil.EnsuretheDBSetting1; }
        }

        protected override void Store(MsSQLDBSetting entered)
        {
            AppUtil.EnsuretheDBSetting1 = new MsSQLDBSetting1()
            {
                Title = entered.Title,
                Provider = entered.Provider,
                Server = entered.Server,
                Database = entered.Database,
                UserName = entered.UserName,
                Passwrod = entered.Passwrod,
                RentId = AppUtil.CurrentRentId,
                ChainId = AppUtil.CurrentChainId
            };
        }
    }
}

/*
 * Holds the settings for one SQL Server connection and turns them into a connection string through
 * ToString. The second class has the same fields plus RentId and ChainId and builds the same
 * string, so RentId, ChainId, Title and Provider never appear in it.
 */
using XFrame.DB;

namespace BarCode.Entity
{
  public class MsSQLDBSetting :IDBSetting
  {       
    public string Title { get; set; }  
   
    public  DbProvider  Provider { get; set; }
    
    public string Server { get; set; }

    public string Database { get; set; }
    
    public string UserName { get; set; }
    
    public string Passwrod { get; set; }
    
    /// <summary>
    /// Example: Server "db1", UserName "sa" and Database "shop" give "Data Source=db1;User
    /// Id=sa;Password=&lt;Passwrod&gt;;Database=shop;".
    /// </summary>
    public override string ToString()
    {
      string connettionString = string.Format("Data Source={0};User Id={1};Password={2};Database={3};",
        this.Server, this.UserName, this.Passwrod, this.Database);
      return connettionString;
    }

  }

  public class MsSQLDBSetting1 : IDBSetting
  {
    public string Title { get; set; }

    public DbProvider Provider { get; set; }

    public string Server { get; set; }

    public string Database { get; set; }

    public string UserName { get; set; }

    public string Passwrod { get; set; }

    public int RentId { get; set; }

    public int ChainId { get; set; }

    public override string ToString()
    {
      string connettionString = string.Format("Data Source={0};User Id={1};Password={2};Database={3};",
        this.Server, this.UserName, this.Passwrod, this.Database);
      return connettionString;
    }
  }
}

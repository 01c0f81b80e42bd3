/*
 * Contract for one database connection setting: its title, provider, server, database and login
 * fields.
 */
namespace BarCode.Entity
{
	public interface IDBSetting
	{
		string Title{get;set;}
		XFrame.DB.DbProvider Provider{get;set;}
		string Server{get;set;}
		string Database{get;set;}
		string UserName{get;set;}
		string Passwrod{get;set;}
		string ToString();
	}
}

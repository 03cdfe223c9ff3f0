// Stands in for the XCode ORM's DatabaseType enumeration (XCode.DataAccessLayer), named in BindTable attributes.
namespace XCode.DataAccessLayer
{
    public enum DatabaseType
    {
        None = 0,
        Access = 1,
        SqlServer = 2,
        Oracle = 3,
        MySql = 4,
        SqlCe = 5,
        SQLite = 6,
    }
}

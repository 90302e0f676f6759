// Stand-in for com.Model.Base of the maker's shared library, which is not part of this program:
// the members that noodles calls, see README.
namespace com.Model.Base
{
    /// <summary>
    /// Base of every model: the key property's name and the database the row lives in.
    /// </summary>
    public abstract class BaseModel
    {
        public string PrimaryKey { get; set; }
        public DataBaseEnum DataBaseName { get; set; }
    }

    /// <summary>
    /// Names of the connection strings in Web.config.
    /// </summary>
    public enum DataBaseEnum
    {
        sysDataBase,
        Auxiliary,
        main,
        DBs1,
        用户,
        noodles
    }

    /// <summary>
    /// Answer of an ajax handler.
    /// </summary>
    public class ReturnMessage
    {
        public bool Success { get; set; }
        public string Info { get; set; }
    }
}

/*
 * Holds an admin's id, name and password string, keyed by AdminId in sysDataBase; setters store
 * values unchanged.
 */
namespace Model.noodles
{
    public class Adminfor : com.Model.Base.BaseModel
    {
        public Adminfor()
        {
            PrimaryKey = "AdminId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }
        public int AdminId { get; set; }
        public string AdminName { get; set; }
        public string AdminPwd { get; set; }
    }
}

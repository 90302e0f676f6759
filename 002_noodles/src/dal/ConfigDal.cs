using com.DAL.Base;
using System.Collections.Generic;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Configfor.
    /// </summary>
    public class ConfigDal : BaseDAL<Configfor>
    {
        public static readonly ConfigDal m_WebConfigDal = new ConfigDal();

        /// <summary>
        /// The category id lists of settings row pid: Game gives WebGameClassPara, otherwise
        /// WebAppClassPara; "" when there is no such row.
        /// </summary>
        public static string ClassPara(int pid, bool game)
        {
            Configfor config = m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam("@WebId", pid) });
            return config == null ? "" : (game ? config.WebGameClassPara : config.WebAppClassPara) ?? "";
        }
    }
}

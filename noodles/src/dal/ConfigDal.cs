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

        /// <summary>
        /// How many words of the sensitive-word list of settings row 1 (separated by commas, "|" or
        /// line breaks) text contains.
        /// </summary>
        public static int SensitiveWords(string text)
        {
            Configfor config = m_WebConfigDal.GetModel("WebId=@WebId", new List<dbParam>() { new dbParam("@WebId", 1) });
            int count = 0;
            foreach (string word in (config.WebSensitivePara ?? "").Split(new char[] { ',', '，', '|', '\r', '\n' }))
            {
                if (word.Trim() != "" && text.Contains(word.Trim()))
                {
                    count++;
                }
            }
            return count;
        }
    }
}

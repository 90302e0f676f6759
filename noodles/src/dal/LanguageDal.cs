using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Languagefor.
    /// </summary>
    public class LanguageDal : BaseDAL<Languagefor>
    {
        public static readonly LanguageDal m_LanguageforDal = new LanguageDal();
    }
}

using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of NewCategoryfor.
    /// </summary>
    public class NewCategoryforDal : BaseDAL<NewCategoryfor>
    {
        public static readonly NewCategoryforDal m_WebNewCategoryforDal = new NewCategoryforDal();
    }
}

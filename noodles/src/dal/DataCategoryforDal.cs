using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of DataCategoryfor.
    /// </summary>
    public class DataCategoryforDal : BaseDAL<DataCategoryfor>
    {
        public static readonly DataCategoryforDal m_DataCategoryfor = new DataCategoryforDal();
    }
}

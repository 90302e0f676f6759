using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Tortfor.
    /// </summary>
    public class TortforDal : BaseDAL<Tortfor>
    {
        public static readonly TortforDal m_TortforDal = new TortforDal();
    }
}

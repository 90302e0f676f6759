using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of CaiRecordfor.
    /// </summary>
    public class CaiRecordforDal : BaseDAL<CaiRecordfor>
    {
        public static readonly CaiRecordforDal m_CaiRecordforDal = new CaiRecordforDal();
    }
}

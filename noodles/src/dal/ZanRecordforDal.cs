using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of ZanRecordfor.
    /// </summary>
    public class ZanRecordforDal : BaseDAL<ZanRecordfor>
    {
        public static readonly ZanRecordforDal m_ZanRecordforDal = new ZanRecordforDal();
    }
}

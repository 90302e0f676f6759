using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of DowsRecordfor.
    /// </summary>
    public class DowsRecordforDal : BaseDAL<DowsRecordfor>
    {
        public static readonly DowsRecordforDal m_DowsRecordforDal = new DowsRecordforDal();
    }
}

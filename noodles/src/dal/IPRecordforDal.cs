using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of IPRecordfor.
    /// </summary>
    public class IPRecordforDal : BaseDAL<IPRecordfor>
    {
        public static readonly IPRecordforDal m_IPRecordforDal = new IPRecordforDal();
    }
}

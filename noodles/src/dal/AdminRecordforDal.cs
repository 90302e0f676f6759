using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of AdminRecordfor.
    /// </summary>
    public class AdminRecordforDal : BaseDAL<AdminRecordfor>
    {
        public static readonly AdminRecordforDal m_AdminRecordforDal = new AdminRecordforDal();
    }
}

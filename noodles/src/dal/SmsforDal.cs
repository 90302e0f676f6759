using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Smsfor.
    /// </summary>
    public class SmsforDal : BaseDAL<Smsfor>
    {
        public static readonly SmsforDal m_SmsforDal = new SmsforDal();
    }
}

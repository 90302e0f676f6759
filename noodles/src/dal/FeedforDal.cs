using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Feedfor.
    /// </summary>
    public class FeedforDal : BaseDAL<Feedfor>
    {
        public static readonly FeedforDal m_FeedforDal = new FeedforDal();
    }
}

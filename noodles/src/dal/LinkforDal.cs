using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Linkfor.
    /// </summary>
    public class LinkforDal : BaseDAL<Linkfor>
    {
        public static readonly LinkforDal m_LinkforDal = new LinkforDal();
    }
}

using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Workfor.
    /// </summary>
    public class WorkforDal : BaseDAL<Workfor>
    {
        public static readonly WorkforDal m_WorkforDal = new WorkforDal();
    }
}

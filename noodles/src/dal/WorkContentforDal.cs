using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of WorkContentfor.
    /// </summary>
    public class WorkContentforDal : BaseDAL<WorkContentfor>
    {
        public static readonly WorkContentforDal m_WorkContentforDal = new WorkContentforDal();
    }
}

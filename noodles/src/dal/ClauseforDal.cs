using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Clausefor.
    /// </summary>
    public class ClauseforDal : BaseDAL<Clausefor>
    {
        public static readonly ClauseforDal m_ClauseforDal = new ClauseforDal();
    }
}

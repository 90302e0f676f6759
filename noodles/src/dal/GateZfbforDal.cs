using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of GateZfbfor.
    /// </summary>
    public class GateZfbforDal : BaseDAL<GateZfbfor>
    {
        public static readonly GateZfbforDal m_GateZfbDal = new GateZfbforDal();
    }
}

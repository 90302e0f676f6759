using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Rotationfor.
    /// </summary>
    public class RotationDal : BaseDAL<Rotationfor>
    {
        public static readonly RotationDal m_RotationforDal = new RotationDal();
    }
}

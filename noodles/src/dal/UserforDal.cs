using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Userfor.
    /// </summary>
    public class UserforDal : BaseDAL<Userfor>
    {
        public static readonly UserforDal m_UserforDal = new UserforDal();
    }
}

using com.DAL.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of OpenMessagefor.
    /// </summary>
    public class OpenMessageforDal : BaseDAL<OpenMessagefor>
    {
        public static readonly OpenMessageforDal m_OpenMessageforDal = new OpenMessageforDal();
    }
}

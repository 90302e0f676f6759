using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Commentfor.
    /// </summary>
    public class CommentDal : BaseDAL<Commentfor>
    {
        public static readonly CommentDal m_CommentforDal = new CommentDal();

        /// <summary>
        /// One row: the number of comments on the item.
        /// </summary>
        public static DataTable GetComList(int dataId)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.sysDataBase, "SELECT COUNT(*) FROM Commentfor WHERE DataId=@DataId",
                new List<dbParam>() { new dbParam("@DataId", dataId) });
        }
    }
}

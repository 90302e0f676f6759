using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Newfor.
    /// </summary>
    public class NewsforDal : BaseDAL<Newfor>
    {
        public static readonly NewsforDal m_WebNewsforDal = new NewsforDal();

        /// <summary>
        /// The previous article (NewsId, NewsName), or no row.
        /// </summary>
        public static DataTable GetComList(int newsId)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT NewsId,NewsName FROM Newfor WHERE NewsId<@NewsId ORDER BY NewsId DESC LIMIT 1",
                new List<dbParam>() { new dbParam("@NewsId", newsId) });
        }

        /// <summary>
        /// The next article (NewsId, NewsName), or no row.
        /// </summary>
        public static DataTable GetComLists(int newsId)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT NewsId,NewsName FROM Newfor WHERE NewsId>@NewsId ORDER BY NewsId LIMIT 1",
                new List<dbParam>() { new dbParam("@NewsId", newsId) });
        }
    }
}

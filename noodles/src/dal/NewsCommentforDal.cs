using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of NewsCommentfor.
    /// </summary>
    public class NewsCommentforDal : BaseDAL<NewsCommentfor>
    {
        public static readonly NewsCommentforDal m_NewsCommentforDal = new NewsCommentforDal();

        /// <summary>
        /// One row: the number of comments on the article.
        /// </summary>
        public static DataTable GetComList(int newsId)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT COUNT(*) FROM NewsCommentfor WHERE NewsId=@NewsId",
                new List<dbParam>() { new dbParam("@NewsId", newsId) });
        }
    }
}

using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of GameCommentfor.
    /// </summary>
    public class GameCommentforDal : BaseDAL<GameCommentfor>
    {
        public static readonly GameCommentforDal m_GameCommentforDal = new GameCommentforDal();

        /// <summary>
        /// One row: the number of comments on the game.
        /// </summary>
        public static DataTable GetComList(int gameId)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT COUNT(*) FROM GameCommentfor WHERE GameId=@GameId",
                new List<dbParam>() { new dbParam("@GameId", gameId) });
        }
    }
}

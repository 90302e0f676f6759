using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Gamefor.
    /// </summary>
    public class GameforDal : BaseDAL<Gamefor>
    {
        public static readonly GameforDal m_WebGameforDal = new GameforDal();

        static DataTable TopGames(int pid, bool game)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT GameId,GameName,GameImg FROM Gamefor WHERE GameTop=1 AND GameStatus=1 AND " + GameCategoryforDal.InPara + " ORDER BY GameTime DESC LIMIT 10",
                new List<dbParam>() { new dbParam("@Para", ConfigDal.ClassPara(pid, game)) });
        }

        /// <summary>
        /// The recommended games of the game categories of settings row pid (GameId, GameName, GameImg).
        /// </summary>
        public static DataTable GetComList(int pid)
        {
            return TopGames(pid, true);
        }

        /// <summary>
        /// The recommended games of the app categories of settings row pid (GameId, GameName, GameImg).
        /// </summary>
        public static DataTable GetAppList(int pid)
        {
            return TopGames(pid, false);
        }

        /// <summary>
        /// The carousel: the ten newest published games flagged GameRotion (GameId, GameName,
        /// GameRotionImg, GameSimple). The game and app pages share it, slides and dots alike.
        /// </summary>
        public static DataTable GetLunboTmb(int pid)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT GameId,GameName,GameRotionImg,GameSimple FROM Gamefor WHERE GameRotion=1 AND GameStatus=1 ORDER BY GameTime DESC LIMIT 10", null);
        }

        public static DataTable GetComLists(int pid)
        {
            return GetLunboTmb(pid);
        }

        public static DataTable GetAppLists(int pid)
        {
            return GetLunboTmb(pid);
        }
    }
}

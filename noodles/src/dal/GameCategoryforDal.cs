using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of GameCategoryfor.
    /// </summary>
    public class GameCategoryforDal : BaseDAL<GameCategoryfor>
    {
        public static readonly GameCategoryforDal m_GameGategoryforDal = new GameCategoryforDal();

        internal const string InPara = "instr(',' || replace(@Para,' ','') || ',', ',' || GameCateId || ',')>0";

        static DataTable Categories(string fields, int pid, bool game)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.Auxiliary, "SELECT " + fields + " FROM GameCategoryfor WHERE " + InPara + " ORDER BY GameCateId",
                new List<dbParam>() { new dbParam("@Para", ConfigDal.ClassPara(pid, game)) });
        }

        /// <summary>
        /// The game categories of settings row pid (GameCateId, GameCateName).
        /// </summary>
        public static DataTable GetComList(int pid)
        {
            return Categories("GameCateId,GameCateName", pid, true);
        }

        /// <summary>
        /// The app categories of settings row pid (GameCateId, GameCateName).
        /// </summary>
        public static DataTable GetAppList(int pid)
        {
            return Categories("GameCateId,GameCateName", pid, false);
        }

        /// <summary>
        /// The names of the game categories of settings row pid.
        /// </summary>
        public static DataTable GetListRank(int pid)
        {
            return Categories("GameCateName", pid, true);
        }

        /// <summary>
        /// The names of the app categories of settings row pid.
        /// </summary>
        public static DataTable GetAppListRank(int pid)
        {
            return Categories("GameCateName", pid, false);
        }
    }
}

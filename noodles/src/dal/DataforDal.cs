using com.DAL.Base;
using System.Collections.Generic;
using System.Data;
using com.Model.Base;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Datafor.
    /// </summary>
    public class DataforDal : BaseDAL<Datafor>
    {
        public static readonly DataforDal m_DataforDal = new DataforDal();

        /// <summary>
        /// The update history of an item: the published items whose DataPid is its id (DataId, DataName).
        /// </summary>
        public static DataTable GetComList(int dataId)
        {
            return SqlHelper.ExecuteDataTable(DataBaseEnum.sysDataBase, "SELECT DataId,DataName FROM Datafor WHERE DataPid=@DataId AND DataId<>@DataId AND DataStatus=1 ORDER BY DatasTime DESC",
                new List<dbParam>() { new dbParam("@DataId", dataId) });
        }
    }
}

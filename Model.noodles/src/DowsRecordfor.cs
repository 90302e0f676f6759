/*
 * Holds a record carrying a DataId and a GameId, an IP string and a time, keyed by DowsTjId in
 * sysDataBase.
 */
using System;

namespace Model.noodles
{
    public class DowsRecordfor : com.Model.Base.BaseModel
    {
        public DowsRecordfor()
        {
            PrimaryKey = "DowsTjId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        public int DowsTjId { get; set; }
        public int DataId { get; set; }
        public int GameId { get; set; }
        public string DowsIP { get; set; }
        public DateTime DowsTime { get; set; }
    }

}

/*
 * Holds a record carrying both a DataId and a GameId, an IP string and a time, keyed by CaiId in
 * sysDataBase.
 */
using System;

namespace Model.noodles
{
    public class CaiRecordfor : com.Model.Base.BaseModel
    {
        public CaiRecordfor()
        {
            PrimaryKey = "CaiId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        public int CaiId { get; set; }
        public int DataId { get; set; }
        public int GameId { get; set; }
        public string CaiIP { get; set; }
        public DateTime CaiTime { get; set; }
    }
}

/*
 * Holds feedback text tied to a DataId, with an IP string and a time, keyed by FeedId in
 * sysDataBase.
 */
using System;

namespace Model.noodles
{
    public class Feedfor : com.Model.Base.BaseModel
    {
        public Feedfor()
        {
            PrimaryKey = "FeedId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        public int FeedId { get; set; }
        public int DataId { get; set; }
        public string FeedCtt { get; set; }
        public string FeedIP { get; set; }
        public DateTime FeedTime { get; set; }
    }
}

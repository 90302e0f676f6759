/*
 * Holds one record tied to an admin through AdminId, with its text, IP string and time, keyed by
 * RecordId in sysDataBase.
 */
using System;

namespace Model.noodles
{
    public class AdminRecordfor : com.Model.Base.BaseModel
    {
        public AdminRecordfor()
        {
            PrimaryKey = "RecordId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        public int RecordId { get; set; }
        public int AdminId { get; set; }
        public string RecordText { get; set; }
        public string RecordIP { get; set; }
        public DateTime RecordTime { get; set; }
    }
}

/*
 * Holds a data category with a name, three int fields (DataCateEid, DataCateSid, DataCateLevel)
 * and a time, keyed by DataCateId in sysDataBase. The key name matches Datafor.DataCateId.
 */
using System;

namespace Model.noodles
{
    public class DataCategoryfor : com.Model.Base.BaseModel
    {
        public DataCategoryfor()
        {
            PrimaryKey = "DataCateId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }
        public int DataCateId { get; set; }
        public string DataCateName { get; set; }
        public int DataCateEid { get; set; }
        public int DataCateSid { get; set; }
        public int DataCateLevel { get; set; }
        public DateTime DataCateTime { get; set; }
    }
}

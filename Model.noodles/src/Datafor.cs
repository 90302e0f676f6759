/*
 * Holds one data item with its name, descriptive text, images, category, owner, counters, four
 * download links and a time, keyed by DataId in sysDataBase. It is a flat property bag whose
 * constructor fixes only the key name and database. An unset string is null and an unset int is
 * zero.
 */
using System;

namespace Model.noodles
{
    public class Datafor : com.Model.Base.BaseModel
    {
        public Datafor()
        {
            PrimaryKey = "DataId";
            DataBaseName = com.Model.Base.DataBaseEnum.sysDataBase;
        }

        /// <summary>
        /// The same name and type appear as DataId in CaiRecordfor, Commentfor, DowsRecordfor and
        /// Feedfor. DataCateId and UserId likewise match DataCategoryfor and Commentfor.
        /// </summary>
        public int DataId { get; set; }
        public string DataName { get; set; }
        public string DataSimple { get; set; }
        public string DataImg { get; set; }
        public int DataCateId { get; set; }
        public int DataPid { get; set; }
        public int DataVid { get; set; }
        public int UserId { get; set; }
        public string DataJujue { get; set; }
        public int DataTop { get; set; }
        public int DataTone { get; set; }
        public int DataRtionSh { get; set; }
        public string DataRtionPic { get; set; }
        /// <summary>
        /// There is one main image plus A to D variants, each its own string. A fifth image would
        /// need a new property, not a list entry.
        /// </summary>
        public string DataImgMain { get; set; }
        public string DataImgMainA { get; set; }
        public string DataImgMainB { get; set; }
        public string DataImgMainC { get; set; }
        public string DataImgMainD { get; set; }
        public string DataBig { get; set; }
        public int DataLang { get; set; }
        public int DataHave { get; set; }
        public int DataPower { get; set; }
        public int DataVip { get; set; }
        public int DataJifen { get; set; }
        public int DataGrade { get; set; }
        public int DataNegative { get; set; }
        public string DataSus { get; set; }
        public string DataNotes { get; set; }
        public int DataMood { get; set; }
        /// <summary>
        /// The four lettered name/link string pairs, A to D, are independent properties. Nothing
        /// here requires a name to have a matching link.
        /// </summary>
        public string DataLinkNameA { get; set; }
        public string DataLinkA { get; set; }
        public string DataLinkNameB { get; set; }
        public string DataLinkB { get; set; }
        public string DataLinkNameC { get; set; }
        public string DataLinkC { get; set; }
        public string DataLinkNameD { get; set; }
        public string DataLinkD { get; set; }
        public int DataStatus { get; set; }
        public string DataCtt { get; set; }
        public int DataMent { get; set; }
        public int DataZan { get; set; }
        public int DataDowns { get; set; }
        public string DataIP { get; set; }
        public DateTime DatasTime { get; set; }
    }
}

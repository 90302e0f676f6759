using System;
using com.Model.Base;

namespace Model.noodles
{
    /// <summary>
    /// 【用户点赞记录】
    /// </summary>
    public class ZanRecordfor : BaseModel
    {
        public ZanRecordfor()
        {
            // DianZanId is the key, so nothing in this record itself prevents repeated likes from
            // one IP on the same DataId.
            PrimaryKey = "DianZanId";
            DataBaseName = DataBaseEnum.main;
        }

        /// <summary>
        /// 【主键】
        /// </summary>
        public int DianZanId
        {
            get; set;
        }

        /// <summary>
        /// 【点赞内容ID】
        /// </summary>
        public int DataId
        {
            get; set;
        }

        /// <summary>
        /// 【所属游戏】
        /// </summary>
        public int GameId
        {
            get; set;
        }

        /// <summary>
        /// 【点赞用户IP】
        /// </summary>
        public string DianZanIP
        {
            get; set;
        }

        /// <summary>
        /// 【点赞时间】
        /// </summary>
        public DateTime DianZanTime
        {
            get; set;
        }


    }

}

using System;
using com.Model.Base;

namespace Model.noodles
{
    /// <summary>
    /// 【工单回复内容】
    /// </summary>
    public class WorkContentfor : BaseModel
    {
        public WorkContentfor()
        {
            // PrimaryKey must match the WorkContentId property name exactly, since it is given as
            // a string; renaming the property without updating this string would leave the key
            // pointing at nothing.
            PrimaryKey = "WorkContentId";
            DataBaseName = DataBaseEnum.main;
        }

        /// <summary>
        /// 【主键】
        /// </summary>
        public int WorkContentId
        {
            get; set;
        }

        /// <summary>
        /// 【回复内容】
        /// </summary>
        public string WorkContentText
        {
            get; set;
        }

        /// <summary>
        /// 【序号】
        /// </summary>
        public string WorkContentOrder
        {
            // Stored as a string, so any ordering of replies by this value sorts as text, not as a
            // number.
            get; set;
        }

        /// <summary>
        /// 【工单ID】
        /// </summary>
        public int WorkId
        {
            get; set;
        }

        /// <summary>
        /// 【用户ID】
        /// </summary>
        public int UserId
        {
            get; set;
        }

        /// <summary>
        /// 【工单管理员】
        /// </summary>
        public int AdminId
        {
            get; set;
        }

        /// <summary>
        /// 【回复时间】
        /// </summary>
        public DateTime WorkContentTime
        {
            get; set;
        }


    }

}

using System;
using com.Model.Base;

namespace Model.noodles
{
    /// <summary>
    /// 【工单】
    /// </summary>
    public class Workfor : BaseModel
    {
        public Workfor()
        {
            // This string names the key column and must stay in step with the WorkId property
            // below.
            PrimaryKey = "WorkId";
            DataBaseName = DataBaseEnum.main;
        }

        /// <summary>
        /// 【主键】
        /// </summary>
        public int WorkId
        {
            get; set;
        }

        /// <summary>
        /// 【序号】
        /// </summary>
        public string WorkOrder
        {
            // Held as a string, so values sort as text; "10" comes before "9".
            get; set;
        }

        /// <summary>
        /// 【标题】
        /// </summary>
        public string WorkName
        {
            get; set;
        }

        /// <summary>
        /// 【状态】
        /// </summary>
        public int WorkState
        {
            // The meaning of each int state value is not defined here.
            get; set;
        }

        /// <summary>
        /// 【回复状态】用户已回复
        /// </summary>
        public bool WorkReplied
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
        /// 【工单创建时间】
        /// </summary>
        public DateTime WorkTime
        {
            get; set;
        }


    }

}

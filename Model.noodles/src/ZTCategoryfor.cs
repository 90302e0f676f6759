/*
 * Defines a BaseModel record for a topic report category, whose constructor sets its key name and
 * database; its properties hold an id, name, notes and time added.
 */
using System;
using com.Model.Base;

namespace Model.noodles
{
    /// <summary>
    /// 【专题报道分类】
    /// </summary>
    public class ZTCategoryfor : BaseModel
    {
        public ZTCategoryfor()
        {
            // The key is named by a string, so renaming ZTCateId would leave this value out of
            // step.
            PrimaryKey = "ZTCateId";
            DataBaseName = DataBaseEnum.main;
        }

        /// <summary>
        /// 【主键】
        /// </summary>
        public int ZTCateId
        {
            get; set;
        }

        /// <summary>
        /// 【名称】
        /// </summary>
        public string ZTCateName
        {
            get; set;
        }

        /// <summary>
        /// 【备注】
        /// </summary>
        public string ZTCateNotes
        {
            get; set;
        }

        /// <summary>
        /// 【添加时间】
        /// </summary>
        public DateTime ZTCateTime
        {
            get; set;
        }


    }

}

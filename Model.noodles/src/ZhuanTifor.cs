using System;
using com.Model.Base;

namespace Model.noodles
{
    /// <summary>
    /// 【专题报道】
    /// </summary>
    public class ZhuanTifor : BaseModel
    {
        public ZhuanTifor()
        {
            // The key name is a string and must match ZhuantiId exactly, including its lower-case
            // "t".
            PrimaryKey = "ZhuantiId";
            DataBaseName = DataBaseEnum.main;
        }

        /// <summary>
        /// 【主键】
        /// </summary>
        public int ZhuantiId
        {
            get; set;
        }

        /// <summary>
        /// 【名称】
        /// </summary>
        public string ZhuantiName
        {
            get; set;
        }

        /// <summary>
        /// 【链接】
        /// </summary>
        public string ZhuantiLink
        {
            // The link and picture are plain strings; this class does not check their format.
            get; set;
        }

        /// <summary>
        /// 【图片】
        /// </summary>
        public string ZhuantiPic
        {
            get; set;
        }

        /// <summary>
        /// 【介绍内容】
        /// </summary>
        public string ZhuantiText
        {
            get; set;
        }

        /// <summary>
        /// 【所属分类ID】
        /// </summary>
        public int ZTCateId
        {
            get; set;
        }

        /// <summary>
        /// 【创建时间】
        /// </summary>
        public DateTime ZhuantiTime
        {
            get; set;
        }


    }

}

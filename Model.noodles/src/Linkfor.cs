using System;
using com.Model.Base;
namespace Model.noodles
{
	/// <summary>
	///友情链接
	/// </summary>
    public class Linkfor : BaseModel
    {
		#region Property
        
         /// <summary>
        /// PK
        ///</summary>		
		public int LinkId
		{get;set;}

 
         /// <summary>
        /// 链接名称
        ///</summary>		
		public string LinkName
		{get;set;}

 
         /// <summary>
        /// 超链接
        ///</summary>		
		public string HyperLink
		{get;set;}

 
         /// <summary>
        /// 权重
        ///</summary>		
		public int Weight
		{get;set;}

 
         /// <summary>
        /// 状态
        ///</summary>		
		public int Status
		{get;set;}

 
         /// <summary>
        /// 简介
        ///</summary>		
		public string LinkCtt
		{get;set;}

 
         /// <summary>
        /// 申请IP
        ///</summary>		
		public string LinkIP
		{get;set;}

 
         /// <summary>
        /// 申请时间
        ///</summary>		
		public DateTime LinkTime
		{get;set;}

 		#endregion       
        /// <summary>
        /// Every new instance is bound to key LinkId and database DBs1, so saves and lookups
        /// through BaseModel use these unless a caller changes them afterwards.
        /// </summary>
        public Linkfor()
		{
			// The key is given as a property name string, so renaming LinkId without updating this
			// string breaks the key mapping.
			this.PrimaryKey ="LinkId";
            this.DataBaseName = DataBaseEnum.DBs1;
		}
    }
}

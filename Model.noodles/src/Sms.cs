/*
 * Models a short-message record with phone, code, added date and IsDeleted flag; the constructor
 * sets its primary key and database.
 */
using System;
using com.Model.Base;
namespace Model.noodles
{
	/// <summary>
	///短信息
	/// </summary>
    public class Sms : BaseModel
    {
		#region Property
        
		public int id
		{get;set;}

 
		public string phone
		{get;set;}

 
		public DateTime AddDate
		{get;set;}

 
		public int IsDeleted
		{get;set;}

 
		public string Code
		{get;set;}

 		#endregion       
        public Sms()
		{
			// The key is given as a string matching the id property's name.
			this.PrimaryKey ="id";
            this.DataBaseName = DataBaseEnum.DBs1;
		}
    }
}

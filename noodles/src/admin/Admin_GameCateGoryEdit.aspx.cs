/*
 * Backs the category edit page by turning away visitors with no current admin user and supplying
 * one stored category's id and name as plain text for the page markup. The category id comes from
 * the query string and is parsed again on every read of Catesid. Each output method runs its own
 * lookup through the category data layer, so nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;

using Model.noodles;
using com.Utility;
using dal.noodles;

namespace noodles.admin
{
    /// <summary>
    /// 类作用：游戏分类编辑
    /// </summary>
    public class Admin_GameCateGoryEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Backing field that every read of Catesid overwrites; it only holds the most recent parse
        /// result.
        /// </summary>
        private int _Catesid;
        /// <summary>
        /// 游戏分类ID
        /// </summary>
        public int Catesid
        {
            get
            {
                try
                {
                    // A missing key gives 0. int.Parse throws on text such as "abc" or on a value
                    // beyond Int32 range such as "9999999999", and the catch turns those into 0 as
                    // well, while "-3" parses to -3.
                    _Catesid = (Request.QueryString["Catesid"] == null ? 0 : int.Parse(Request.QueryString["Catesid"]));
                }
                catch
                {
                    _Catesid = 0;
                }
                return _Catesid;
            }
        }

        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the response, so when no admin user is
            // found the rest of the page does not run.
            if (AdminforDal.CurrentUser() == null)
            {
                this.Response.Redirect("Admin_Login.aspx");
            }
        }

        /// <summary>
        /// 游戏分类ID
        /// </summary> 
        /// <returns></returns>
        public string GameCateId()
        {
            StringBuilder strcontent = new StringBuilder();
            var sqlParams = new List<com.DAL.Base.dbParam>()
                {
                    new com.DAL.Base.dbParam(){ParamName="@GameCateId",ParamValue=Catesid}
                };
            // The lookup runs even when the id is 0; the check below decides whether anything is
            // written.
            GameCategoryfor _GameCategoryfor = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", sqlParams);
            // Only a positive id of a stored category writes anything. Ids 0 and below, including
            // unparsable input, and ids with no category leave the output empty.
            if (Catesid > 0 && _GameCategoryfor != null)
            {
                strcontent.Append(string.Format("{0}", _GameCategoryfor.GameCateId));
            }
            return strcontent.ToString();
        }

        /// <summary>
        /// 游戏分类名称
        /// </summary>
        /// <returns></returns>
        public string GameCateName()
        {
            StringBuilder strcontent = new StringBuilder();
            var sqlParams = new List<com.DAL.Base.dbParam>()
                {
                    new com.DAL.Base.dbParam(){ParamName="GameCateId",ParamValue=Catesid}
                };
            GameCategoryfor _GameCategoryfor = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetModel("GameCateId=@GameCateId", sqlParams);
            // Same rule as GameCateId: only a positive id with a found category writes the stored
            // name, and otherwise the result is an empty string.
            if (Catesid > 0 && _GameCategoryfor != null)
            {
                strcontent.Append(string.Format("{0}", _GameCategoryfor.GameCateName));
            }
            return strcontent.ToString();
        }
    }
}

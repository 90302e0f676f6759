/*
 * Renders the admin list of game categories as HTML rows, after the signed-in admin check used by
 * the other admin pages. One data-layer query fetches the id, name and time columns, and each
 * category it returns becomes one ul row whose last cell links to the edit page and holds a delete
 * button.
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
    /// 类作用：游戏分类列表
    /// </summary>
    public class Admin_GameCateGoryList : System.Web.UI.Page
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                // The one-argument Redirect ends the response, so no list is built for a visitor
                // without an admin session.
                this.Response.Redirect("Admin_Login.aspx");
            }
        }

        /// <summary>
        /// 游戏分类列表
        /// </summary> 
        /// <returns></returns>
        public string GameCateList()
        {
            StringBuilder strcontent = new StringBuilder();
            // The "1=1" condition matches every row, and only the id, name and time columns are
            // requested.
            List<GameCategoryfor> _GameCategoryfor = dal.noodles.GameCategoryforDal.m_GameGategoryforDal.GetList("1=1", 100, 1, true, "GameCateId,GameCateName,GameCateTime", "GameCateTime");
            foreach (GameCategoryfor item in _GameCategoryfor)
            {
                // The id fills both the edit link, which opens the edit page with Catesid set, and
                // the client-side CataDel call on the delete button. An empty result leaves the
                // list blank.
                strcontent.Append(string.Format("<ul class='qjlist1'>\r\n                                        <li class='l3' id='item'>{0}</li>\r\n                                        <li class='l2' id='item'>{1}</li>\r\n                                        <li class='l5' id='item'>{2}</li>\r\n                                        <li class='l5' id='item'><a href='Admin_GameCateGoryEdit.aspx?Catesid={0}'>编辑</a><button style='color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -9px;' onclick='CataDel({0})'>删除</button></li>\r\n                                           </ul>", item.GameCateId, item.GameCateName, item.GameCateTime));
            }
            return strcontent.ToString();
        }
    }
}

/*
 * Renders the admin category list as nested HTML. Page_Load first redirects visitors without an
 * admin sign-in. CataGorylist, given a parent id, writes one row of list items per child category:
 * id, name, time and action links. It then calls itself with that child's id to place the child's
 * own children in a hidden div just below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using Model.noodles;
using dal.noodles;
using com.DAL.Base;
using System.Text;

namespace noodles.admin
{
    public class Admin_DataCateGoryList : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string CataGorylist(int pid)
        {
            //创建集合获取存储的值
            List<DataCategoryfor> webmodel = DataCategoryforDal.m_DataCategoryfor.GetList("1=1",10000,1,false,"");

            var stbd = new StringBuilder();
            // Keeps only categories whose DataCateEid equals pid, so passing a category's id lists
            // its direct children. Recursion stops where this filter is empty. A chain of
            // DataCateEid values that loops back would recurse without end.
            var list = webmodel.Where(c => c.DataCateEid.Equals(pid));

            foreach (var model in list)
            {
                stbd.Append(string.Format("<ul class='qjlist1'>"));
                stbd.Append(string.Format("<li class='l3' id='item'>{0}</li>", model.DataCateId.ToString()));
                stbd.Append(string.Format("<li class='l2' id='item'>{0}</li>", model.DataCateName.ToString()));
                stbd.Append(string.Format("<li class='l5' id='item'>{0}</li>", model.DataCateTime.ToString()));
                // The category id fills the edit link, the add-child link and the argument of the
                // dels call behind the delete button.
                stbd.Append(string.Format("<li class='l5' id='item'><a href='Admin_DataCateGorytypeEdit.aspx?Catesid={0}'>编辑</a><a href='Admin_DataCateGorytype.aspx?Catesid={0}'>添加子分类</a><button style='color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -9px;' onclick='dels(\"{0}\")'>删除</button>\r\n                </li>", model.DataCateId.ToString()));
                stbd.Append(string.Format("</ul>"));
                // The nested output goes into a div hidden with display:none, and every such div
                // gets the same id, seb.
                stbd.Append(string.Format("<div id=\"seb\" style=\"display:none;\">{0}</div>",CataGorylist(model.DataCateId)));
            }
            return stbd.ToString();
        }
    }
}

/*
 * Renders the rotation list for signed-in admins as HTML rows showing id, name, link and time.
 * Each row has an edit link and a delete button that calls the page script function bodel with the
 * rotation id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using com.DAL.Base;
using Model.noodles;
using dal.noodles;
namespace noodles.admin
{
    public class Admin_RotationList : Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if (AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }
        }
        public string Lunbolist()
        {
            StringBuilder strHtml = new StringBuilder();
            // The 1=1 clause applies no filter. Only the four columns the row template uses are
            // selected, ordered by RotationTime.
            List<Rotationfor> listClass = RotationDal.m_RotationforDal.GetList("1=1", 10, 1, true, "RotationId,RotationName,RotationLink,RotationTime", "RotationTime");
            foreach (Rotationfor rotation in listClass)
            {
                // {0} is used three times: in the id cell, in the edit link's Lunid parameter and
                // in the bodel call.
                strHtml.Append(string.Format(@"<ul class=""newslist"">
                    <li class=""l4"">{0}</li>
                    <li class=""l5"">{1}</li>
             <li class=""l2""><p>{2}</p>
</li><li class=""l4"">{3}</li><li class=""l6""><a href=""Admin_RotationEdit.aspx?Lunid={0}"">编辑</a><button style=""color: #fff;font-size: 14px;width: 60px;cursor: pointer;border: 0;background-color: #009688;border-radius: 2px;height: 25px;margin-top: -5px;"" onclick=""bodel({0})"">删除</button></li>
                </ul>", rotation.RotationId, rotation.RotationName, rotation.RotationLink, rotation.RotationTime));
            }
            return strHtml.ToString();
        }
    }
}

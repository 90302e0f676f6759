/*
 * Guards an admin page and gives its markup the data for one clause, chosen by the Clausesid query
 * value. clausecv builds a row of eleven tab links, one per clause id from 1 to 11, and gives
 * class a1 to the tab whose id matches the loaded clause. clauseid, clausename and clausectt
 * return that clause's id, name and content text. Every method reads Clauseid, which re-parses the
 * query on each access, and makes its own GetModel call, so the clause is queried once per method
 * used. An id that is missing, unparsable, not positive or without a row gives an empty string.
 */
using Model.noodles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace noodles.admin
{
    public partial class Admin_Clause : System.Web.UI.Page
    {
        private int _Clauseid;
        /// <summary>
        /// Read from the Clausesid query key, not Clauseid. Each read parses again and overwrites
        /// the field. A value such as "x" or "99999999999" makes int.Parse throw, and the catch
        /// returns 0. A value like "-2" comes through as -2 and fails the later &gt; 0 tests.
        /// </summary>
        public int Clauseid
        {
            get
            {
                try
                {
                    _Clauseid = Request.QueryString["Clausesid"] == null ? 0 : int.Parse(Request.QueryString["Clausesid"]);
                }
                catch
                {
                    _Clauseid = 0;
                }
                return _Clauseid;
            }

        }
        /// <summary>
        /// Response.Redirect ends the request by default, so the render-time methods below never
        /// run for a visitor without a current admin.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (dal.noodles.AdminforDal.CurrentUser() == null)
            {
                Response.Redirect("Admin_Login.aspx");
            }

        }
        /// <summary>
        /// Builds the tab strip for the clause pages. The whole body sits in a try, so any failure,
        /// including a database error from GetModel, leaves the method as one new Exception with a
        /// fixed message. For Clausesid=4 with a stored row 4, the output is eleven anchors in
        /// order 1 to 11, and only the fourth has class a1. For Clausesid=0 the lookup is skipped
        /// and the result is empty.
        /// </summary>
        public string clausecv()
        {
            try
            {
                StringBuilder strhtml = new StringBuilder();
                // A zero or negative id skips the database and returns an empty strip. This
                // includes the 0 that a bad query value produces.
                if (Clauseid > 0)
                {
                    // A missing row stands as an empty clause (id 0), which matches no branch, so
                    // no tabs are shown.
                    Clausefor clause = dal.noodles.ClauseforDal.m_ClauseforDal.GetModel("ClauseId=@ClauseId",
                        new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clauseid } }) ?? new Clausefor();
                    // The if blocks are not chained with else, but ClauseId holds one value, so at
                    // most one block appends. Each block writes the same eleven links and differs
                    // only in which one gets class a1. Id 1 marks the first link.
                    if (clause.ClauseId == 1)
                    {
                        // These format strings have no {n} placeholders, so string.Format returns
                        // them unchanged. A literal brace added to one would make it throw
                        // FormatException, which the catch below turns into the generic exception.
                        // Each href points back to this page with a new Clausesid, so clicking a
                        // tab reloads the page with that clause selected.
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\" class=\"a1\">注册协议</a>"));
                        // For every link in every block, the anchor id rtitN, the Clausesid value
                        // N and the link's position in the row all match.
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        // Every block ends with eleven links. A twelfth clause would need a new
                        // line in each block, plus a new block of its own.
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 2: the second link (Clausesid=2, id rtit2) takes class a1 and the first
                    // link loses it. All other markup is as in the id 1 block.
                    if (clause.ClauseId == 2)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\" class=\"a1\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 3: class a1 sits on the third link (rtit3). The rest of the row is the
                    // same as in the other blocks, so any change to a label or href must be
                    // repeated in all eleven blocks.
                    if (clause.ClauseId == 3)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\" class=\"a1\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 4: only the fourth link (rtit4) is marked with class a1.
                    if (clause.ClauseId == 4)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\" class=\"a1\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 5: the fifth link (rtit5) has class a1, and the other ten anchors stay
                    // plain.
                    if (clause.ClauseId == 5)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\" class=\"a1\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 6: class a1 goes to the sixth link (rtit6).
                    if (clause.ClauseId == 6)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\" class=\"a1\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 7: class a1 goes to the seventh link (rtit7). The labels come in the same
                    // fixed order as in every other block.
                    if (clause.ClauseId == 7)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\" class=\"a1\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 8: the eighth link (rtit8) is the marked one.
                    if (clause.ClauseId == 8)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\" class=\"a1\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 9: the ninth link (rtit9) gets class a1.
                    if (clause.ClauseId == 9)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\" class=\"a1\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    // Id 10: the tenth link (rtit10) gets class a1. Its href ends in Clausesid=10,
                    // which the Clauseid getter parses like any other number.
                    if (clause.ClauseId == 10)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\" class=\"a1\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\">技术支持</a>"));
                    }
                    if (clause.ClauseId == 11)
                    {
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=1\"  id=\"rtit1\">注册协议</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=2\"  id=\"rtit2\">关于我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=3\"  id=\"rtit3\">广告合作</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=4\"  id=\"rtit4\">联系我们</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=5\"  id=\"rtit5\">隐私条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=6\"  id=\"rtit6\">免责声明</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=7\"  id=\"rtit7\">发布条款</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=8\"  id=\"rtit8\">公司资质</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=9\"  id=\"rtit9\">网站帮助</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=10\"  id=\"rtit10\">审核规范</a>"));
                        strhtml.Append(string.Format("<a href=\"./Admin_Clause.aspx?Clausesid=11\"  id=\"rtit11\" class=\"a1\">技术支持</a>"));
                    }
                }
                // The builder is empty here when the id was not positive or no block matched;
                // otherwise it holds eleven anchors.
                return strhtml.ToString();
            }
            catch (Exception)
            {
                // The new exception is thrown without the caught one as its inner exception. The
                // caller sees only this fixed message, not the type or text of the failure that
                // led here.
                throw new Exception("看什么看，莫得东西了");
            }
        }
        /// <summary>
        /// Returns the loaded clause's id as text, for example "3" for Clausesid=3 when row 3
        /// exists; otherwise it returns an empty string. It runs its own GetModel query and has no
        /// try block, so a database error reaches the caller as it was thrown.
        /// </summary>
        public string clauseid()
        {
            StringBuilder strhtml = new StringBuilder();
            if (Clauseid > 0)
            {
                Clausefor clause = dal.noodles.ClauseforDal.m_ClauseforDal
                 .GetModel("ClauseId=@ClauseId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clauseid } });
                // Unlike in clausecv, a missing row here stays null and is skipped, so the result
                // is empty.
                if (clause != null)
                {
                    strhtml.Append(string.Format("{0}", clause.ClauseId.ToString()));
                }

            }
            return strhtml.ToString();
        }
        /// <summary>
        /// Returns the ClauseName of the selected clause. It makes a separate GetModel call with
        /// the same filter and parameter as the other methods.
        /// </summary>
        public string clausename()
        {
            StringBuilder strhtml = new StringBuilder();
            if (Clauseid > 0)
            {
                Clausefor clause = dal.noodles.ClauseforDal.m_ClauseforDal
                 .GetModel("ClauseId=@ClauseId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clauseid } });
                if (clause != null)
                {
                    strhtml.Append(string.Format("{0}", clause.ClauseName.ToString()));
                }
            }
            return strhtml.ToString();
        }
        /// <summary>
        /// Returns the ClauseCtt text of the selected clause as stored. string.Format("{0}", ...)
        /// inserts the value exactly as it is.
        /// </summary>
        public string clausectt()
        {
            StringBuilder strhtml = new StringBuilder();
            if (Clauseid > 0)
            {
                Clausefor clause = dal.noodles.ClauseforDal.m_ClauseforDal
                 .GetModel("ClauseId=@ClauseId", new List<com.DAL.Base.dbParam>() { new com.DAL.Base.dbParam() { ParamName = "@ClauseId", ParamValue = Clauseid } });
                // A null model means no row exists for this id, so the result stays empty.
                if (clause != null)
                {
                    strhtml.Append(string.Format("{0}", clause.ClauseCtt.ToString()));
                }
            }
            return strhtml.ToString();
        }
    }
}

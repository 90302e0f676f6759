using System.Collections.Generic;
using com.DAL.Base;
using com.Utility;
using Model.noodles;

namespace dal.noodles
{
    /// <summary>
    /// Data layer of Adminfor.
    /// </summary>
    public class AdminforDal : BaseDAL<Adminfor>
    {
        public static readonly AdminforDal m_AdminforDal = new AdminforDal();

        /// <summary>
        /// The admin that the LoginUser cookie names ("IP-name-password hash", as the login writes
        /// it), when the cookie comes from the same address and still matches the account; else null.
        /// </summary>
        public static Adminfor CurrentUser()
        {
            string cookie = cookieHelper.GetCookie("LoginUser");
            string value = string.IsNullOrEmpty(cookie) ? null : cookieHelper.DecryptCookie(cookie);
            if (value == null) return null;
            int first = value.IndexOf('-'), last = value.LastIndexOf('-');
            if (first < 0 || last <= first || value.Substring(0, first) != WebHelp.GetIP()) return null;
            return m_AdminforDal.GetModel("AdminName=@name and AdminPwd=@pwd", new List<dbParam>()
            {
                new dbParam("@name", value.Substring(first + 1, last - first - 1)),
                new dbParam("@pwd", value.Substring(last + 1))
            });
        }
    }
}

namespace noodles.admin
{
    public partial class Admin_NewAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

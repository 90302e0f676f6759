namespace noodles.admin
{
    public partial class Admin_NewEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

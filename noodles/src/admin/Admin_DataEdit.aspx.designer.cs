namespace noodles.admin
{
    public partial class Admin_DataEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}

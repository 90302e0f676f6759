namespace noodles.APP
{
    public partial class index
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputText gamesid;
    }
}

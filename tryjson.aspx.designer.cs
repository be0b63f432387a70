public partial class tryjson
{
    protected global::System.Web.UI.WebControls.Label lblJson;

    protected global::System.Web.UI.WebControls.Label lbl2;

    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

    protected new global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}

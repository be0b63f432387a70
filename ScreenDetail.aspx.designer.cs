public partial class ScreenDetail
{
    protected global::System.Web.UI.WebControls.TextBox txtScreenID;

    protected global::System.Web.UI.WebControls.TextBox txtScreenCode;

    protected global::System.Web.UI.WebControls.TextBox txtTitle;

    protected global::System.Web.UI.WebControls.TextBox txtTitleQuery;

    protected global::System.Web.UI.WebControls.TextBox txtDataQuery;

    protected global::System.Web.UI.WebControls.TextBox txtFilter;

    protected global::System.Web.UI.WebControls.TextBox txtItemHeight;

    protected global::System.Web.UI.WebControls.TextBox txtItemDesign;

    protected global::System.Web.UI.WebControls.TextBox txtApproval;

    protected global::System.Web.UI.WebControls.Button btnSubmit;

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

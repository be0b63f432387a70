public partial class web_SalesInquiryItemList
{
    protected global::System.Web.UI.HtmlControls.HtmlAnchor linkBackPress;
    protected global::System.Web.UI.WebControls.Repeater rptrDesign1;
}

public partial class web_SalesQuotationHeaderAddEdit
{
    protected global::System.Web.UI.HtmlControls.HtmlAnchor linkBackPress;
    protected global::System.Web.UI.WebControls.TextBox txtSearch;
    protected global::System.Web.UI.WebControls.TextBox txtCustomer;
    protected global::System.Web.UI.WebControls.Repeater rptrCustCodeName;
    protected global::System.Web.UI.WebControls.TextBox txtCustomerCode;
    protected global::System.Web.UI.WebControls.DropDownList ddlSeries;
    protected global::System.Web.UI.WebControls.TextBox txtDocNo;
    protected global::System.Web.UI.WebControls.TextBox txtDocDate;
    protected global::System.Web.UI.WebControls.TextBox txtCurrency;
    protected global::System.Web.UI.WebControls.TextBox txtContactPerson;
    protected global::System.Web.UI.WebControls.DropDownList ddlSalesExecutive;
    protected global::System.Web.UI.WebControls.TextBox txtReference;
    protected global::System.Web.UI.WebControls.TextBox txtRemarks;
    protected global::System.Web.UI.WebControls.TextBox txtDocumentStatus;
    protected global::System.Web.UI.WebControls.TextBox txtValidUptoDate;
    protected global::System.Web.UI.WebControls.TextBox txtBasicValue;
    protected global::System.Web.UI.WebControls.TextBox txtDiscountPer;
    protected global::System.Web.UI.WebControls.TextBox txtSubject;
    protected global::System.Web.UI.WebControls.TextBox txtDeliveryDate;
    protected global::System.Web.UI.WebControls.TextBox txtTermsAndConditions;
    protected global::System.Web.UI.WebControls.TextBox txtNetValue;
    protected global::System.Web.UI.WebControls.Button btnItems;
    protected global::System.Web.UI.WebControls.Button btnSave;
}

using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class web_SalesInquiryDetailAddEdit {

    protected System.Web.UI.HtmlControls.HtmlAnchor linkBackPress;

    protected System.Web.UI.WebControls.TextBox txtSearch;

    protected System.Web.UI.WebControls.TextBox txtSalesItemCodeName;

    protected System.Web.UI.WebControls.Repeater rptrSalesItemlist;

    protected System.Web.UI.WebControls.TextBox txtSalesItemCode;

    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

    protected System.Web.UI.WebControls.TextBox txtSalesItemName;

    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

    protected System.Web.UI.WebControls.TextBox txtQuantity;

    protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

    protected System.Web.UI.WebControls.TextBox txtUOM;

    protected System.Web.UI.WebControls.DropDownList ddlAction;

    protected System.Web.UI.WebControls.TextBox txtRemarks;

    protected System.Web.UI.WebControls.Button btnSave;

    protected System.Web.UI.WebControls.Button btnDelete;

    protected global::System.Web.Profile.DefaultProfile Profile {
        get {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance {
        get {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}

using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DrariFen.Lib;
using System.Data.SqlClient;

public partial class Index : System.Web.UI.Page
{
	//-------------بسم الله الرحمن الرحيم------------------
    protected void Page_Load(object sender, EventArgs e)
    {

    }

}

using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DrariFen.Lib;
using System.Data.SqlClient;

public partial class Index : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }

}

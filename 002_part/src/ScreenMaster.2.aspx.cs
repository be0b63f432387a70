using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ScreenMaster : System.Web.UI.Page
{
    /// <summary>
    /// Left empty because GridView1 binds itself through SqlDataSource1 declaratively.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

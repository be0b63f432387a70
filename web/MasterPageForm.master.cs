/*
 * Code-behind for a master page that wraps form pages in three content placeholders inside one
 * server form; its load handler adds no behaviour.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public class web_MasterPageForm : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected ContentPlaceHolder ContentPlaceHolder2;
    protected HtmlForm form1;
    protected ContentPlaceHolder ContentPlaceHolder3;

    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

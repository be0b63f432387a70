using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using System.Web.Services;
using System.Web.Script.Serialization;
public partial class MobileAPI : System.Web.UI.Page
{
	//-------------بسم الله الرحمن الرحيم------------------
}

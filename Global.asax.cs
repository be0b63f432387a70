namespace ASP
{
    // The application class that the designer files' ApplicationInstance properties name.
    public class global_asax : System.Web.HttpApplication
    {
    }
}

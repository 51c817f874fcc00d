namespace ASP
{
	// The application class the pages name; there is no Global.asax (ASP.NET would generate a second one).
	public class global_asax : System.Web.HttpApplication
	{
	}
}

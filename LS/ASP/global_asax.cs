using System;
using System.Web;

/// <summary>The console's application class, as the generated pages name it from the global namespace.</summary>
public class global_asax : HttpApplication
{
}

namespace ASP
{
    /// <summary>The application class of /global.asax; application start loads the shared settings.</summary>
    public class global_asax : global::global_asax
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            Application["hdsetup"] = LS.DB.ExecuteDataset("SELECT * FROM htblsetup");
        }
    }
}

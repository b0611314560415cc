using System;
using System.Collections.Generic;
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
            Application["runningSessions"] = new Dictionary<string, LS.Models.WebUser>();
        }

        /// <summary>Each running web session is listed with its user's agent, so the help desk shows which agents are online.</summary>
        protected void Session_Start(object sender, EventArgs e)
        {
            var sessions = (Dictionary<string, LS.Models.WebUser>)Application["runningSessions"];
            lock (sessions) sessions[Session.SessionID] = new LS.Models.WebUser { AgentId = LS.User.Current().AgentId };
        }

        protected void Session_End(object sender, EventArgs e)
        {
            var sessions = (Dictionary<string, LS.Models.WebUser>)Application["runningSessions"];
            lock (sessions) sessions.Remove(Session.SessionID);
        }
    }
}

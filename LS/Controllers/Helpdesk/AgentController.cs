using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Caching;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    public static class AgentController
    {
        /// <summary>A copy of the help desk agents by agent id, from a cache that is reloaded every minute.</summary>
        public static Dictionary<int, Agent> GetClonedCachedAgents()
        {
            // Rebuilt on a miss. The entry expires one minute after it is loaded, and reads do not
            // extend it.
            if (!(HttpRuntime.Cache["LS.Agents"] is Dictionary<int, Agent> agents))
            {
                agents = new Dictionary<int, Agent>();
                // If an agentid repeats, the later row overwrites the earlier one instead of
                // throwing.
                foreach (DataRow row in DB.ExecuteDataset("SELECT agentid FROM htblagents").Rows)
                    agents[Convert.ToInt32(row["agentid"])] = new Agent { AgentID = Convert.ToInt32(row["agentid"]) };
                HttpRuntime.Cache.Insert("LS.Agents", agents, null, DateTime.Now.AddMinutes(1), Cache.NoSlidingExpiration);
            }
            // Fresh Agent objects, so callers can change them without touching the cached ones.
            // Only AgentID is carried over.
            return agents.ToDictionary(agent => agent.Key, agent => new Agent { AgentID = agent.Value.AgentID });
        }
    }
}

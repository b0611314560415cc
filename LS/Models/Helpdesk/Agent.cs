namespace LS.Models.Helpdesk
{
    /// <summary>A help desk agent (htblagents), as the agent cache holds it.</summary>
    public class Agent
    {
        public int AgentID { get; set; }
    }
}

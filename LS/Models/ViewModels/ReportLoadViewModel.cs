using System.Data;

namespace LS.Models.ViewModels
{
    /// <summary>A report as the report page shows it: its title and the rows of its query, or why there is none.</summary>
    public class ReportLoadViewModel
    {
        public string Title { get; set; } = "";
        public DataTable Data { get; set; } = new DataTable();
        /// <summary>Set when no report could be loaded.</summary>
        public string Error { get; set; }
    }
}

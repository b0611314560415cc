using System.Collections.Generic;
using System.Data;

namespace LS.Models.ViewModels
{
    /// <summary>What the chart widget draws: the report's rows and the widget's settings.</summary>
    public class ChartViewModel
    {
        /// <summary>"" draws the chart; otherwise the message shown instead.</summary>
        public string Error = "";
        public string Title = "";
        public string ChartTypeSelected;
        /// <summary>Column 0 holds the labels, the other columns the values.</summary>
        public DataTable Data = new DataTable();
        /// <summary>One JavaScript array of numbers per value column.</summary>
        public List<string> DataList = new List<string>();
        public List<string> CustomColors = new List<string>();
        public string Max = "0", Min = "0";
        public int Height, LegendFontSize, AxisFontSize;
        public bool Showlegend, Showdata;
        public string LegendPosition;
    }
}

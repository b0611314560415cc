using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS.Models.ViewModels;
using LS.Widgets;

/// <summary>Code behind of the chart widget (~/Widgets/Chart.aspx): draws a report's rows as a chart.</summary>
public class Controls_chart : LS.NoViewStatePage
{
    protected RadioButtonList charttype;
    protected DropDownList report;
    protected TextBox txtshowtop;
    protected TextBox txtheight;
    protected CheckBox chkdatatable;
    protected CheckBox chkShowlegend;
    protected DropDownList drplegendposition;
    protected TextBox txtLegendFontSize;
    protected TextBox txtAxisFontSize;
    protected Button save;
    protected HtmlForm WidgetForm;
    protected DataGrid tabledata;

    /// <summary>The widget's instance on the dashboard, written into element ids.</summary>
    public string TabControlID = "";
    public ChartViewModel ViewModel = new ChartViewModel();

    /// <summary>
    /// The keys are the drop-down values, and the values are the position names that the chart
    /// script and the legend markup test for.
    /// </summary>
    private static readonly Dictionary<string, string> LegendPositions = new Dictionary<string, string> { ["n"] = "top", ["e"] = "right", ["s"] = "bottom", ["w"] = "left" };

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Widgets_View);
        // Everything other than letters, digits, underscores and hyphens is stripped, because
        // TabControlID is written unencoded into ids, CSS selectors and script.
        TabControlID = Regex.Replace(Request.QueryString["TabControlID"] ?? "", "[^A-Za-z0-9_-]", "");
        // Each setting name equals the ID of the control that edits it.
        var settings = WidgetSettings.Load("chart", "charttype", "report", "txtshowtop", "txtheight", "chkdatatable", "chkShowlegend", "drplegendposition", "txtLegendFontSize", "txtAxisFontSize");

        // The stored values stay in English lower case, while the captions are title-cased and
        // then translated.
        foreach (var type in new[] { "line", "bar", "column", "pie", "doughnut" })
            charttype.Items.Add(new ListItem(LS.Tr.Do(CultureInfo.InvariantCulture.TextInfo.ToTitleCase(type)), type));
        foreach (DataRow row in LS.DB.ExecuteDataset("SELECT ReportID, ReportTitle FROM tsysReports ORDER BY ReportTitle").Rows)
            report.Items.Add(new ListItem(Convert.ToString(row["ReportTitle"]), Convert.ToString(row["ReportID"])));
        save.Text = LS.Tr.Do("Save Settings");

        var vm = ViewModel;
        // A stored chart type that is not one of the five falls back to "column".
        vm.ChartTypeSelected = charttype.SelectedValue = charttype.Items.FindByValue(settings.Text("charttype"))?.Value ?? "column";
        // When no item matches, the drop-down keeps its first report selected. With no reports at
        // all, the lookup below finds no row and the widget asks for a report.
        report.Items.FindByValue(settings.Text("report"))?.Selected = true;
        // The stored count limits the rows taken below. 0 or a negative count gives an empty
        // chart.
        var top = settings.Number("txtshowtop", 10);
        txtshowtop.Text = top.ToString();
        vm.Height = settings.Number("txtheight", 300);
        // The height box shows the stored text as is, while the chart uses the number, or 300 when
        // none is stored.
        txtheight.Text = settings.Text("txtheight");
        // Any non-empty stored value counts as checked.
        chkdatatable.Checked = vm.Showdata = settings.Text("chkdatatable") != "";
        chkShowlegend.Checked = vm.Showlegend = settings.Text("chkShowlegend") != "";
        drplegendposition.SelectedValue = LegendPositions.ContainsKey(settings.Text("drplegendposition")) ? settings.Text("drplegendposition") : "n";
        vm.LegendPosition = LegendPositions[drplegendposition.SelectedValue];
        // Example: a stored 25 becomes 20 and a stored 5 becomes 9. The axis size below is clamped
        // to 9–14 the same way.
        vm.LegendFontSize = Math.Min(20, Math.Max(9, settings.Number("txtLegendFontSize", 12)));
        vm.AxisFontSize = Math.Min(14, Math.Max(9, settings.Number("txtAxisFontSize", 12)));
        txtLegendFontSize.Text = vm.LegendFontSize.ToString();
        txtAxisFontSize.Text = vm.AxisFontSize.ToString();

        // The error path returns before Title and Data are set. The render then shows only the
        // error, with no script or canvas.
        var chosen = LS.DB.ExecuteDataset("SELECT ReportTitle, ReportQuery FROM tsysReports WHERE ReportID = @id", LS.DB.NewDBParameter("@id", report.SelectedValue));
        if (chosen.Rows.Count == 0)
        {
            vm.Error = LS.Tr.Do("Choose a report in the settings.");
            return;
        }
        vm.Title = Convert.ToString(chosen.Rows[0]["ReportTitle"]);
        try
        {
            // The report's stored SQL runs as it is stored.
            var rows = LS.DB.ExecuteDataset(Convert.ToString(chosen.Rows[0]["ReportQuery"]));
            // Clone copies the columns only. The next line adds just the first top rows.
            vm.Data = rows.Clone();
            foreach (var row in rows.Rows.Cast<DataRow>().Take(top)) vm.Data.ImportRow(row);
            // The check runs after the import and is caught below, so its message becomes the
            // widget's error.
            if (vm.Data.Columns.Count < 2) throw new InvalidOperationException(LS.Tr.Do("The report needs a label column and at least one value column."));
            var values = new List<double>();
            for (var col = 1; col < vm.Data.Columns.Count; col++)
            {
                // Every value column must convert to a number. A NULL or non-numeric cell throws,
                // and its message becomes the widget's error.
                var column = vm.Data.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r[col], CultureInfo.InvariantCulture)).ToList();
                values.AddRange(column);
                // Example: values 1 and 2.5 give "[1,2.5]". DataList holds one entry per value
                // column in column order, and the render reads it by col - 1.
                vm.DataList.Add("[" + string.Join(",", column.Select(v => v.ToString(CultureInfo.InvariantCulture))) + "]");
            }
            // With no rows, Max and Min keep their defaults.
            if (values.Count > 0)
            {
                vm.Max = values.Max().ToString(CultureInfo.InvariantCulture);
                vm.Min = values.Min().ToString(CultureInfo.InvariantCulture);
            }
        }
        catch (Exception ex)
        {
            vm.Error = ex.Message;
            return;
        }
        // The grid is bound only when it is shown, and never after an error, because the error
        // path returns earlier.
        if (vm.Showdata)
        {
            tabledata.DataSource = vm.Data;
            tabledata.DataBind();
        }
    }
}

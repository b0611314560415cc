/*
 * Builds and renders a chart widget: a hidden settings form, a style block, a client script that
 * turns ViewModel.Data into a Chart.js chart, a canvas with an optional legend container, and an
 * optional DataGrid. FrameworkInitialize calls __BuildControlTree, which runs one builder per
 * control, stores each in its base-class field and attaches them as children in a fixed order. The
 * two render delegates write literal markup and render those children by position, so child order
 * and Controls indices must stay in step. TabControlID is appended to the element ids that the
 * styles, script and markup share, which keeps one widget's pieces linked.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.DynamicData;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Ralvorix;
    
    
    /// <summary>
    /// Assigns the control fields declared by Controls_chart and reads ViewModel and TabControlID
    /// from it, so after FrameworkInitialize those fields refer to the live controls in this page's
    /// tree. Implements IHttpHandler so the page class itself serves requests through
    /// ProcessRequest.
    /// </summary>
    public class widgets_chart_aspx : Controls_chart, System.Web.IHttpHandler {
        /// <summary>
        /// Set true after the first constructor run has built the dependency list. Because it is
        /// static, every instance of this page type shares it, and later instances skip that work.
        /// </summary>
        static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency object from GetWrappedFileDependencies. It is written once
        /// and then passed to AddWrappedFileDependencies by each instance in FrameworkInitialize,
        /// which runs after construction, so it is always set by then.
        /// </summary>
        static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public widgets_chart_aspx() {
            // Assigned on every construction, not just the first, because it is per-instance
            // control state. The static guard below covers only the shared dependency list.
            this.AppRelativeVirtualPath = "~/Widgets/Chart.aspx";
            if ((widgets_chart_aspx.@__initialized == false)) {
                string[] dependencies;
                // Two entries: the markup file and its code-behind file, both app-relative, so the
                // dependency set covers both.
                dependencies = new string[2];
                dependencies[0] = "~/Widgets/Chart.aspx";
                dependencies[1] = "~/Widgets/chart.aspx.cs";
                widgets_chart_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                widgets_chart_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Creates the chart-type radio list and returns it to __BuildControlWidgetForm, which
        /// attaches it as the form's first child. Most builders that follow repeat this pattern.
        /// They ask HttpRuntime.WebObjectActivator for the instance when an activator is configured
        /// and otherwise call the constructor. They store the object in the page field and apply
        /// the page's stylesheet skin. Only then do they set explicit properties, so values set
        /// here override any skin values.
        /// </summary>
        private System.Web.UI.WebControls.RadioButtonList @__BuildControlcharttype() {
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.RadioButtonList)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.RadioButtonList))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.RadioButtonList();
            }
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            // The field is set before any property, so the page field and the child added to the
            // form are the same object, and later reads of this.charttype see the configured
            // control.
            this.charttype = @__ctrl;
            
            #line default
            #line hidden
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "charttype";
            
            #line default
            #line hidden
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            
            #line default
            #line hidden
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(380D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            // Horizontal direction with five items per row: if eight options were bound, they
            // would render as a row of five and a row of three inside the 380-pixel-wide list.
            @__ctrl.RepeatColumns = 5;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the report drop-down with only its ID set. It becomes the form's second child,
        /// which __RenderWidgetForm renders as Controls[1] in the Report row.
        /// </summary>
        private System.Web.UI.WebControls.DropDownList @__BuildControlreport() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.DropDownList)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.DropDownList();
            }
            
            #line 66 "C:\LSScans\Widgets\Chart.aspx"
            this.report = @__ctrl;
            
            #line default
            #line hidden
            
            #line 66 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 66 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "report";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the show-top text box, the form's third child (Controls[2]). Width is set to 100%
        /// through the property. A raw style attribute of width 40px and a class attribute of
        /// 'number required' are added through IAttributeAccessor, and attributes set this way are
        /// written into the rendered tag as given.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtshowtop() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            this.txtshowtop = @__ctrl;
            
            #line default
            #line hidden
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "txtshowtop";
            
            #line default
            #line hidden
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 40px;");
            
            #line default
            #line hidden
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Class", "number required");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the height text box, the form's fourth child (Controls[3]). It gets the same
        /// width settings as the show-top box but no class attribute, and its row in the edit panel
        /// ends with an 'auto/px' hint.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtheight() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            
            #line 72 "C:\LSScans\Widgets\Chart.aspx"
            this.txtheight = @__ctrl;
            
            #line default
            #line hidden
            
            #line 72 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 72 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            
            #line 72 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "txtheight";
            
            #line default
            #line hidden
            
            #line 72 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 40px;");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 'Show data table' check box, the form's fifth child (Controls[4]), rendered
        /// alone in a two-column-wide row of the edit panel.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkdatatable() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            
            #line 74 "C:\LSScans\Widgets\Chart.aspx"
            this.chkdatatable = @__ctrl;
            
            #line default
            #line hidden
            
            #line 74 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 74 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Text = "Show data table";
            
            #line default
            #line hidden
            
            #line 74 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "chkdatatable";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 'Show legend' check box, the form's sixth child (Controls[5]).
        /// __RenderWidgetForm writes it in the same cell as the legend-position list that follows
        /// it.
        /// </summary>
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkShowlegend() {
            System.Web.UI.WebControls.CheckBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.CheckBox();
            }
            
            #line 78 "C:\LSScans\Widgets\Chart.aspx"
            this.chkShowlegend = @__ctrl;
            
            #line default
            #line hidden
            
            #line 78 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 78 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Text = "Show legend";
            
            #line default
            #line hidden
            
            #line 78 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "chkShowlegend";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// The four ListItem builders use a plain constructor, without the activator or a skin.
        /// Each pairs a one-letter Value with a display Text, here 'n' with Top.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            
            System.Web.UI.WebControls.ListItem __ctrl;
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Value = "n";
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Text = "Top";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Second legend-position option: Value 'e', Text Right.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            
            System.Web.UI.WebControls.ListItem __ctrl;
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Value = "e";
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Text = "Right";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Third legend-position option: Value 's', Text Bottom.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            
            System.Web.UI.WebControls.ListItem __ctrl;
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Value = "s";
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Text = "Bottom";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Fourth legend-position option: Value 'w', Text Left.
        /// </summary>
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            
            System.Web.UI.WebControls.ListItem __ctrl;
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl = new System.Web.UI.WebControls.ListItem();
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Value = "w";
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            __ctrl.Text = "Left";
            
            #line default
            #line hidden
            return __ctrl;
        }
        
        /// <summary>
        /// Fills the legend-position Items collection in a fixed order, so the list shows Top,
        /// Right, Bottom, Left. If no item is marked selected, the browser posts the first option,
        /// Value 'n'.
        /// </summary>
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1 = this.@__BuildControl__control3();
            
            #line 80 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl2 = this.@__BuildControl__control4();
            
            #line 81 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl3 = this.@__BuildControl__control5();
            
            #line 82 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl4 = this.@__BuildControl__control6();
            
            #line 83 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Add(@__ctrl4);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Builds the legend-position drop-down, the form's seventh child (Controls[6]). Its
        /// options are added after ID and skin are applied, by handing its Items collection to
        /// __BuildControl__control2.
        /// </summary>
        private System.Web.UI.WebControls.DropDownList @__BuildControldrplegendposition() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.DropDownList)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.DropDownList))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.DropDownList();
            }
            
            #line 79 "C:\LSScans\Widgets\Chart.aspx"
            this.drplegendposition = @__ctrl;
            
            #line default
            #line hidden
            
            #line 79 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 79 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "drplegendposition";
            
            #line default
            #line hidden
            
            #line 80 "C:\LSScans\Widgets\Chart.aspx"
            this.@__BuildControl__control2(@__ctrl.Items);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the legend font-size text box, the form's eighth child (Controls[7]). Besides the
        /// width and class settings, it writes min 9 and max 20 markup attributes. The size the
        /// style block and legend options actually use comes from ViewModel.LegendFontSize.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtLegendFontSize() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            this.txtLegendFontSize = @__ctrl;
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "txtLegendFontSize";
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 40px;");
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Class", "number required");
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("min", "9");
            
            #line default
            #line hidden
            
            #line 87 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("max", "20");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the axis font-size text box, the form's ninth child (Controls[8]). It has the
        /// same settings as the legend box except a max attribute of 14 instead of 20. The axis
        /// tick and pie label sizes in the script come from ViewModel.AxisFontSize.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtAxisFontSize() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.TextBox();
            }
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            this.txtAxisFontSize = @__ctrl;
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "txtAxisFontSize";
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "width: 40px;");
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Class", "number required");
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("min", "9");
            
            #line default
            #line hidden
            
            #line 91 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("max", "14");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the save button, the form's tenth and last child (Controls[9]), rendered after
        /// the settings table inside the edit panel. Both CSS classes go through CssClass, so they
        /// appear together in the rendered class attribute.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.Button)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.Button))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.Button();
            }
            
            #line 94 "C:\LSScans\Widgets\Chart.aspx"
            this.save = @__ctrl;
            
            #line default
            #line hidden
            
            #line 94 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 94 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.CssClass = "widgetssavebutton chartSubmit";
            
            #line default
            #line hidden
            
            #line 94 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "save";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the settings form and its ten children. The order of the builder calls below
        /// fixes each child's index, and __RenderWidgetForm relies on it: 0 chart type, 1 report, 2
        /// show top, 3 height, 4 data table, 5 show legend, 6 legend position, 7 legend font size,
        /// 8 axis font size, 9 save. Inserting or moving a control here without updating those
        /// indices would render the wrong control in a row.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlWidgetForm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            
            #line 42 "C:\LSScans\Widgets\Chart.aspx"
            this.WidgetForm = @__ctrl;
            
            #line default
            #line hidden
            
            #line 42 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmwidget");
            
            #line default
            #line hidden
            
            #line 42 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "WidgetForm";
            
            #line default
            #line hidden
            
            #line 42 "C:\LSScans\Widgets\Chart.aspx"
            // Target names the browsing context that receives the form's response, so a submit
            // loads into the frame or window named frmwidget rather than replacing the current
            // document.
            @__ctrl.Target = "frmwidget";
            
            #line default
            #line hidden
            
            #line 43 "C:\LSScans\Widgets\Chart.aspx"
            // Index 0 of the form's Controls, because each AddParsedSubObject call below appends
            // in call order.
            System.Web.UI.WebControls.RadioButtonList @__ctrl1 = this.@__BuildControlcharttype();
            
            #line default
            #line hidden
            
            #line 43 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 44 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.DropDownList @__ctrl2 = this.@__BuildControlreport();
            
            #line default
            #line hidden
            
            #line 44 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 45 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControltxtshowtop();
            
            #line default
            #line hidden
            
            #line 45 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl3);
            
            #line default
            #line hidden
            
            #line 46 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.@__BuildControltxtheight();
            
            #line default
            #line hidden
            
            #line 46 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl4);
            
            #line default
            #line hidden
            
            #line 47 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.CheckBox @__ctrl5 = this.@__BuildControlchkdatatable();
            
            #line default
            #line hidden
            
            #line 47 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl5);
            
            #line default
            #line hidden
            
            #line 48 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.CheckBox @__ctrl6 = this.@__BuildControlchkShowlegend();
            
            #line default
            #line hidden
            
            #line 48 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl6);
            
            #line default
            #line hidden
            
            #line 49 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.DropDownList @__ctrl7 = this.@__BuildControldrplegendposition();
            
            #line default
            #line hidden
            
            #line 49 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl7);
            
            #line default
            #line hidden
            
            #line 50 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.TextBox @__ctrl8 = this.@__BuildControltxtLegendFontSize();
            
            #line default
            #line hidden
            
            #line 50 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl8);
            
            #line default
            #line hidden
            
            #line 51 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.TextBox @__ctrl9 = this.@__BuildControltxtAxisFontSize();
            
            #line default
            #line hidden
            
            #line 51 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl9);
            
            #line default
            #line hidden
            
            #line 52 "C:\LSScans\Widgets\Chart.aspx"
            System.Web.UI.WebControls.Button @__ctrl10 = this.@__BuildControlsave();
            
            #line default
            #line hidden
            
            #line 52 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl10);
            
            #line default
            #line hidden
            
            #line 52 "C:\LSScans\Widgets\Chart.aspx"
            // Replaces the form's default child rendering with __RenderWidgetForm. The literal
            // table markup lives in that method, not in literal child controls, which is why the
            // form holds exactly the ten controls added above, at indices 0 to 9.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderWidgetForm));
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the settings panel as a table with a label cell and a control cell per row,
        /// rendering each child by index. parameterContainer is the form built in
        /// __BuildControlWidgetForm, so Controls[n] here is the n-th control added there.
        /// </summary>
        private void @__RenderWidgetForm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The panel starts with display none, so the settings table is present in the page but
            // hidden until something changes that style.
            @__w.Write("\r\n        <div class=\"editpanel\" style=\"display: none\">\r\n          <table " +
                    "width=\"100%\">\r\n            <tr>\r\n              <td width=\"68\"> ");
            
            #line 57 "C:\LSScans\Widgets\Chart.aspx"
            // Each row label is whatever LS.Tr.Do returns for the given text with the HTML
            // encoding option. This method adds no escaping of its own.
            @__w.Write(LS.Tr.Do("Chart", LS.Tr.TranslationEncoding.HTML));
            
            #line default
            #line hidden
            @__w.Write(":</td>\r\n              <td>\r\n                  ");
            
            #line 59 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[0] is the chart-type radio list, placed in the Chart row.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\r\n               </td>\r\n            </tr>\r\n            <tr>\r\n              <td>");
            
            #line 63 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(LS.Tr.Do("Report", LS.Tr.TranslationEncoding.HTML));
            
            #line default
            #line hidden
            @__w.Write(":</td>\r\n              <td>");
            
            #line 64 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[1], the report drop-down, fills the Report row.
            parameterContainer.Controls[1].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n              <td>");
            
            #line 66 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(LS.Tr.Do("Show top", LS.Tr.TranslationEncoding.HTML));
            
            #line default
            #line hidden
            @__w.Write(":</td>\r\n              <td>");
            
            #line 67 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[2], the show-top text box, fills the Show top row.
            parameterContainer.Controls[2].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n              <td>");
            
            #line 69 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(LS.Tr.Do("Height", LS.Tr.TranslationEncoding.HTML));
            
            #line default
            #line hidden
            @__w.Write(":</td>\r\n              <td>");
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[3], the height box, is followed on the same line by a non-breaking space
            // and the 'auto/px' hint in parentheses.
            parameterContainer.Controls[3].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("&nbsp;(");
            
            #line 70 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(LS.Tr.Do("auto/px", LS.Tr.TranslationEncoding.HTML));
            
            #line default
            #line hidden
            @__w.Write(")</td>\r\n            </tr>\r\n            <tr>\r\n              <td colspan=\"2\">");
            
            #line 73 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[4], the data-table check box, spans both columns of its row.
            parameterContainer.Controls[4].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n              <td colspan=\"2\">");
            
            #line 76 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[5] and Controls[6], the legend check box and the position list, share one
            // colspan-2 cell, separated only by whitespace.
            parameterContainer.Controls[5].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\r\n              ");
            
            #line 77 "C:\LSScans\Widgets\Chart.aspx"
            parameterContainer.Controls[6].RenderControl(@__w);
            
            #line default
            #line hidden
            // The two font-size labels are written as fixed literal text rather than through
            // LS.Tr.Do, and white-space nowrap keeps each on one line.
            @__w.Write("\r\n              </td>\r\n            </tr>\r\n            <tr>\r\n                " +
                    "<td><span style=\"white-space: nowrap;\">Legend font size:</span></td>\r\n             " +
                    "   <td>");
            
            #line 84 "C:\LSScans\Widgets\Chart.aspx"
            parameterContainer.Controls[7].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("(px)</td>\r\n            </tr>\r\n            <tr>\r\n                <td><span sty" +
                    "le=\"white-space: nowrap;\">Axis font size:</span></td>\r\n                <td>");
            
            #line 88 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[8], the axis font-size box, is followed by a '(px)' unit hint, as is the
            // legend font-size box above.
            parameterContainer.Controls[8].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("(px)</td>\r\n            </tr>\r\n          </table>\r\n          ");
            
            #line 92 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[9], the save button, is written after the table closes but still inside the
            // hidden edit panel.
            parameterContainer.Controls[9].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\r\n        </div>\r\n    ");
        }
        
        /// <summary>
        /// Builds the data grid, the page's second child. __Render__control1 renders it as
        /// Controls[1], but only when ViewModel.Showdata is true. Its ID matches the #tabledata
        /// selectors in the page style block, which bold and shade the first row and shade every
        /// second row.
        /// </summary>
        private System.Web.UI.WebControls.DataGrid @__BuildControltabledata() {
            System.Web.UI.WebControls.DataGrid @__ctrl;
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.DataGrid)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.DataGrid))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.DataGrid();
            }
            
            #line 192 "C:\LSScans\Widgets\Chart.aspx"
            this.tabledata = @__ctrl;
            
            #line default
            #line hidden
            
            #line 192 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.Control)(@__ctrl)).ApplyStyleSheetSkin(this);
            
            #line default
            #line hidden
            
            #line 192 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.ID = "tabledata";
            
            #line default
            #line hidden
            
            #line 193 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.CssClass = "configtable";
            
            #line default
            #line hidden
            
            #line 194 "C:\LSScans\Widgets\Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the page's control tree in three steps. It sets page options, adds the settings
        /// form and the data grid as page children 0 and 1, and installs the page render delegate.
        /// FrameworkInitialize calls it before adding file dependencies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void @__BuildControlTree(widgets_chart_aspx @__ctrl) {
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            
            @__ctrl.ResponseEncoding = "utf-8";
            // With view state off, controls are not restored from hidden view-state data on
            // postback. Input controls still pick up posted form values, but properties changed in
            // code on an earlier request are not carried over.
            @__ctrl.EnableViewState = false;
            // With event validation off, posted values and postback events are not checked against
            // the options and controls this page rendered.
            @__ctrl.EnableEventValidation = false;
            // Runs before any child control is built, so any culture settings it makes are already
            // in effect while the builders and the later rendering run.
            this.InitializeCulture();
            
            #line default
            #line hidden
            
            #line 42 "C:\LSScans\Widgets\Chart.aspx"
            // Page child 0, which __Render__control1 renders as Controls[0] inside the widget
            // wrapper.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.@__BuildControlWidgetForm();
            
            #line default
            #line hidden
            
            #line 42 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            
            #line default
            #line hidden
            
            #line 192 "C:\LSScans\Widgets\Chart.aspx"
            // Page child 1, rendered as Controls[1] inside the dataTable div when Showdata is
            // true.
            System.Web.UI.WebControls.DataGrid @__ctrl2 = this.@__BuildControltabledata();
            
            #line default
            #line hidden
            
            #line 192 "C:\LSScans\Widgets\Chart.aspx"
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl2);
            
            #line default
            #line hidden
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
            // From here on the page renders through __Render__control1, which writes all literal
            // markup and renders the two children by index.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Writes the whole widget in order. First come no-cache headers and a style block sized
        /// from ViewModel. If ViewModel.Error is empty, a jQuery ready script follows that builds
        /// the chart. Last is the wrapper div holding the settings form, the canvas with its legend
        /// placement and the optional data grid. The two error tests are exact opposites, so a
        /// response carries either the chart script, canvas and legend markup or the error span,
        /// never both.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 1 "C:\LSScans\Widgets\Chart.aspx"
             Response.CacheControl = "no-cache"; Response.AddHeader("Pragma", "no-cache"); Response.Expires = -1; 
            
            #line default
            #line hidden
            // The first-child and 2n rules style the data grid's rows. light-dark() picks the
            // first color under a light color scheme and the second, a CSS variable, under a dark
            // one. The selector started at the end of this literal is completed with TabControlID,
            // giving each widget its own legend rule.
            @__w.Write("\r\n<style type=\"text/css\">\r\n    #tabledata tr:first-child\r\n    {\r\n        font-wei" +
                    "ght: bold;\r\n        background-color: light-dark(#d5d5d5, var(--global-dark-40))" +
                    ";  \r\n    }\r\n    #tabledata \r\n    {\r\n        margin-bottom: 5px;   \r\n    }\r\n    #ta" +
                    "bledata tr:nth-child(2n) \r\n    {\r\n        background-color: light-dark(#f0f0f0, v" +
                    "ar(--global-dark-30));\r\n    }\r\n\r\n    #legend");
            
            #line 154 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write(" {\r\n        overflow-x: hidden;\r\n        overflow-y: auto;\r\n        max-heigh" +
                    "t: ");
            
            #line 157 "C:\LSScans\Widgets\Chart.aspx"
            // Legend box height: Height is raised to at least 50 before 20 is taken off. Height 30
            // gives 30px and Height 300 gives 280px, so the result never drops below 30.
            @__w.Write((ViewModel.Height < 50 ? 50 : ViewModel.Height) - 20);
            
            #line default
            #line hidden
            @__w.Write("px;\r\n        border: solid 1px #cccccc;\r\n        padding: 5px;\r\n        font-si" +
                    "ze: ");
            
            #line 160 "C:\LSScans\Widgets\Chart.aspx"
            // The legend text size here and the swatch height two rules below both come from
            // ViewModel.LegendFontSize, so the colored swatches grow with the legend text.
            @__w.Write(HttpUtility.HtmlEncode(ViewModel.LegendFontSize));
            
            #line default
            #line hidden
            @__w.Write("px;\r\n    }\r\n    #legend");
            
            #line 162 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write(" td {\r\n        padding-bottom: 5px;\r\n    }\r\n    #legend");
            
            #line 165 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write(" span {\r\n        display: inline-block;\r\n        width: 40px;\r\n        height" +
                    ": ");
            
            #line 168 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(HttpUtility.HtmlEncode(ViewModel.LegendFontSize));
            
            #line default
            #line hidden
            @__w.Write("px;\r\n        margin-top: ");
            
            #line 169 "C:\LSScans\Widgets\Chart.aspx"
            // This pulls larger legend swatches up a little. Font size 12 gives 7 - 3 = 4 px.
            @__w.Write(HttpUtility.HtmlEncode(7 - Math.Round((double)(ViewModel.LegendFontSize / 4.0))));
            
            #line default
            #line hidden
            @__w.Write("px;\r\n        margin-right: 2px;\r\n    }\r\n    #chart");
            
            #line 172 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write(" {\r\n        height:");
            
            #line 173 "C:\LSScans\Widgets\Chart.aspx"
            // Canvas height is Height minus 20, with no lower clamp unlike the legend box above.
            // Height 300 gives 280px, and the min-height 200px rule that follows stops a small
            // value such as 80px from shrinking the canvas below 200px.
            @__w.Write(ViewModel.Height - 20);
            
            #line default
            #line hidden
            @__w.Write("px;\r\n        min-height: 200px;\r\n        margin: 10px 0px;\r\n    }\r\n</style>\r\n\r" +
                    "\n");
            
            #line 179 "C:\LSScans\Widgets\Chart.aspx"
             // Everything up to the matching closing brace, the whole script element, is written
             // only when Error is empty.
             if (ViewModel.Error == "") { 
            
            #line default
            #line hidden
            // Inside the ready handler, the script first sets the text of the WTitle element. It
            // looks that element up in window.top.document, the top-level window's document, not
            // this page's own.
            @__w.Write("\r\n<script type=\"text/javascript\">\r\n    $(document).ready(function () {\r\n        $(" +
                    "\'#WTitle");
            
            #line 182 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\', window.top.document).text(\"");
            
            #line 182 "C:\LSScans\Widgets\Chart.aspx"
            // The title prefix is written exactly as LS.Tr.Do returns it with the URL encoding
            // option, directly into the double-quoted script string.
            @__w.Write(LS.Tr.Do("Chart", LS.Tr.TranslationEncoding.URL));
            
            #line default
            #line hidden
            @__w.Write(": ");
            
            #line 182 "C:\LSScans\Widgets\Chart.aspx"
            // Title sits inside a double-quoted script string, so it goes through
            // JavaScriptStringEncode, which escapes quotes, backslashes and control characters.
            @__w.Write(HttpUtility.JavaScriptStringEncode(ViewModel.Title));
            
            #line default
            #line hidden
            // Caps the canvas at the window height minus 70. In a 600px-high window, a canvas of
            // 530px or more is set to 530px, while a 400px canvas is left alone.
            @__w.Write("\");\r\n\r\n        //CHECK height > window\r\n        var winhei = $(window).heigh" +
                    "t() - 70;\r\n        if ($(\'#chart");
            
            #line 185 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\').height() >= winhei) $(\'#chart");
            
            #line 185 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\').height(winhei);\r\n\r\n        var lineColors = [];\r\n        ");
            
            #line 187 "C:\LSScans\Widgets\Chart.aspx"
             // With at least one entry in CustomColors, each is pushed in list order, so
             // CustomColors[0] becomes lineColors[0], the color of the first dataset or slice.
             if (ViewModel.CustomColors.Any()) { foreach (string color in ViewModel.CustomColors) { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                lineColors.push(\'");
            
            #line 188 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(HttpUtility.HtmlEncode(color));
            
            #line default
            #line hidden
            @__w.Write("\');\r\n            ");
            
            #line 189 "C:\LSScans\Widgets\Chart.aspx"
             }} else { 
            
            #line default
            #line hidden
            // Without custom colors, the script uses the script-global graphLineColors by name,
            // and the server writes no color values.
            @__w.Write("\r\n            lineColors = graphLineColors;\r\n        ");
            
            #line 191 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n\r\n        var pieDataList = [];\r\n        var labels = [];\r\n        ");
            
            #line 195 "C:\LSScans\Widgets\Chart.aspx"
             // Pie and doughnut data is flattened column by column. For each data column after the
             // first, every row pushes one value and one label 'first-column value - column name'.
             // With rows A and B and columns Name, X and Y, the order is A-X, B-X, A-Y, B-Y, four
             // slices. Other chart types push only each row's first-column value as a category
             // label.
             if (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") { for (int col = 1; col < ViewModel.Data.Columns.Count; col++)
        { foreach (DataRow dr in ViewModel.Data.Rows) { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                pieDataList.push(\'");
            
            #line 197 "C:\LSScans\Widgets\Chart.aspx"
            // Each cell value is pushed as a quoted string. The pie label formatter later reads
            // these strings with parseFloat when it totals the slices.
            @__w.Write(HttpUtility.HtmlEncode(dr[col].ToString()));
            
            #line default
            #line hidden
            @__w.Write("\');\r\n                labels.push(\'");
            
            #line 198 "C:\LSScans\Widgets\Chart.aspx"
            // Both parts of the slice label go through JavaScriptStringEncode because they sit
            // inside a single-quoted script string.
            @__w.Write(HttpUtility.JavaScriptStringEncode(dr[0].ToString()));
            
            #line default
            #line hidden
            @__w.Write(" - ");
            
            #line 198 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(HttpUtility.JavaScriptStringEncode(ViewModel.Data.Columns[col].ColumnName));
            
            #line default
            #line hidden
            @__w.Write("\');\r\n            ");
            
            #line 199 "C:\LSScans\Widgets\Chart.aspx"
             } }} else { for (int row = 0; row < ViewModel.Data.Rows.Count; row++) {
            
            #line default
            #line hidden
            @__w.Write("\r\n                labels.push(\'");
            
            #line 200 "C:\LSScans\Widgets\Chart.aspx"
            // For the other chart types, labels holds one entry per row, taken from column 0. The
            // datasets below supply the values from the remaining columns.
            @__w.Write(HttpUtility.JavaScriptStringEncode(ViewModel.Data.Rows[row][0].ToString()));
            
            #line default
            #line hidden
            @__w.Write("\');\r\n            ");
            
            #line 201 "C:\LSScans\Widgets\Chart.aspx"
             } } 
            
            #line default
            #line hidden
            @__w.Write("\r\n        \r\n        var ctx = document.getElementById(\'chart");
            
            #line 203 "C:\LSScans\Widgets\Chart.aspx"
            // Looks up the canvas whose id has the same TabControlID suffix as the canvas written
            // in the wrapper markup below. getContext('2d') gives the drawing context the chart is
            // created on.
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\').getContext(\'2d\');\r\n        var myChart = new Chart(ctx, {\r\n            plug" +
                    "ins: [ChartDataLabels, htmlLegendPlugin],\r\n            type: \'");
            
            #line 205 "C:\LSScans\Widgets\Chart.aspx"
            // Chart type mapping: 'column' becomes the Chart.js 'bar' type with vertical bars.
            // 'bar' passes through unchanged but gains indexAxis 'y' in the options below, which
            // draws horizontal bars. 'line', 'pie' and 'doughnut' pass through as they are.
            @__w.Write(HttpUtility.HtmlEncode(ViewModel.ChartTypeSelected == "column" ? "bar" : ViewModel.ChartTypeSelected));
            
            #line default
            #line hidden
            @__w.Write("\',\r\n            data: {\r\n                labels: labels,\r\n                datasets" +
                    ": [\r\n                    ");
            
            #line 208 "C:\LSScans\Widgets\Chart.aspx"
                     // Pie and doughnut charts get a single dataset holding every flattened value.
                     // Its backgroundColor is the whole lineColors array, so slice n takes color
                     // n.
                     if (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut")
                    { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                        {\r\n                            label: \'");
            
            #line 210 "C:\LSScans\Widgets\Chart.aspx"
            // The dataset label is the name of column 1, so pie and doughnut data needs at least
            // two columns. With fewer, this index access throws and rendering stops.
            @__w.Write(HttpUtility.JavaScriptStringEncode(ViewModel.Data.Columns[1].ColumnName));
            
            #line default
            #line hidden
            @__w.Write("\',\r\n                            data: pieDataList,\r\n                            f" +
                    "ill: false,\r\n                            backgroundColor: lineColors,\r\n         " +
                    "                   tension: 0.1,\r\n                            pointRadius: 4\r\n" +
                    "                        },\r\n                    ");
            
            #line 216 "C:\LSScans\Widgets\Chart.aspx"
                     } else { for (int col = 1; col < ViewModel.Data.Columns.Count; col++) {
            
            #line default
            #line hidden
            // The other chart types get one dataset per data column after the first, labelled with
            // that column's name.
            @__w.Write("\r\n                            {\r\n                                label: \'");
            
            #line 218 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(HttpUtility.JavaScriptStringEncode(ViewModel.Data.Columns[col].ColumnName));
            
            #line default
            #line hidden
            @__w.Write("\',\r\n                                data: ");
            
            #line 219 "C:\LSScans\Widgets\Chart.aspx"
            // The dataset's data is ViewModel.DataList[col - 1] written with no encoding right
            // after 'data:', so that string becomes the script expression. Column 1 reads
            // DataList[0].
            @__w.Write(ViewModel.DataList[col - 1]);
            
            #line default
            #line hidden
            @__w.Write(",\r\n                                fill: false,\r\n                               " +
                    " borderColor: lineColors[");
            
            #line 221 "C:\LSScans\Widgets\Chart.aspx"
            // Border and fill use the same color slot: column 1 uses lineColors[0], column 2
            // lineColors[1], and so on.
            @__w.Write(HttpUtility.HtmlEncode(col - 1));
            
            #line default
            #line hidden
            @__w.Write("],\r\n                                backgroundColor: lineColors[");
            
            #line 222 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(HttpUtility.HtmlEncode(col - 1));
            
            #line default
            #line hidden
            @__w.Write("],\r\n                                tension: 0.1,\r\n                           " +
                    "     pointRadius: 4\r\n                            },\r\n                        ");
            
            #line 225 "C:\LSScans\Widgets\Chart.aspx"
                     } } 
            
            #line default
            #line hidden
            @__w.Write("\r\n                ]\r\n            },\r\n            options: {\r\n                ");
            
            #line 229 "C:\LSScans\Widgets\Chart.aspx"
                 // Only the 'bar' selection adds indexAxis 'y', making the chart horizontal.
                 // 'column' keeps the default vertical axis because this test reads the unmapped
                 // selection, not the type written above.
                 if (ViewModel.ChartTypeSelected == "bar") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                    indexAxis: \'y\',\r\n                ");
            
            #line 231 "C:\LSScans\Widgets\Chart.aspx"
                 } 
            
            #line default
            #line hidden
            // responsive lets the chart resize with its container, and maintainAspectRatio false
            // stops it from tying height to width. A zero hover animation duration makes hover
            // changes appear at once.
            @__w.Write("\r\n                responsive: true,\r\n                maintainAspectRatio: false,\r" +
                    "\n                hover: { animationDuration: 0 },\r\n                ");
            
            #line 234 "C:\LSScans\Widgets\Chart.aspx"
                 // Non-pie charts get padding, x and y scale settings and data labels at the bar
                 // or point ends. Pie and doughnut charts take the else branch, which has
                 // percentage labels and an HTML legend.
                 if (ViewModel.ChartTypeSelected != "pie" && ViewModel.ChartTypeSelected != "doughnut")
                { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                    layout: {\r\n                        padding: {\r\n              " +
                    "              top: 16,\r\n                            bottom: 10,\r\n                    " +
                    "        right: 16,\r\n                            left: 10\r\n                      " +
                    "  }\r\n                    },\r\n                    scales: {\r\n                       " +
                    " x: {\r\n                            stacked: false,\r\n                            ti" +
                    "cks: {\r\n                                font: {\r\n                                  " +
                    "  size: ");
            
            #line 254 "C:\LSScans\Widgets\Chart.aspx"
                                     // X tick font size comes from AxisFontSize, as does the y
                                     // tick size further down.
                                     @__w.Write(HttpUtility.HtmlEncode(ViewModel.AxisFontSize));
            
            #line default
            #line hidden
            @__w.Write("\r\n                                },\r\n                                color: \'");
            
            #line 256 "C:\LSScans\Widgets\Chart.aspx"
                                   // Tick and grid colors follow the DarkMode flag of
                                   // LS.User.Current(): white ticks on darker grid lines when it
                                   // is set, black ticks on lighter grid lines otherwise.
                                   @__w.Write(LS.User.Current().DarkMode ? "white" : "black");
            
            #line default
            #line hidden
            @__w.Write("\'\r\n                            },\r\n                            grid: {\r\n      " +
                    "                          color: \'");
            
            #line 259 "C:\LSScans\Widgets\Chart.aspx"
                                   @__w.Write(LS.User.Current().DarkMode ? "#4e4d4c" : "#C1C1C1");
            
            #line default
            #line hidden
            @__w.Write("\'\r\n                            }\r\n                        },\r\n               " +
                    "         y: {\r\n                            ");
            
            #line 263 "C:\LSScans\Widgets\Chart.aspx"
                             // Line charts widen the y range by 2 on each side of ViewModel.Min
                             // and ViewModel.Max after parseInt, so Min 3 and Max 10 suggest 1 to
                             // 12. These are suggested bounds, so data outside them still extends
                             // the axis.
                             if (ViewModel.ChartTypeSelected == "line") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                                suggestedMax: parseInt(\'");
            
            #line 264 "C:\LSScans\Widgets\Chart.aspx"
                                                  @__w.Write(HttpUtility.HtmlEncode(ViewModel.Max));
            
            #line default
            #line hidden
            @__w.Write("\') + 2,\r\n                                suggestedMin: parseInt(\'");
            
            #line 265 "C:\LSScans\Widgets\Chart.aspx"
                                                  @__w.Write(HttpUtility.HtmlEncode(ViewModel.Min));
            
            #line default
            #line hidden
            @__w.Write("\') - 2,\r\n                            ");
            
            #line 266 "C:\LSScans\Widgets\Chart.aspx"
                             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n                            stacked: false,\r\n                            tic" +
                    "ks: {\r\n                                ");
            
            #line 269 "C:\LSScans\Widgets\Chart.aspx"
                                 // The label-shortening callback is written only for horizontal
                                 // bar charts with the legend shown at left or right. In that
                                 // layout the category labels sit on the y axis next to the
                                 // legend.
                                 if (ViewModel.ChartTypeSelected == "bar" && ViewModel.Showlegend)
                                { 
            
            #line default
            #line hidden
            
            #line 271 "C:\LSScans\Widgets\Chart.aspx"
                                     if (ViewModel.LegendPosition == "left" || ViewModel.LegendPosition == "right")
                                    { 
            
            #line default
            #line hidden
            // The callback returns the category label at the tick index, cut to 20 characters,
            // with '...' added when the label is longer. A 25-character label shows its first 20
            // characters and '...', and a 12-character label is unchanged.
            @__w.Write("\r\n                                    callback: function (value, index) {" +
                    "\r\n                                        return labels[index].substr(0, 20)" +
                    " + (labels[index].length > 20 ? \'...\' : \'\');\r\n                                 " +
                    "   },\r\n                                ");
            
            #line 277 "C:\LSScans\Widgets\Chart.aspx"
                                     } 
            
            #line default
            #line hidden
            
            #line 278 "C:\LSScans\Widgets\Chart.aspx"
                                 } 
            
            #line default
            #line hidden
            @__w.Write("\r\n                                font: {\r\n                                    " +
                    "size: ");
            
            #line 280 "C:\LSScans\Widgets\Chart.aspx"
                                     @__w.Write(HttpUtility.HtmlEncode(ViewModel.AxisFontSize));
            
            #line default
            #line hidden
            @__w.Write(",\r\n                                },\r\n                                color: \'");
            
            #line 282 "C:\LSScans\Widgets\Chart.aspx"
                                   @__w.Write(LS.User.Current().DarkMode ? "white" : "black");
            
            #line default
            #line hidden
            @__w.Write("\'\r\n                            },\r\n                            grid: {\r\n      " +
                    "                          color: \'");
            
            #line 285 "C:\LSScans\Widgets\Chart.aspx"
                                   @__w.Write(LS.User.Current().DarkMode ? "#4e4d4c" : "#C1C1C1");
            
            #line default
            #line hidden
            @__w.Write("\'\r\n                            }\r\n                        }\r\n                   " +
                    " },\r\n                    plugins: {\r\n                        datalabels: {\r\n   " +
                    "                         align: \'end\',\r\n                            ancho" +
                    "r: \'end\',\r\n                            offset: 1,\r\n                            c" +
                    "olor: \'");
            
            #line 293 "C:\LSScans\Widgets\Chart.aspx"
                               // Data labels sit just past the end of each bar or point, offset by
                               // 1 pixel, in the DarkMode text color.
                               @__w.Write(LS.User.Current().DarkMode ? "white" : "black");
            
            #line default
            #line hidden
            // The formatter rounds to one decimal by scaling by 10 and back, so 2.46 shows as 2.5
            // and 7 as 7.
            @__w.Write("\',\r\n                            font: {\r\n                                s" +
                    "ize: 12\r\n                            },\r\n                            formatter" +
                    ": function (value) {\r\n                                return Math.round(value * 10" +
                    ") / 10;\r\n                            }\r\n                        },\r\n            " +
                    "            legend: {\r\n                            display: ");
            
            #line 300 "C:\LSScans\Widgets\Chart.aspx"
                                 // The chart's built-in legend shows only when Showlegend is true.
                                 // No HTML legend container is written for these chart types,
                                 // because ShowingPieLegend below requires pie or doughnut.
                                 if (ViewModel.Showlegend) { @__w.Write("true"); } else { @__w.Write("false"); }
            
            #line default
            #line hidden
            @__w.Write(",\r\n                            position: \'");
            
            #line 301 "C:\LSScans\Widgets\Chart.aspx"
                                  // The position value is HtmlEncoded into a single-quoted script
                                  // string and passed on as the legend position.
                                  @__w.Write(HttpUtility.HtmlEncode(ViewModel.LegendPosition));
            
            #line default
            #line hidden
            @__w.Write("\',\r\n                            labels: {\r\n                                " +
                    "fontSize: ");
            
            #line 303 "C:\LSScans\Widgets\Chart.aspx"
                                    // The legend size is written twice, as labels.fontSize and as
                                    // labels.font.size, both from LegendFontSize.
                                    @__w.Write(HttpUtility.HtmlEncode(ViewModel.LegendFontSize));
            
            #line default
            #line hidden
            @__w.Write(",\r\n                                color: \'");
            
            #line 304 "C:\LSScans\Widgets\Chart.aspx"
                                   @__w.Write(LS.User.Current().DarkMode ? "white" : "black");
            
            #line default
            #line hidden
            @__w.Write("\',\r\n                                font: {\r\n                                 " +
                    "   size: ");
            
            #line 306 "C:\LSScans\Widgets\Chart.aspx"
                                         @__w.Write(HttpUtility.HtmlEncode(ViewModel.LegendFontSize));
            
            #line default
            #line hidden
            @__w.Write("\r\n                                }\r\n                            }\r\n       " +
                    "                 },\r\n                    },\r\n                ");
            
            #line 312 "C:\LSScans\Widgets\Chart.aspx"
                } else { 
            
            #line default
            #line hidden
            // Each slice shows its share of the first dataset's total, to two decimals. Shares
            // under 5% stay blank, so with values 1 and 99 only "99.00%" is shown. Values parseFloat
            // cannot read count as 0 in the sum.
            @__w.Write("\r\n                    plugins: {\r\n                        datalabels: {\r\n      " +
                    "                      formatter: (value, ctx) => {\r\n                              " +
                    "  let sum = 0;\r\n                                let dataArr = ctx.chart.data.datas" +
                    "ets[0].data;\r\n                                dataArr.map(data => {\r\n           " +
                    "                         sum += parseFloat(data) || 0;\r\n                             " +
                    "   });\r\n                                let percentage = (value * 100 / sum).toFi" +
                    "xed(2);\r\n                                return percentage >= 5 ? (percentage + \"%" +
                    "\") : \'\';\r\n                            },\r\n                            color: \'#f" +
                    "ff\',\r\n                            font: {\r\n                                size:" +
                    " ");
            
            #line 331 "C:\LSScans\Widgets\Chart.aspx"
                                         // Pie and doughnut percentage labels are drawn in white
                                         // and sized from AxisFontSize, not from the legend size.
                                         @__w.Write(HttpUtility.HtmlEncode(ViewModel.AxisFontSize));
            
            #line default
            #line hidden
            @__w.Write("\r\n                            }\r\n                        },\r\n                " +
                    "        htmlLegend: {\r\n                            containerID: \'legend");
            
            #line 334 "C:\LSScans\Widgets\Chart.aspx"
                                              // The HTML legend plugin is given 'legend' plus
                                              // TabControlID, which is the id of the div written
                                              // below at the chosen legend position.
                                              @__w.Write(TabControlID);
            
            #line default
            #line hidden
            // The built-in legend is off in this branch. ShowingPieLegend below decides whether
            // the container div for the HTML legend is written at all.
            @__w.Write("\',\r\n                        },\r\n                        legend: {\r\n                 " +
                    "           display: false\r\n                        }\r\n                    },\r\n" +
                    "                ");
            
            #line 340 "C:\LSScans\Widgets\Chart.aspx"
                } 
            
            #line default
            #line hidden
            // Delegated click handler for labels inside this widget's wrapper. The off call first
            // removes any handler bound for the same selector, so running this ready handler again
            // does not stack a second one.
            @__w.Write("\r\n            }\r\n        });\r\n\r\n        $(document).off(\'click\', \'#widget");
            
            #line 344 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write(" label\');\r\n        $(document).on(\'click\', \'#widget");
            
            #line 345 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            // A label click is passed to the element just before it when that element is a radio
            // button or check box. Returning false cancels the label's default action and stops
            // bubbling, so the input gets exactly one click.
            @__w.Write(" label\', function () {\r\n            var prev = $(this).prev();\r\n            if (p" +
                    "rev.attr(\'type\') == \'radio\' || prev.attr(\'type\') == \'checkbox\') {\r\n             " +
                    "   prev.trigger(\'click\');\r\n            }\r\n            return false;\r\n        });\r\n    });\r\n</script>\r\n");
            
            #line 350 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n\r\n<div class=\"dragbox-content\" id=\"widget");
            
            #line 352 "C:\LSScans\Widgets\Chart.aspx"
            // The wrapper id carries TabControlID and is the scope used by the label click
            // selector above.
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\">\r\n    ");
            
            #line 353 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[0] is the settings form, written inside the wrapper whether or not there is
            // an error.
            parameterContainer.Controls[0].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\r\n\r\n");
            
            #line 355 "C:\LSScans\Widgets\Chart.aspx"
             // The opposite of the script test: a non-empty Error shows only the error span, and
             // otherwise the legend, canvas and data-table markup follows.
             if (ViewModel.Error != "") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n    <span class=\"rred\">");
            
            #line 357 "C:\LSScans\Widgets\Chart.aspx"
            // The error text is HtmlEncoded, so any markup characters in it appear as plain text.
            @__w.Write(HttpUtility.HtmlEncode(ViewModel.Error));
            
            #line default
            #line hidden
            @__w.Write("</span>\r\n");
            
            #line 358 "C:\LSScans\Widgets\Chart.aspx"
             } else { bool ShowingPieLegend = (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") && ViewModel.Showlegend; 
            
            #line default
            #line hidden
            
            #line 360 "C:\LSScans\Widgets\Chart.aspx"
             // ShowingPieLegend is true only for pie or doughnut with Showlegend set. The legend
             // div then goes in one of four places by LegendPosition: top above the table, left or
             // right in a cell beside the canvas, or bottom below the table. Any other position
             // value writes no legend div.
             if (ShowingPieLegend && ViewModel.LegendPosition == "top") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n        <div id=\"legend");
            
            #line 362 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\"></div>\r\n    ");
            
            #line 363 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            // With table-layout fixed, column widths are set from the table width and first row
            // rather than from cell content.
            @__w.Write("\r\n    <table width=\"100%\" style=\"table-layout:fixed;\">\r\n        <tr>\r\n         " +
                    "   ");
            
            #line 366 "C:\LSScans\Widgets\Chart.aspx"
                 // A left legend gets its own cell before the canvas cell, in the same single row.
                 if (ShowingPieLegend && ViewModel.LegendPosition == "left") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                <td><div id=\"legend");
            
            #line 368 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\"></div></td>\r\n            ");
            
            #line 369 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n            <td>\r\n                <canvas id=\"chart");
            
            #line 371 "C:\LSScans\Widgets\Chart.aspx"
            // This canvas id must keep the same prefix and suffix as the getElementById call in
            // the script, or the chart has nothing to draw on.
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\"></canvas>\r\n            </td>\r\n            ");
            
            #line 373 "C:\LSScans\Widgets\Chart.aspx"
             // A right legend gets its own cell after the canvas cell.
             if (ShowingPieLegend && ViewModel.LegendPosition == "right") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n                <td><div id=\"legend");
            
            #line 375 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\"></div></td>\r\n            ");
            
            #line 376 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n        </tr>\r\n    </table>\r\n    ");
            
            #line 379 "C:\LSScans\Widgets\Chart.aspx"
             // A bottom legend is written after the table closes, mirroring the top case.
             if (ShowingPieLegend && ViewModel.LegendPosition == "bottom") { 
            
            #line default
            #line hidden
            @__w.Write("\r\n        <div id=\"legend");
            
            #line 381 "C:\LSScans\Widgets\Chart.aspx"
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\"></div>\r\n    ");
            
            #line 382 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n    <div id=\"dataTable");
            
            #line 383 "C:\LSScans\Widgets\Chart.aspx"
            // The dataTable div is always written in the non-error branch, but it holds the grid
            // only when Showdata is true.
            @__w.Write(TabControlID);
            
            #line default
            #line hidden
            @__w.Write("\">\r\n    ");
            
            #line 384 "C:\LSScans\Widgets\Chart.aspx"
             if (ViewModel.Showdata) { 
            
            #line default
            #line hidden
            
            #line 385 "C:\LSScans\Widgets\Chart.aspx"
            // Controls[1] is the DataGrid, added as the second child in __BuildControlTree.
            parameterContainer.Controls[1].RenderControl(@__w);
            
            #line default
            #line hidden
            @__w.Write("\r\n    ");
            
            #line 386 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\r\n    </div>\r\n");
            
            #line 388 "C:\LSScans\Widgets\Chart.aspx"
             } 
            
            #line default
            #line hidden
            
            #line 389 "C:\LSScans\Widgets\Chart.aspx"
            // Closes the wrapper div opened with the widget id, in both the error and chart
            // branches.
            @__w.Write("\r\n\r\n</div>\r\n");
            
            #line default
            #line hidden
        }

        /// <summary>
        /// Runs during request processing in a set order. Base setup comes first, then the control
        /// tree so fields and children exist, then the shared file dependencies, and finally
        /// request input validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Diagnostics.DebuggerStepThrough()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(widgets_chart_aspx.@__fileDependencies);
            // ValidateInput marks the request's form, query string and cookie collections for
            // checking. Potentially dangerous input then raises an exception when those
            // collections are later read.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value for this page type that the framework reads through this
            // override. Changing it changes what the framework sees for the type.
            return 461439186;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            // Passes the request straight to the base Page handling, which drives the page life
            // cycle, including FrameworkInitialize.
            base.ProcessRequest(context);
        }
    }
}

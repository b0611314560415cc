// Stand-in for the System.Web members of .NET Framework 4.5+ that Mono 6.8's System.Web lacks and
// the generated page classes use: Control.ValidateRequestMode and HttpRuntime.WebObjectActivator.
// Compiled into the web console.
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;

public static class SystemWebOnMono
{
    private static readonly ConditionalWeakTable<Control, object> Modes = new ConditionalWeakTable<Control, object>();

    extension(HttpRuntime)
    {
        /// <summary>No activator is configured, so generated code takes its own <c>new X()</c> branch.</summary>
        public static IServiceProvider WebObjectActivator => null;
    }

    extension(Control control)
    {
        /// <summary>Kept per control; request validation itself follows web.config's requestValidationMode.</summary>
        public ValidateRequestMode ValidateRequestMode
        {
            get => Modes.TryGetValue(control, out var mode) ? (ValidateRequestMode)mode : ValidateRequestMode.Inherit;
            set { Modes.Remove(control); Modes.Add(control, value); }
        }
    }
}

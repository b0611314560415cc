namespace ASP {
    public partial class scanning_scanningmethods_scanningserveractions_aspx {

        private static bool __initialized;

        private static object __fileDependencies;

        /// <summary>
        /// The dependency list is built on the first instance only and kept in static fields for
        /// all later requests.
        /// </summary>
        public scanning_scanningmethods_scanningserveractions_aspx() {
            this.AppRelativeVirtualPath = "~/Scanning/ScanningMethods/ScanningServerActions.aspx";
            if ((global::ASP.scanning_scanningmethods_scanningserveractions_aspx.__initialized == false)) {
                global::ASP.scanning_scanningmethods_scanningserveractions_aspx.__fileDependencies = this.GetWrappedFileDependencies(new string[] { "~/Scanning/ScanningMethods/ScanningServerActions.aspx" });
                global::ASP.scanning_scanningmethods_scanningserveractions_aspx.__initialized = true;
            }
        }

        // An action page: no markup, only the reply its code-behind writes.
        private void __BuildControlTree(global::ASP.scanning_scanningmethods_scanningserveractions_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            this.InitializeCulture();
        }
    }
}

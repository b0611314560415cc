/*
 * Creates an instance of the asset relations edit page. It prefers the runtime's web object
 * activator and falls back to direct construction.
 */
namespace __ASP {
    using System;
    
    
    /// <summary>
    ///FastObjectFactory_app_web_t4zrbhgr 的 Helper 类。
    ///</summary>
    internal class FastObjectFactory_app_web_t4zrbhgr {
        /// <summary>
        /// The private constructor blocks instantiation, so the class is reached only through its
        /// static method.
        /// </summary>
        private FastObjectFactory_app_web_t4zrbhgr() {
        }
        /// <summary>
        ///Create_ASP_asset_relations_editrelations_aspx() 方法。
        ///</summary>
        private static object Create_ASP_asset_relations_editrelations_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.asset_relations_editrelations_aspx));
            }
            // Used when no activator is registered, through the page's parameterless constructor.
            return new ASP.asset_relations_editrelations_aspx();
        }
    }
}

/*
 * Creates instances of the stylesheet page classes, with one static method for each of 15 page
 * types. Each method first asks HttpRuntime.WebObjectActivator, the application-wide service
 * provider, for its page type and returns whatever comes back. Only when no activator is
 * registered does the method construct the page itself with new. The class has a private
 * constructor and no instance members, so it holds no state. Its methods can therefore be called
 * from any request without coordination.
 */
namespace __ASP {
    using System;
    
    
    internal class FastObjectFactory_app_web_dtcudulw {
        
        /// <summary>
        /// Private and empty, so the class is used only through its static methods.
        /// </summary>
        private FastObjectFactory_app_web_dtcudulw() {
        }
        
        /// <summary>
        /// Every Create method follows this same shape; only the page type differs.
        /// </summary>
        private static object Create_ASP_css_firstrun_admincredentials_css_aspx() {
            // The activator is read on every call, not cached. An activator set later is used from
            // the next call on.
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            // When an activator exists, its GetService result is returned as is, with no fallback
            // to new. Whatever it returns for this type becomes the page instance.
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_firstrun_admincredentials_css_aspx));
            }
            else {
                // The fallback calls the page's parameterless constructor directly, so no service
                // provider is involved in the object's creation.
                return new ASP.css_firstrun_admincredentials_css_aspx();
            }
        }
        
        private static object Create_ASP_css_main_master_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_main_master_css_aspx));
            }
            else {
                // For this page, new runs the constructor that sets the virtual path and, on the
                // first instance only, stores the dependency list.
                return new ASP.css_main_master_css_aspx();
            }
        }
        
        private static object Create_ASP_css_ticket_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_ticket_css_aspx));
            }
            else {
                return new ASP.css_ticket_css_aspx();
            }
        }
        
        private static object Create_ASP_css_websiteaccessgroups_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_websiteaccessgroups_css_aspx));
            }
            else {
                return new ASP.css_websiteaccessgroups_css_aspx();
            }
        }
        
        private static object Create_ASP_css_client_master_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_client_master_css_aspx));
            }
            else {
                return new ASP.css_client_master_css_aspx();
            }
        }
        
        private static object Create_ASP_css_design_tokens_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_design_tokens_css_aspx));
            }
            else {
                return new ASP.css_design_tokens_css_aspx();
            }
        }
        
        private static object Create_ASP_css_navigation_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_navigation_css_aspx));
            }
            else {
                return new ASP.css_navigation_css_aspx();
            }
        }
        
        private static object Create_ASP_css_report_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_report_css_aspx));
            }
            else {
                return new ASP.css_report_css_aspx();
            }
        }
        
        private static object Create_ASP_css_navbar_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_navbar_css_aspx));
            }
            else {
                // Creating the navigation bar page needs no signed-in user. Only its render method
                // reads LS.User.Current(), so a missing user fails later, during rendering.
                return new ASP.css_navbar_css_aspx();
            }
        }
        
        private static object Create_ASP_css_topbar_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_topbar_css_aspx));
            }
            else {
                return new ASP.css_topbar_css_aspx();
            }
        }
        
        private static object Create_ASP_css_style_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_style_aspx));
            }
            else {
                return new ASP.css_style_aspx();
            }
        }
        
        private static object Create_ASP_css_newticket_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_newticket_css_aspx));
            }
            else {
                return new ASP.css_newticket_css_aspx();
            }
        }
        
        private static object Create_ASP_css_knowledgebase_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_knowledgebase_css_aspx));
            }
            else {
                return new ASP.css_knowledgebase_css_aspx();
            }
        }
        
        private static object Create_ASP_css_asset_master_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_asset_master_css_aspx));
            }
            else {
                return new ASP.css_asset_master_css_aspx();
            }
        }
        
        private static object Create_ASP_css_helpdesk_master_css_aspx() {
            System.IServiceProvider serviceProvider = System.Web.HttpRuntime.WebObjectActivator;
            if ((serviceProvider != null)) {
                return serviceProvider.GetService(typeof(ASP.css_helpdesk_master_css_aspx));
            }
            else {
                // A new page type needs a method of this same shape. The typeof argument and the
                // new expression must name the same class, so both paths yield the same type.
                return new ASP.css_helpdesk_master_css_aspx();
            }
        }
    }
}

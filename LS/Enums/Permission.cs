namespace LS.Enums
{
    /// <summary>Permissions of a web user, stored by name in tblWebUserPermissions.</summary>
    public enum Permission
    {
        /// <summary>
        /// Each member is a distinct value; this enum links none of the similar names, such as
        /// Admin and Administrator.
        /// </summary>
        Administrator, Admin, adminPage, Root,
        View, View_Access, ViewAssets, AssetsView, CanViewAssetDetails, Write, Modify, Manage,
        Reports, ViewReports, ExportReports, ScanningDashboard, Scanning,
        Widgets_View, ViewWidgets, LogIn,
        Configuration, Configuration_Settings, AccessConfiguration, ManageConfiguration, ModifyConfiguration, WorkWithConfig,
        AccessHelpdesk, HelpdeskUser, viewticket, AllAgents, SubscribeToTicketOfOtherAgent, EndUser,
        Knowledgebase, KnowledgebaseViewer, KnowledgebaseRead, KnowledgebaseOptions, KB_Rights_Allow
    }
}

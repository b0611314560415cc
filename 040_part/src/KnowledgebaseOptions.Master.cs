/*
 * Master page layout for the knowledgebase options pages: content pages fill its head and content
 * placeholders, and it runs no load-time logic of its own.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;

public class Knowledgebase_KnowledgebaseOptions_KnowledgebaseOptions : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder helpdeskhead;
    protected ContentPlaceHolder helpdeskcontent;

    protected DefaultProfile Profile
    {
        get
        {
            // Casts the request's profile to DefaultProfile, so an InvalidCastException follows if
            // another profile type is configured.
            return (DefaultProfile)base.Context.Profile;
        }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)base.Context.ApplicationInstance;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {}
}

/*
 * Master page for the knowledgebase options pages, whose load handler is empty and runs no code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using LS;

public partial class Knowledgebase_KnowledgebaseOptions_KnowledgebaseOptions : System.Web.UI.MasterPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}

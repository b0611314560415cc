/*
 * Master page for the knowledgebase options pages; its load handler is empty, so it runs no code
 * of its own per request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS.CF;

public partial class Knowledgebase_KnowledgebaseOptions_KnowledgebaseOptions : System.Web.UI.MasterPage
{


    protected void Page_Load(object sender, EventArgs e)
    {

    }
}

/*
 * Code-behind for a page whose only handler is empty, so loading runs no code here.
 */
using System;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage
{
    /// <summary>
    /// Does nothing on any request.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
     
    }
}

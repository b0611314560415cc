/*
 * Page class for knowledgebase import, whose Page_Load handler is empty, so loading runs none of
 * its own code.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage
{
    #region Events

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #endregion Events
}

/*
 * The load handler is empty, so this page runs no code of its own on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;

public partial class Knowledgebase_ImportKnowledgebase : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}

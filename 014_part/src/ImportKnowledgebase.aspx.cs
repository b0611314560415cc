/*
 * The page's load handler is empty, so loading runs none of its own code.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;

public partial class Knowledgebase_ImportKnowledgebase : NoViewStatePage {

   
    protected void Page_Load(object sender, EventArgs e) {

    }
	}

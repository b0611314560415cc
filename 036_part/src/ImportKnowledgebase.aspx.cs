/*
 * Knowledgebase import page whose load handler runs no code.
 */
using System;

using LS;


public partial class Knowledgebase_ImportKnowledgebase : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}

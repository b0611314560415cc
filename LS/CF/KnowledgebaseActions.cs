using System;
using System.Data;
using System.Web.UI;

namespace LS.CF
{
    /// <summary>
    /// Adding and editing knowledge base articles (htblkb). A post with <c>kbid</c> saves that article, one
    /// without adds one; both go on to the edit form of the saved article. A request with <c>kbid</c> shows
    /// the edit form (<c>kbeditfrm</c>) filled with the article, any other the add form (<c>addkbfrm</c>).
    /// </summary>
    public static class KnowledgebaseActions
    {
        /// <summary>The article the edit form shows, for the view.</summary>
        public const string ArticleItem = "LS.KBArticle";

        public static void Load(object sender, EventArgs e)
        {
            var page = (Page)sender;
            var request = page.Request;
            if (request.HttpMethod == "POST")
            {
                var title = request.Form["title"];
                if (string.IsNullOrWhiteSpace(title)) throw new ArgumentException("An article needs a title.");
                int kbid;
                var categoryId = int.Parse(request.Form["categoryid"]);
                if (int.TryParse(request.Form["kbid"], out kbid))
                    DB.ExecuteNonQuery("UPDATE htblkb SET categoryid = @categoryid, title = @title, text = @text, modified = GETDATE() WHERE kbid = @kbid",
                        DB.NewDBParameter("@categoryid", categoryId), DB.NewDBParameter("@title", title),
                        DB.NewDBParameter("@text", request.Form["text"] ?? ""), DB.NewDBParameter("@kbid", kbid));
                else
                    kbid = AddArticle(categoryId, title, request.Form["text"]);
                page.Response.Redirect(page.Request.Path + "?kbid=" + kbid, true);
                return;
            }
            DataRow article = null;
            int id;
            if (int.TryParse(request.QueryString["kbid"], out id))
            {
                var rows = DB.ExecuteDataset("SELECT kbid, categoryid, title, text FROM htblkb WHERE kbid = @kbid", DB.NewDBParameter("@kbid", id)).Rows;
                if (rows.Count > 0) article = rows[0];
            }
            page.Items[ArticleItem] = article;
            page.FindControl("addkbfrm").Visible = article == null;
            page.FindControl("kbeditfrm").Visible = article != null;
        }

        /// <summary>Adds an article; returns its id.</summary>
        public static int AddArticle(int categoryId, string title, string text) =>
            Convert.ToInt32(DB.ExecuteScalar("INSERT INTO htblkb (categoryid, title, text, created, modified) VALUES (@categoryid, @title, @text, GETDATE(), GETDATE()); SELECT SCOPE_IDENTITY()",
                DB.NewDBParameter("@categoryid", categoryId), DB.NewDBParameter("@title", title), DB.NewDBParameter("@text", text ?? "")));
    }
}

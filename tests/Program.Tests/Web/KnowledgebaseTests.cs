using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using Xunit;

namespace Program.Tests.Web
{
    public class KnowledgebaseTests : IClassFixture<Site>
    {
        private const string Import = "Knowledgebase/KnowledgebasePageActions.aspx?action=importarticles";
        private const string Actions = "Knowledgebase/Knowledgebase/KnowledgebaseActions.aspx";
        private readonly Site _site;

        public KnowledgebaseTests(Site site)
        {
            _site = site;
            // Keyed on kbwriter, the last user added; each test uses its own title prefix because
            // rows stay in the shared database.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers WHERE Username = 'kbwriter'").ToString() == "0")
            {
                _site.AddUser("kbreader", false, "EndUser");
                _site.AddUser("kbwriter", false, "KB_Rights_Allow");
            }
        }

        private string Upload(string fileName, string content)
        {
            var form = new MultipartFormDataContent();
            // The import reads the upload from the importFile field.
            form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(content)), "importFile", fileName);
            return Site.Text(_site.Send(new HttpRequestMessage(HttpMethod.Post, Import) { Content = form }, "kbwriter"));
        }

        private object Article(string column, string title) => _site.Sql("SELECT " + column + " FROM htblkb WHERE title = @p0", title);

        [Fact]
        public void HomeListsTheCategoriesAndTheArticleLimit()
        {
            _site.Sql("INSERT INTO htblkbcategories (name) VALUES ('Home printers'), ('Home <network>')");
            var page = Site.Text(_site.Get("Knowledgebase/Knowledgebase/Default.aspx", "kbreader"));
            Assert.Contains("Home printers</li>", page);
            // Category names are HTML-encoded on the page.
            Assert.Contains("Home &lt;network&gt;</li>", page);
            Assert.Contains("<span id=\"maxkbarticles\">10</span>", page);
        }

        [Fact]
        public void ImportOfTwoGoodRowsAddsTwoArticles()
        {
            var attachment = Path.GetTempFileName();
            File.WriteAllText(attachment, "log");
            // A quoted field may hold commas and a newline. The trailing empty field means no
            // attachment.
            var answer = Upload("good.csv", "Title,Category,Content,Attachments\nGood VPN,Good network,\"Connect, then sign in\"," + attachment + "\nGood toner,Good printers,\"Line 1\nLine 2\",\n");
            Assert.Contains("\"error\":false,\"success\":2,\"failure\":0", answer);
            Assert.Equal("Line 1\nLine 2", Article("text", "Good toner"));
            Assert.Equal("Good network", _site.Sql("SELECT name FROM htblkbcategories WHERE categoryid = @p0", Article("categoryid", "Good VPN")));
            // The attachment file holds "log", so 3 bytes are stored.
            Assert.Equal(3L, _site.Sql("SELECT LENGTH(data) FROM htblkbattachments WHERE kbid = @p0", Article("kbid", "Good VPN")));
        }

        [Fact]
        public void RowWithoutTitleIsReportedAndTheOthersImported()
        {
            // Rows count the header as 1. The blank line (row 3) is neither imported nor reported.
            // The unclosed quote fails only row 5, and "Mixed three" is still read as row 6.
            var answer = Upload("mixed.csv", "Title,Category,Content,Attachments\nMixed one,Mixed,a,\n\n,Mixed,b,\n\"Mixed bad,Mixed,x,\nMixed three,Mixed,\"c\",/nowhere/x.png\nMixed four,Mixed,d,\n");
            // error is true once any row fails, yet the good rows are kept.
            Assert.Contains("\"error\":true,\"success\":2,\"failure\":3", answer);
            Assert.Contains("{\"rowNumber\":4,\"message\":\"The article has no title.\"}", answer);
            Assert.Contains("{\"rowNumber\":5,\"message\":\"The row is not valid CSV.\"}", answer);
            Assert.Contains("{\"rowNumber\":6,\"message\":\"Attachment not found: /nowhere/x.png\"}", answer);
            Assert.NotNull(Article("kbid", "Mixed four"));
            // A missing attachment drops the whole row, not just the file.
            Assert.Null(Article("kbid", "Mixed three"));
        }

        [Fact]
        public void NonCsvFileIsRefused()
        {
            // The file name decides, before any content is read; nothing is imported.
            Assert.Equal("{\"error\":true,\"success\":0,\"failure\":0,\"message\":\"Only .CSV files are accepted.\",\"rowerrors\":[]}",
                Upload("articles.xlsx", "Title,Category\nRefused,Refused\n"));
            Assert.Null(Article("kbid", "Refused"));
        }

        [Fact]
        public void ArticleIsAddedAndEditedThroughTheActionsPage()
        {
            var added = _site.Post(Actions, new Dictionary<string, string> { ["title"] = "Actions added", ["categoryid"] = "7", ["text"] = "first" }, "kbwriter");
            var id = Article("kbid", "Actions added").ToString();
            // A new article redirects to its own kbid.
            Assert.EndsWith("?kbid=" + id, added.Headers.Location.ToString());
            Assert.Contains("value=\"Actions added\"", Site.Text(_site.Get(Actions + "?kbid=" + id, "kbwriter")));
            _site.Post(Actions + "?kbid=" + id, new Dictionary<string, string> { ["kbid"] = id, ["title"] = "Actions edited", ["categoryid"] = "8", ["text"] = "<p>Step <b>two</b></p>" }, "kbwriter");
            Assert.Equal("<p>Step <b>two</b></p>", Article("text", "Actions edited"));
            Assert.Equal(8L, Article("categoryid", "Actions edited"));
            // Editing changes the same row, so the old title is gone rather than duplicated.
            Assert.Null(Article("kbid", "Actions added"));
        }
    }
}

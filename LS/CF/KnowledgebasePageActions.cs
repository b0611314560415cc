using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using LS.Controllers.Helpdesk;
using Microsoft.VisualBasic.FileIO;

namespace LS.CF
{
    /// <summary>
    /// Knowledgebase/KnowledgebasePageActions.aspx. Action <c>importarticles</c>: the import page posts a CSV
    /// file (field <c>importFile</c>) whose first row is the header and whose columns are Title, Category,
    /// Content and Attachments (absolute paths on the web server, separated by '|'). Each row becomes an
    /// article; a category missing from the database is added. The answer is JSON: error, success,
    /// failure, message and rowerrors (rowNumber is the file's line the row starts on; the header is row 1).
    /// </summary>
    public class KnowledgebasePageActions : NoViewStatePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            User.CheckRoleRedirect(Enums.Permission.KB_Rights_Allow);
            if (Request.QueryString["action"] != "importarticles") return;
            Response.ContentType = "application/json";
            Response.Write(new JavaScriptSerializer().Serialize(ImportArticles()));
        }

        private object ImportArticles()
        {
            var file = Request.Files["importFile"];
            if (file == null || file.ContentLength == 0) return Refused("No file selected.");
            if (!".csv".Equals(Path.GetExtension(file.FileName), StringComparison.OrdinalIgnoreCase)) return Refused("Only .CSV files are accepted.");
            var rowErrors = new List<object>();
            var success = 0;
            var lines = new StreamReader(file.InputStream).ReadToEnd().Split('\n');
            // Parses from line "first" on; after a malformed row, again from the row after it, which the parser took into the malformed one.
            for (var first = 2; first <= lines.Length;)
            using (var parser = new TextFieldParser(new StringReader(string.Join("\n", lines, first - 1, lines.Length - first + 1))) { TextFieldType = FieldType.Delimited, HasFieldsEnclosedInQuotes = true })
            {
                parser.SetDelimiters(",");
                var offset = first - 1;
                first = lines.Length + 1;
                while (!parser.EndOfData)
                {
                    var rowNumber = offset + (int)parser.LineNumber;
                    while (lines[rowNumber - 1].Trim() == "") rowNumber++;
                    string[] fields;
                    try { fields = parser.ReadFields(); }
                    catch (MalformedLineException) { rowErrors.Add(new { rowNumber, message = "The row is not valid CSV." }); first = rowNumber + 1; break; }
                    Func<int, string> field = i => i < fields.Length ? fields[i].Trim() : "";
                    if (field(0) == "") { rowErrors.Add(new { rowNumber, message = "The article has no title." }); continue; }
                    if (field(1) == "") { rowErrors.Add(new { rowNumber, message = "The article has no category." }); continue; }
                    var attachments = field(3).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(a => a.Trim()).ToArray();
                    var missing = attachments.FirstOrDefault(a => !Path.IsPathRooted(a) || !File.Exists(a));
                    if (missing != null) { rowErrors.Add(new { rowNumber, message = "Attachment not found: " + missing }); continue; }
                    var kbid = KnowledgebaseActions.AddArticle(KBCategoryController.GetOrAddCategory(field(1)), field(0), field(2));
                    foreach (var attachment in attachments)
                        DB.ExecuteNonQuery("INSERT INTO htblkbattachments (kbid, filename, data) VALUES (@kbid, @filename, @data)",
                            DB.NewDBParameter("@kbid", kbid), DB.NewDBParameter("@filename", Path.GetFileName(attachment)), DB.NewDBParameter("@data", File.ReadAllBytes(attachment)));
                    success++;
                }
            }
            return new
            {
                error = rowErrors.Count > 0,
                success,
                failure = rowErrors.Count,
                message = rowErrors.Count > 0 ? rowErrors.Count + " of " + (success + rowErrors.Count) + " rows could not be imported." : "",
                rowerrors = rowErrors
            };
        }

        private static object Refused(string message) => new { error = true, success = 0, failure = 0, message, rowerrors = new object[0] };
    }
}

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
    /// failure, message and rowerrors (rowNumber counts the header as row 1, as a spreadsheet does).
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
            using (var parser = new TextFieldParser(file.InputStream) { TextFieldType = FieldType.Delimited, HasFieldsEnclosedInQuotes = true })
            {
                parser.SetDelimiters(",");
                var rowNumber = 1;
                for (parser.ReadFields(); !parser.EndOfData;)
                {
                    rowNumber++;
                    string[] fields;
                    try { fields = parser.ReadFields(); }
                    catch (MalformedLineException ex) { rowErrors.Add(new { rowNumber, message = ex.Message }); continue; }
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

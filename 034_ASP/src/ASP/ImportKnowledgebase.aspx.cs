/*
 * Renders the knowledgebase article import page inside a master page. A head section carries the
 * page title, table styling and a jQuery script. A body section holds a template download link, a
 * file picker, an Import button, a loading indicator and a hidden result panel.
 * FrameworkInitialize calls __BuildControlTree, which picks the master page and registers two
 * content builders; each builder later installs a render method that writes fixed markup mixed
 * with PathPrefix results. The page does no import work itself: the script posts the chosen file
 * to another page action and fills the result panel from the JSON reply.
 */
using System.Web.UI;

namespace ASP
{
    /// <summary>
    /// Page class that adds the rendering and control-tree setup to
    /// Knowledgebase_ImportKnowledgebase; requests reach it as an IHttpHandler through
    /// ProcessRequest.
    /// </summary>
    public class knowledgebase_knowledgebaseoptions_importknowledgebase_aspx : Knowledgebase_ImportKnowledgebase, global::System.Web.IHttpHandler
    {
        /// <summary>
        /// Static, so it is shared by every instance; once true, later constructors skip rebuilding
        /// the dependency list.
        /// </summary>
        private static bool initialized;

        /// <summary>
        /// Wrapped dependency list built by the first instance and handed to
        /// AddWrappedFileDependencies by every instance in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public knowledgebase_knowledgebaseoptions_importknowledgebase_aspx()
        {
            // The virtual path is set on each instance, before and regardless of the one-time
            // dependency setup below.
            base.AppRelativeVirtualPath = "~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx";
            // Only the first constructed instance finds the flag false and fills
            // __fileDependencies; every later instance reuses that stored value.
            if ((ASP.knowledgebase_knowledgebaseoptions_importknowledgebase_aspx.initialized == false))
            {
                // Six paths: the page markup and its code file, the options master and its code
                // file, and the main master and its code file.
                string[] fileList = new string[6];
                fileList[0] = "~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx";
                fileList[1] = "~/Knowledgebase/KnowledgebaseOptions/KnowledgebaseOptions.master";
                fileList[2] = "~/Knowledgebase/KnowledgebaseOptions/KnowledgebaseOptions.master.cs";
                fileList[3] = "~/main.master";
                fileList[4] = "~/main.master.cs";
                fileList[5] = "~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx.cs";
                // The flag is set only after the wrapped list is stored, so a constructor that
                // throws here leaves the flag false and the next instance tries again.
                ASP.knowledgebase_knowledgebaseoptions_importknowledgebase_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileList);
                ASP.knowledgebase_knowledgebaseoptions_importknowledgebase_aspx.initialized = true;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl)
        {
            // The head content is produced by a render delegate instead of child controls, so
            // nothing is written until the placeholder renders.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        private void __RenderContent1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            // The script keeps the chosen file list in importFile and uses ready to block a second
            // upload while one is still running. Clicking Import with no file shows an error alert
            // and sends nothing. Otherwise the first file is appended to a FormData under the key
            // importFile. A loading element inside the frfileupload frame is made visible, and the
            // request goes out only when ready is true.
            __w.Write("\r\n     <title>Import Articles | Configuration</title>\r\n    <style>\r\n         .standardTable tr:nth-child(even) {\r\n             background: none repeat scroll 0 0 var(--global-neutral-10);\r\n         }\r\n         #import {\r\n             margin-left: 5px;\r\n         }\r\n    </style>\r\n    <script type=\"text/javascript\">\r\n            var importFile;\r\n            var ready = true;\r\n            \r\n            $(document).ready(function() {\r\n                $(\"#navigationLeft a#kbimport\").addClass(\"active\");\r\n            });\r\n            \r\n            $(document).on('change', '#importFileInput',function (event) {\r\n                importFile = event.target.files;\r\n            });\r\n\r\n            $(document).on('click', \"#importBtn\", function () {\r\n                var data = new FormData();\r\n                if (importFile === undefined || importFile[0] === undefined) CustomAlert(\"No file selected.\", \"Error\", \"error\");\r\n                else {\r\n                    data.append(\"importFile\", importFile[0]);\r\n                    $('#frfileupload').contents().find('#loading').css(\"visibility\", \"visible\");\r\n                    if (ready) {\r\n                        $.ajax({\r\n                            url: \'");
            // The same PathPrefix result is written before every app path on this page, here
            // forming the start of the AJAX URL.
            __w.Write(global::LS.General.PathPrefix());
            // The POST sends the raw FormData (processData and contentType false) and expects
            // JSON. beforeSend clears ready and slides the info panel away before fading in the
            // loader. On reply, the old message span and any old error rows are removed. When
            // data.error is falsy, the information icon is set, a success text is added, the
            // success count row is shown, the failure row is hidden, and ready is set true at
            // once.
            __w.Write("Knowledgebase/KnowledgebasePageActions.aspx?action=importarticles\',\r\n                            type: \'POST\',\r\n                            data: data,\r\n                            cache: true,\r\n                            dataType: \'json\',\r\n                            processData: false,\r\n                            contentType: false,\r\n                            beforeSend: function () {\r\n                                ready = false;\r\n                                $(\"#importInfo\").hide(\"slide\", { direction: \'up\' }, 600, function () {\r\n                                    $(\"#loading\").show(\"fade\");\r\n                                });\r\n                            },\r\n                            success: function (data) {\r\n                                $(\"#errormessage\").remove();\r\n                                var table = $(\"#rowErrors\");\r\n                                table.find(\"tbody\").empty();\r\n\r\n                                if (!data.error) {\r\n                                    $(\"#messageIcon\").attr(\"src\", \"");
            __w.Write(global::LS.General.PathPrefix());
            // From here the error branch shows the error icon, adds data.message in red, and hides
            // the success count while showing the failure count.
            __w.Write("images/evinformation.png\");\r\n                                    $(\"#messageblock\").append($(\"<span/>\", { id: \"errormessage\", text: \"The knowledgebase article import was successful.\" }));\r\n                                    $(\"#importInfo\").show(\"slide\", { direction: \'up\' }, 1000);\r\n                                    $(\"#successCount\").html(data.success).parent().parent().show();\r\n                                    $(\"#failCount\").html(data.failure).parent().parent().hide();\r\n                                    ready = true;\r\n                                } else {\r\n                                    $(\"#messageIcon\").attr(\"src\", \"");
            __w.Write(global::LS.General.PathPrefix());
            // Each entry of data.rowerrors becomes a table row holding its rowNumber and message.
            // For example, two entries add two rows and show the table, while an empty array hides
            // it. In this branch, ready becomes true only after the 700 ms delay, the loader
            // fade-out and the 600 ms slide-in have all finished. The 600 ms timer after the
            // if/else hides the loader in both branches. The error callback hides the loader and
            // restores ready with no message.
            __w.Write("images/everror.png\");\r\n                                    $(\"#messageblock\").append($(\"<span/>\", { id: \"errormessage\", text: data.message }).css(\"color\", \"light-dark(var(--global-red-100), var(--global-red-90))\"));\r\n                                    $(\"#successCount\").html(data.success).parent().parent().hide();\r\n                                    $(\"#failCount\").html(data.failure).parent().parent().show();\r\n\r\n                                    if (data.rowerrors.length != 0) {\r\n                                        $.each(data.rowerrors, function (index, rowError) {\r\n                                            var row = $(\"<tr/>\");\r\n                                            row.append($(\"<td/>\").text(rowError.rowNumber).css(\"padding-left\", \"5px\"));\r\n                                            row.append($(\"<td/>\").text(rowError.message).css(\"color\", \"light-dark(var(--global-red-100), var(--global-red-90))\"));\r\n                                            table.append(row);\r\n\r\n                                        });\r\n                                        table.show();\r\n                                    } else {\r\n                                        table.hide();\r\n                                    }\r\n                                    timeout = window.setTimeout(function () {\r\n                                        $(\"#loading\").hide(\"fade\", function () {\r\n                                            $(\"#importInfo\").show(\"slide\", { direction: \'up\' }, 600, function () {\r\n                                                ready = true;\r\n                                            });\r\n                                        });\r\n                                    }, 700);\r\n\r\n                                }\r\n                                setTimeout(function () { $(\"#loading\").hide(); }, 600);\r\n                            },\r\n                            error: function (data, error) {\r\n                                $(\"#loading\").hide();\r\n                                ready = true;\r\n                            }\r\n                        });\r\n                    }\r\n                }\r\n            });\r\n            \r\n    </script>\r\n");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(global::System.Web.UI.Control __ctrl)
        {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
        }
        private void __RenderContent2(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            // Body content for the helpdeskcontent placeholder; every element id written here is
            // looked up by the head script.
            __w.Write("\r\n    <div id=\"import\">\r\n        ");
            // HtmlTextWriter.Write(object) writes the object's ToString result, so the config
            // bar's markup comes from that override, built from the Title and Top set here.
            __w.Write(new global::LS.CustomControls.LsConfigBarControl()
            {
                Title = "Import Articles",
                Top = true
            });
            __w.Write("\r\n            <div>\r\n                <a href=\"");
            __w.Write(global::LS.General.PathPrefix());
            __w.Write("templates/ImportKnowledgebaseArticles.xlsx\"><img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
            __w.Write(global::LS.General.PathPrefix());
            __w.Write("images/page_excel.png\"/> Download Import Template</a>\r\n            </div>\r\n            <div class=\"lijntje\" style=\"margin: 15px 0; width: 615px\"></div>\r\n            <div class=\"yellowmessage\" style=\"width:600px;\">\r\n                <table>\r\n                    <tr>\r\n                        <td valign=\"top\"><img style=\"width: 16px; height: 16px;\" alt=\"\" align=\"absbottom\" src=\"");
            __w.Write(global::LS.General.PathPrefix());
            // The file input has id importFileInput, matching the script's change handler. The
            // button has id importBtn, which the click handler listens for. The loading div starts
            // with display:none and is shown only by the script.
            __w.Write("images/lightbulb.png\" /></td>\r\n                        <td valign=\"top\">\r\n                            Attachments need to be separated by \'|\', have an absolute path (ex: C:\\Temp\\image.png) and be in a directory accessible to \'Everyone\' on the <b>webserver</b>.<br/>\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n            </div>\r\n            <div class=\"lijntje\" style=\"margin: 15px 0; width: 615px\"></div>\r\n            <div style=\"padding:6px; background: light-dark(var(--global-white-100), var(--global-dark-40)); border: 1px solid rgb(189, 189, 189); border-radius: 3px;width: 600px; margin-bottom: 15px\">\r\n            <table style=\"width: 100%\">\r\n                 <tr>\r\n                     <td style=\"vertical-align: top\"><div style=\"width:96px;background: light-dark(var(--global-white-100), var(--global-dark-40));height: 21px;padding: 5px;border: 1px solid rgb(189, 189, 189);border-radius: 3px;\"><span style=\"position: relative; top: 3px;\">File location: </span></div></td>\r\n                     <td><input type=\"file\" accept=\".csv\" id=\"importFileInput\" name=\"importFileInput\" style=\"width:470px; border: 1px solid rgb(189, 189, 189); padding: 5px; border-radius: 4px; background: light-dark(var(--global-white-100), var(--global-dark-40));\"/></td>\r\n                 </tr>\r\n                 <tr>\r\n                     <td>&nbsp;</td>\r\n                     <td>\r\n                        <label style=\"margin-left: 15px;\">Only .CSV files are accepted.</label>\r\n                        <input style=\"float: right;\" type=\"button\" id=\"importBtn\" value=\"Import\" class=\"btn\"/>\r\n                     </td>\r\n                 </tr>\r\n            </table>\r\n            </div>\r\n            <div style=\"display:none; text-align: center; vertical-align: central; margin:10px; width: 600px;\" id=\"loading\" >\r\n                <img class=\"loadingGif\" src=\"");
            __w.Write(global::LS.General.PathPrefix());
            __w.Write("images/loading.gif\" width=\"24\" height=\"24\"/>\r\n                <br class=\"clear\"/>\r\n                <span>");
            // Whatever Tr.Do returns for this label is written unchanged, followed by the fixed "
            // ..." text.
            __w.Write(global::LS.Tr.Do("Treating File", global::LS.Tr.TranslationEncoding.HTML, global::System.Array.Empty<object>()));
            // importInfo starts hidden. The messageblock and messageIcon inside it receive the
            // status span and icon, successCount and failCount hold the counts, and the rowErrors
            // tbody is emptied and refilled on each reply.
            __w.Write(" ...</span>\r\n            </div>\r\n            <div style=\"display: none\" id=\"importInfo\">\r\n                    <div id=\"messageblock\" style=\"border: 1px solid rgb(189, 189, 189); border-radius: 4px; background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); margin-bottom: 5px; padding:10px;width: 592px;\">\r\n                        <img src=\"");
            __w.Write(global::LS.General.PathPrefix());
            __w.Write("images/evinformation.png\" style=\"vertical-align: middle\" id=\"messageIcon\" width=\"16\" height=\"16\"/>\r\n                    </div>\r\n                    <div style=\"background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); padding: 10px; border-radius: 3px; border: 1px solid rgb(189, 189, 189);width: 592px;\">\r\n                        <div style=\"background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); padding: 5px; border-radius: 3px; margin-bottom: 5px; border: 1px solid rgb(158, 158, 158); display: inline-block;\">\r\n                            <table>\r\n                            <tbody>\r\n                                <tr>\r\n                                    <td><img src=\"/images/s1.png\" width=\"10\" height=\"10\"></td>\r\n                                    <td><span>Successful Imports:</span></td>\r\n                                    <td><span id=\"successCount\"></span></td>\r\n                                </tr>\r\n                                \r\n                                <tr>\r\n                                    <td><img src=\"/images/s2.png\" width=\"10\" height=\"10\"></td>\r\n                                    <td><span>Errors:</span></td>\r\n                                    <td><span id=\"failCount\"></span></td>\r\n                                </tr>\r\n                            </tbody>\r\n                            </table>\r\n                        </div>\r\n                        <table id=\"rowErrors\" class=\"standardTable configtable\" style=\"white-space: normal; float: inherit; width: 591px;\">\r\n                            <thead>\r\n                                <tr>\r\n                                    <th style=\"width: 25px\">Row</th>\r\n                                    <th>Message</th>\r\n                                </tr>\r\n                            </thead>\r\n                            <tbody></tbody>\r\n                        </table>\r\n                    </div>    \r\n            </div>\r\n            </div>                 \r\n");
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(ASP.knowledgebase_knowledgebaseoptions_importknowledgebase_aspx __ctrl)
        {
            // The empty Title leaves the visible title to the <title> element written in the head
            // content.
            __ctrl.Title = "";
            // Setting MasterPageFile here, during FrameworkInitialize, comes before PreInit, the
            // last point at which ASP.NET accepts a master page change.
            __ctrl.MasterPageFile = "~/Knowledgebase/KnowledgebaseOptions/KnowledgebaseOptions.master";
            // View state is off, so controls on this page keep no state across postbacks; the
            // import runs entirely through the AJAX call.
            __ctrl.EnableViewState = false;
            this.InitializeCulture();
            // Content template names must match ContentPlaceHolder IDs in the master chain;
            // "helpdeskhead" receives the title, styles and script.
            this.AddContentTemplate("helpdeskhead", new global::System.Web.UI.CompiledTemplateBuilder(__BuildControlContent1));
            // "helpdeskcontent" receives the visible import form and result panel from
            // __BuildControlContent2.
            this.AddContentTemplate("helpdeskcontent", new global::System.Web.UI.CompiledTemplateBuilder(__BuildControlContent2));
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // The base initialization runs first, so the control tree below is built on an
            // initialized page.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Every instance registers the shared list that the first constructor stored.
            this.AddWrappedFileDependencies(ASP.knowledgebase_knowledgebaseoptions_importknowledgebase_aspx.__fileDependencies);
            // Request validation is switched on here, before any form, query string or cookie
            // values are read during the page lifecycle.
            this.Request.ValidateInput();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed value, the same for every instance of this page type.
            return -1930022791;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ASP.NET", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            // Hands the request straight to the base Page pipeline, which runs FrameworkInitialize
            // and the rest of the lifecycle.
            base.ProcessRequest(context);
        }
    }
}

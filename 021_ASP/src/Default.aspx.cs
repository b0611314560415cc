/*
 * Renders the per-scan-server options page. FrameworkInitialize builds the control tree and
 * registers two content templates, HeadContent and MainContent, each of which only sets a render
 * delegate. __BuildControlContent2 creates 77 input controls in a fixed order, stores each in its
 * field and adds it to the MainContent container; __RenderContent2 writes the surrounding HTML and
 * renders those controls by position through parameterContainer.Controls. __RenderContent1 writes
 * a head script whose statements depend on server values such as ServerName, Servers,
 * BlockInOnPrem, MigrateToNetworkDiscovery and feature toggles. In the browser, every change to a
 * form input goes through one delegated handler, which updates which options may be combined and
 * then posts the serialized form back to this page for the selected server.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS.CustomControls;
using LS.Models.InfoBlocks;
using Ralvorix.FeatureToggles;

// ReSharper disable once CheckNamespace
namespace ASP
{
    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once InconsistentNaming
    // ReSharper disable once CheckNamespace
    public class configuration_serveroptions_default_aspx : global::Configuration_Serveroptions_Default, global::System.Web.IHttpHandler
    {
        /// <summary>
        /// Set once the first instance has computed the shared dependency list, so later
        /// constructions skip that work. Being static, it is shared by every instance of this page
        /// type in the application domain.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Wrapped file-dependency list built once from the six virtual paths in the constructor.
        /// FrameworkInitialize hands it back to AddWrappedFileDependencies on every request. It is
        /// typed object because this class only stores and returns it and never reads into it.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path and, on the first construction only, fills the static
        /// dependency list. The list names the .aspx, both master pages with their code files, and
        /// this page's code file, which are the files the page framework tracks for this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_serveroptions_default_aspx()  {
            // The path must match the page's real location. The script's save and navigation URLs
            // build Configuration/ServerOptions/Default.aspx from LS.General.PathPrefix(), so
            // moving the page means changing both places.
            this.AppRelativeVirtualPath = "~/configuration/ServerOptions/Default.aspx";
            // Only the first construction fills the static list. Every later instance reuses the
            // same object through FrameworkInitialize.
            if ((global::ASP.configuration_serveroptions_default_aspx.__initialized == false))  {
                // The order of the six paths does not matter to this class. A new master page or
                // include that this page depends on would need its own entry here to be tracked.
                global::ASP.configuration_serveroptions_default_aspx.__fileDependencies = this.GetWrappedFileDependencies(new string[] {"~/configuration/ServerOptions/Default.aspx", "~/configuration/Config.master", "~/configuration/Config.master.cs", "~/main.master", "~/main.master.cs", "~/configuration/ServerOptions/Default.aspx.cs"});
                global::ASP.configuration_serveroptions_default_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Builder for the HeadContent template. It adds no child controls and only installs
        /// __RenderContent1 as the render delegate, so the title, the style block and the whole
        /// client script exist only as text written by that method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(global::System.Web.UI.Control __ctrl)  {
            // With a render delegate set and no children added, the container's output is exactly
            // what __RenderContent1 writes.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        
        /// <summary>
        /// Writes the head markup and the page script. Server values are spliced into the script
        /// when the page renders: ServerName and Servers.Count as HTML-encoded strings, the form
        /// ClientID and LS.General.PathPrefix() as raw text, and feature and block flags as C#
        /// if-blocks that decide which JavaScript statements exist at all. The script text
        /// therefore differs from request to request. A JavaScript function called from one of
        /// these branches must be defined outside any branch, or under the same condition, or the
        /// page throws a ReferenceError at run time.
        /// </summary>
        private void __RenderContent1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)  {
            // The title and opening style block are fixed. The next condition adds one CSS rule
            // before the shared rules.
            __w.Write("\r\n    <title>Server Options | Configuration</title>\r\n    <style type=\"text/css\">\r\n        ");
 // When MigrateToNetworkDiscovery is true, pointer-events none is applied to the enable and
 // disable buttons for device recognition and warranty tracking, and to every .warrantyAction
 // element, so clicks never reach their handlers. __RenderContent2 also sets IsDisabled on the
 // same buttons from this flag.
 if (MigrateToNetworkDiscovery) { 
            __w.Write(" \r\n            #disableAssetRecognition, #enableAssetRecognition, #disableWarrantyScanning, #enableWarrantyScanning, .warrantyAction {\r\n                pointer-events: none; \r\n            }\r\n        ");
 } 
            // The rule greys disabled inputs and the label right after them. The script disables
            // dependent options rather than hiding them, so this rule is the visual sign that an
            // option is locked. The script then declares page-level state: server is the selected
            // server's name, firstLoad is cleared by the Check functions, and sourceCheckboxId
            // holds the checkbox that opened a confirm dialog until its callback runs.
            __w.Write("\r\n        input:disabled, input:disabled + label {\r\n            color: light-dark(var(--global-neutral-60), var(--global-neutral-70));\r\n        }\r\n    </style>\r\n    <script type=\"text/javascript\">\r\n\r\n        var server = \"");
            // HTML encoding turns a double quote into &quot;, so a quote in the name cannot end
            // the JavaScript string literal. The variable then holds the encoded text, so for a
            // name like A&B it holds A&amp;B, and every later use of server sees that form: the
            // tab-text match and the save and hash-check query strings.
            __w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));
            __w.Write("\";\r\n        var firstLoad = true;\r\n        var sourceCheckboxId = \"\";\r\n        var serverCount = \"");
            // Emitted inside quotes, so serverCount is a string such as "3". Any numeric test on
            // it needs parseInt.
            __w.Write(System.Web.HttpUtility.HtmlEncode(Servers.Count));
            // On ready, the script hides the loading overlay and shifts #configcont down by the
            // tab bar's height minus 20 pixels. With a single server no #selectserverd exists,
            // parseInt of the missing height gives NaN, and the browser ignores the resulting CSS
            // value. It marks the nav link and the first tab whose text contains server as active.
            // It masks the proxy password with five asterisks, cleared on focus. checkOrcheckboxes
            // runs before any other check so the first enabled states come from the checkbox
            // values as rendered.
            __w.Write("\";\r\n\r\n        $(document).ready(function () {\r\n            HideLoading();\r\n            $(\"#configcont\").css(\"margin-top\", (parseInt($(\"#selectserverd\").height()) - 20) + 'px');\r\n\r\n            //set menu act\r\n            $(\"#navigationLeft a#serveroptions\").addClass(\"active\");\r\n            $(\"#serveroptionstblleft a\").filter(function () {\r\n                return $(this).text().indexOf(server) >= 0;\r\n            }).first().addClass(\"active\");\r\n\r\n            $(\"#MainContent_MainContent_proxyPassword\").prop(\"value\", \"*****\");\r\n            $(\"#MainContent_MainContent_proxyPassword\").on(\"focus\", function (event) {\r\n                this.value = \"\";\r\n            });\r\n\r\n            checkOrcheckboxes();\r\n\r\n            ");
 // Under MigrateToNetworkDiscovery, none of the scan-log, on-premises AD, rename or Azure AD
 // checks run on load. Those controls then keep the enabled state the server rendered until a
 // change event triggers a check.
 if (!MigrateToNetworkDiscovery) { 
            __w.Write("\r\n                chkScanLogBoxes();\r\n                CheckDisabledADOptions();\r\n                CheckDisabledRenameDetection();\r\n                ");
 // CheckDisabledAzureAdOptions is called only while the MS Graph Azure AD toggle is on, the same
 // toggle that decides whether __RenderContent2 writes the Azure AD user checkboxes. The function
 // itself is defined in every case.
 if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) { 
            __w.Write("\r\n                     CheckDisabledAzureAdOptions();\r\n                ");
 } 
 } 
            // The form is found by the server form's ClientID, written unencoded into the
            // selector. jQuery Validation is attached with #FrmValError as the single error
            // container. The required and digits classes on the textboxes are class rules it
            // checks, and disabled inputs are skipped.
            __w.Write("\r\n\r\n            var form = $(\"#");
            __w.Write(this.Page.Form.ClientID);
            // One delegated change handler on document covers every input in the form. The
            // branches below are tested in order and the first match wins, so an id named in two
            // branches is only ever handled by the earlier one.
            __w.Write("\");\r\n            form.validate({ errorLabelContainer: \"#FrmValError\" });\r\n\r\n            $(document).on('change', '#");
            __w.Write(this.Page.Form.ClientID);
            // The first branch covers checkboxes whose parent has class OR, plus DELCOMP. A
            // WebForms CheckBox with a CssClass renders a span with that class around the input,
            // hence the parent() test. Checking a box whose client id contains RM, DEL or
            // EVUptime, or one of the two Azure AD device removals, asks for confirmation first.
            // For example, checking RMADCOMP matches RM and opens the dialog, checking NAADCOMP
            // matches nothing and saves at once, and checking DELCOMP matches DEL and uses the
            // permanently-delete wording. Declining unchecks the box, so nothing is posted.
            __w.Write(" input', function (eventObject) {\r\n                if ($(this).parent().hasClass(\"OR\") || $(this).prop(\"id\") == \"MainContent_MainContent_DELCOMP\") {\r\n                    var id = eventObject.target.id;\r\n                    if ($(\"#\" + id).prop(\"checked\") && (id.indexOf(\"RM\") != -1 || id.indexOf(\"DEL\") != -1 || id.indexOf(\"EVUptime\") != -1\r\n                        || id == \"MainContent_MainContent_RemoveNotFoundAzureAdDevices\" || id == \"MainContent_MainContent_RemoveDisabledAzureAdDevices\")) {\r\n\r\n                        sourceCheckboxId = id;\r\n                        var text = \"Are you sure you want to set this value to remove?\";\r\n                        if ($(this).prop(\"id\") == \"MainContent_MainContent_DELCOMP\") text = \"Are you sure you want to set this value to 'Permanently delete'?\";\r\n\r\n                        CustomConfirmdialog(text, function (data) {\r\n                            if (data) {\r\n                                checkOrcheckboxes();\r\n                                if (sourceCheckboxId === \"MainContent_MainContent_RMDICOMP\") CheckDisabledADOptions();\r\n                                ");
 // The dialog callback runs after the change handler has returned, so it reads the triggering id
 // from sourceCheckboxId. After checkOrcheckboxes, it reruns the pair checks only for RMDICOMP
 // (on-premises AD) and, with the toggle on, for RemoveDisabledAzureAdDevices. sourceCheckboxId is
 // then reset to an empty string.
 if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) { 
            __w.Write("\r\n                                    if (sourceCheckboxId === \"MainContent_MainContent_RemoveDisabledAzureAdDevices\") CheckDisabledAzureAdOptions();\r\n                                ");
 } 
            // The else side handles unchecking any OR box, and checking an OR box without a
            // destructive id such as NAADCOMP, NADICOMP or MAKEACTIVEINDIRECT. There is no dialog:
            // enabled states are recomputed, the AD pair check reruns for RMDICOMP and SADDCOMP,
            // and the form is saved.
            __w.Write("\r\n                                postform();\r\n                            }\r\n                            else {\r\n                                $(\"#\" + id).prop(\"checked\", false);\r\n                            }\r\n                            sourceCheckboxId = \"\";\r\n                        });\r\n\r\n                    } else {\r\n                        checkOrcheckboxes();\r\n                        if ($(this).prop(\"id\") === \"MainContent_MainContent_RMDICOMP\" || $(this).prop(\"id\") === \"MainContent_MainContent_SADDCOMP\") {\r\n                            CheckDisabledADOptions();\r\n                        }\r\n                        ");
 // Emitted only with the Azure AD toggle on, so with it off, changes to the Azure AD device boxes
 // on this path skip the Azure AD pair check.
 if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) { 
            __w.Write("\r\n                            if ($(this).prop(\"id\") === \"MainContent_MainContent_RemoveDisabledAzureAdDevices\" || $(this).prop(\"id\") === \"MainContent_MainContent_ScanDisabledAzureAdDevices\") {\r\n                                CheckDisabledAzureAdOptions();\r\n                            }\r\n                        ");
 } 
            // Inputs outside the OR group. The proxy, Asset Radar and MAKEACTIVE boxes need only
            // checkOrcheckboxes, the scan-log boxes need chkScanLogBoxes, and the rename box needs
            // CheckDisabledRenameDetection. For the three thread fields an empty or below-one
            // value is saved like any other. A listen port that is empty or outside 1 to 65535 is
            // reset to 9524 before the save; typing 70000, for example, shows the alert and posts
            // 9524. The on-premises AD add and remove boxes for users and computers rerun
            // CheckDisabledADOptions.
            __w.Write("\r\n\r\n                        postform();\r\n                    }\r\n                } else if ($(this).prop(\"id\") == \"MainContent_MainContent_enableProxyAuth\" || $(this).prop(\"id\") == \"MainContent_MainContent_enableProxy\" || $(this).prop(\"id\") == \"MainContent_MainContent_NonActiveAssetRadarComp\" || $(this).prop(\"id\") == \"MainContent_MainContent_DelAssetRadarComp\"\r\n                        || $(this).prop(\"id\") == \"MainContent_MainContent_MAKEACTIVE\" || $(this).prop(\"id\") == \"MainContent_MainContent_MAKEACTIVEINDIRECT\") {\r\n                    checkOrcheckboxes();\r\n                    postform();\r\n                } else if ($(this).prop(\"id\") == \"MainContent_MainContent_KEEPSCANLOGS\" || $(this).prop(\"id\") == \"MainContent_MainContent_DELETESCANLOGS\") {\r\n                    chkScanLogBoxes();\r\n                    postform();\r\n                }\r\n                else if ($(this).prop(\"id\") === \"MainContent_MainContent_renamedComputerDetection\") {\r\n                    CheckDisabledRenameDetection();\r\n                    postform();\r\n                } else {\r\n                    if (($(this).prop(\"id\") == \"MainContent_MainContent_IPscanThreads\" || $(this).prop(\"id\") == \"MainContent_MainContent_ConcurrentThreads\" || $(this).prop(\"id\") == \"MainContent_MainContent_MaxDeploymentThreads\") && (parseInt($(this).val()) < 1 || $(this).val() == \"\")) {\r\n                        postform();\r\n                    }\r\n                    else if ($(this).prop(\"id\") == \"MainContent_MainContent_Listenport\" && (parseInt($(this).val()) < 1 || parseInt($(this).val()) > 65535 || $(this).val() == \"\")) {\r\n                        $(this).val(9524);\r\n                        CustomAlert('The listen port is a number between 1 and 65535.', 'Error', 'error');\r\n                        postform();\r\n                    }\r\n                    else if ($(this).prop(\"id\") == \"MainContent_MainContent_RMDICOMP\"\r\n                        || $(this).prop(\"id\") == \"MainContent_MainContent_SADDCOMP\"\r\n                        || $(this).prop('id') == \"MainContent_MainContent_SADDUSER\"\r\n                        || $(this).prop('id') == \"MainContent_MainContent_RMDIUSER\") {\r\n                        CheckDisabledADOptions();\r\n                        postform();\r\n                    }\r\n                    else if (");
            // The toggle is written as a lower-case JavaScript literal, true or false, at the
            // start of this condition. bool.ToString() yields True or False, which JavaScript
            // would not accept, hence ToLower.
            __w.Write(System.Web.HttpUtility.HtmlEncode(FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled.ToString().ToLower()));
            // Any other input, the uplink count included, is simply saved. postform delays the
            // post by 500 ms, and each call schedules its own timer, so two changes within that
            // window produce two posts. effectivePost looks the form up again and re-attaches
            // validation before calling valid(), and posts nothing while any enabled field fails a
            // rule.
            __w.Write("\r\n                        && $(this).prop(\"id\") == \"MainContent_MainContent_RemoveDisabledAzureAdDevices\"\r\n                        || $(this).prop(\"id\") == \"MainContent_MainContent_ScanDisabledAzureAdDevices\"\r\n                        || $(this).prop('id') == \"MainContent_MainContent_ScanDisabledAzureAdUsers\"\r\n                        || $(this).prop('id') == \"MainContent_MainContent_RemoveDisabledAzureAdUsers\") {\r\n\r\n                        CheckDisabledAzureAdOptions();\r\n                        postform();\r\n\r\n                    }\r\n                    else if ($(this).prop(\"id\") == \"MainContent_MainContent_NumberOfDevicesToSetInterfaceAsUplink\") {\r\n                        postform();\r\n                    }\r\n                    else postform();\r\n                }\r\n            });\r\n\r\n            function postform() {\r\n                setTimeout(effectivePost, 500);\r\n            }\r\n\r\n            function effectivePost() {\r\n                form = $(\"#");
            __w.Write(this.Page.Form.ClientID);
            // setChksm refreshes the hidden chkr and chksm inputs just before serializing, so they
            // are part of the posted data. jQuery serialize() omits disabled inputs and unchecked
            // checkboxes, so a control that the dependency checks disabled sends no value at all
            // in this post.
            __w.Write("\");\r\n                form.validate({ errorLabelContainer: \"#FrmValError\" });\r\n                var isValid = form.valid();\r\n                if (isValid) {// Save Dialog\r\n                    setChksm();\r\n                    var postParams = $(\"#");
            __w.Write(this.Page.Form.ClientID);
            __w.Write("\").serialize();\r\n                    $.post(\"");
            // The save goes to this same page, with server in the query string. The server comes
            // from the script variable set at render, not from any form field.
            __w.Write(LS.General.PathPrefix());
            // A failed save shows the response body as an error. On success the password box is
            // masked again before the follow-up request.
            __w.Write("Configuration/ServerOptions/Default.aspx?server=\" + server, postParams)\r\n                        .fail(function (data) { CustomAlert(data.responseText, \"Error\", \"error\"); })\r\n                        .done(function () {\r\n                            $(\"#MainContent_MainContent_proxyPassword\").prop(\"value\", \"*****\");\r\n                            $.post(\"");
            __w.Write(LS.General.PathPrefix());
            // After each successful save, ServerOptionsActions.aspx is asked to compare proxy
            // password hashes. The reply is JSON with Error and Emsg: Emsg "1" empties
            // #proxyhashtd, and any other value puts the mismatch message there. The .delserver
            // handler, bound to the delete links of the server tabs, refuses deletion while the
            // parent of the warranty or recognition disable button is displayed. __RenderContent2
            // shows that block only when this server is the one performing the task.
            __w.Write("Configuration/ServerOptions/ServerOptionsActions.aspx?action=testproxypasshash&servername=\" + server, function (data2) {\r\n                                data2 = JSON.parse(data2);\r\n                                if (data2.Error) {\r\n                                    CustomAlert(data2.Emsg, \"Error\", \"error\");\r\n                                } else {\r\n                                    if (data2.Emsg == \"1\") $('#proxyhashtd').html('');\r\n                                    else $('#proxyhashtd').html('<span class=\"rred\">Proxy server password and website hashes don\\'t match<\\/span>');\r\n                                }\r\n                            });\r\n                        });\r\n                } else {\r\n                    return false;\r\n                }\r\n            }\r\n\r\n            $(\".delserver\").on(\"click\", function (event) {\r\n                event.preventDefault();\r\n                var element = this;\r\n                var arrayOfErrors = new Array();\r\n                if ($('#disableWarrantyScanning').parent().css('display') !== 'none') {\r\n                    arrayOfErrors.push('<li><a id=\\\"gotowarranty\\\" href=\\\"#gotoWarrantyTracking\\\">Warranty tracking</a></li>');\r\n                }\r\n                if ($('#disableAssetRecognition').parent().css('display') !== 'none') {\r\n                    arrayOfErrors.push('<li><a id=\\\"gotoassetrecognition\\\" href=\\\"#gotoAssetRecognition\\\">");
            // The section name is HTML-encoded into a list item inside a single-quoted JavaScript
            // string.
            __w.Write(System.Web.HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            // With nothing blocking, a confirm dialog precedes the POST to the tab's delete link.
            // A JSON Error shows its message; otherwise the browser loads the server options root
            // without a server parameter. A failed request gets a fixed error text.
            __w.Write("</a></li>');\r\n                }\r\n                if (arrayOfErrors.length === 0) {\r\n                    CustomConfirmdialog(\"Are you sure you want to delete this scan server?\",\r\n                        function(data) {\r\n                            if (data) {\r\n                                $.post(element.href,\r\n                                    function(data) {\r\n                                        data = JSON.parse(data);\r\n                                        if (data.Error) {\r\n                                            CustomAlert(data.Emsg, 'Error', 'error');\r\n                                        }\r\n                                        else window.location = \"");
            __w.Write(LS.General.PathPrefix());
            // Each goto link in the refusal alert triggers the first button of the dialog that
            // holds #DialogLoader2, then highlights the blocking button for 2000 ms. Links with
            // class POST, which are the two warranty rescan buttons, post to their href behind the
            // loading overlay and show their rel text as the success message. htmlEncode replaces
            // & first so the entities made by the later replacements are not encoded twice; for
            // example <a> becomes &lt;a&gt;. Each half of CheckDisabledADOptions is emitted only
            // when its BlockInOnPrem flag is clear.
            __w.Write("Configuration/ServerOptions/\";\r\n                                    }).fail(function(data) {\r\n                                    CustomAlert(\"An error occurred while removing the scan server from the database\", \"Error\", \"error\");\r\n                                });\r\n                            }\r\n                        });\r\n                } else {\r\n                    CustomAlert('This server is currently used for <ul>'+arrayOfErrors.join('')+'</ul>');\r\n                }\r\n            });\r\n\r\n            $(document).on('click', '#gotoassetrecognition', function () {\r\n                $('#DialogLoader2').parent().find('.ui-dialog-buttonset button:first-child').trigger('click');\r\n                $('#disableAssetRecognition').effect('highlight', 2000);\r\n            });\r\n\r\n            $(document).on('click', '#gotowarranty', function () {\r\n                $('#DialogLoader2').parent().find('.ui-dialog-buttonset button:first-child').trigger('click');\r\n                $('#disableWarrantyScanning').effect('highlight', 2000);\r\n            });\r\n\r\n            $(\".POST\").on(\"click\", function (event) {\r\n                event.preventDefault();\r\n                var dit = this;\r\n\r\n                //show loading\r\n                ShowLoading();\r\n                $.post(dit.href, function (data) {\r\n                    HideLoading(); //hideloading\r\n                    CustomAlert(dit.rel, \"Rescan added to queue!\", \"info\");\r\n                }).fail(function (data) {\r\n                    HideLoading(); //hideloading\r\n                    CustomAlert(data.responseText, \"Error while saving!\", \"error\");\r\n                });\r\n            });\r\n        });\r\n\r\n        function htmlEncode(str) {\r\n            return String(str)\r\n                .replace(/&/g, '&amp;')\r\n                .replace(/\"/g, '&quot;')\r\n                .replace(/'/g, '&#39;')\r\n                .replace(/</g, '&lt;')\r\n                .replace(/>/g, '&gt;');\r\n        }\r\n        function ShowLoading() {\r\n            $(\"#loadingDialog\").show();\r\n            $(\"#loadingDialog2\").show();\r\n        }\r\n        function HideLoading() {\r\n            $(\"#loadingDialog\").hide();\r\n            $(\"#loadingDialog2\").hide();\r\n        }\r\n        function CheckDisabledADOptions() {\r\n            ");
 // With ADComputers clear, RMDICOMP and SADDCOMP exclude each other. The two lines run in order.
 // If RMDICOMP is checked, disableSADDCOMP unchecks SADDCOMP by clicking it, which fires the
 // change handler and schedules another save, and then disables it. The second line then sees
 // SADDCOMP unchecked and enables RMDICOMP, unless NADICOMP is checked.
 if (!BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADComputers)) { 
            __w.Write("\r\n                $(\"#MainContent_MainContent_RMDICOMP\").prop(\"checked\") ? disableSADDCOMP() : enableSADDCOMP();\r\n                $(\"#MainContent_MainContent_SADDCOMP\").prop(\"checked\") ? disableRMDICOMP() : enableRMDICOMP();\r\n            ");
 } 
            // With ADUsers clear, the same pairing applies to RMDIUSER and SADDUSER. Here the
            // helpers only toggle disabled: they neither uncheck the partner nor consult a third
            // box, so two checked boxes both stay checked and one is disabled.
            if (!BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADUsers)) { 
            __w.Write("\r\n                $(\"#MainContent_MainContent_RMDIUSER\").prop(\"checked\") ? disableSADDUSER() : enableSADDUSER();\r\n                $(\"#MainContent_MainContent_SADDUSER\").prop(\"checked\") ? disableRMDIUSER() : enableRMDIUSER();\r\n            ");
 } 
            // Each Check function ends by clearing window.firstLoad. Because serialize() skips
            // disabled inputs, a checked user box that this pass disables is left out of the next
            // save. CheckDisabledAzureAdOptions applies the device pair unconditionally whenever
            // it is called.
            __w.Write("\r\n            window.firstLoad = false;\r\n        }\r\n        function disableSADDUSER() {\r\n            $('#MainContent_MainContent_SADDUSER').prop('disabled', true);\r\n        }\r\n\r\n        function enableSADDUSER() {\r\n            $('#MainContent_MainContent_SADDUSER').prop('disabled', false);\r\n        }\r\n\r\n        function disableRMDIUSER() {\r\n            $('#MainContent_MainContent_RMDIUSER').prop('disabled', true);\r\n        }\r\n\r\n        function enableRMDIUSER() {\r\n            $('#MainContent_MainContent_RMDIUSER').prop('disabled', false);\r\n        }\r\n\r\n        function CheckDisabledAzureAdOptions() {\r\n            $(\"#MainContent_MainContent_RemoveDisabledAzureAdDevices\").prop(\"checked\") ? disableScanDisabledAzureAdDevices() : enableScanDisabledAzureAdDevices();\r\n            $(\"#MainContent_MainContent_ScanDisabledAzureAdDevices\").prop(\"checked\") ? disableRemoveDisabledAzureAdDevices() : enableRemoveDisabledAzureAdDevices();\r\n            ");
 // The Azure AD user pair is gated on the on-premises ADUsers flag, the same flag that gates the
 // on-premises user pair above.
 if (!BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADUsers)) { 
            __w.Write("\r\n                $(\"#MainContent_MainContent_RemoveDisabledAzureAdUsers\").prop(\"checked\") ? disableScanDisabledAzureAdUsers() : enableScanDisabledAzureAdUsers();\r\n                $(\"#MainContent_MainContent_ScanDisabledAzureAdUsers\").prop(\"checked\") ? disableRemoveDisabledAzureAdUsers() : enableRemoveDisabledAzureAdUsers();\r\n            ");
 } 
            // The Azure AD device disable helpers uncheck through click() before disabling. Their
            // enable helpers re-enable only while SetDisabledAzureAdDevicesToNonActive is
            // unchecked, in the same way enableSADDCOMP checks NADICOMP.
            // CheckDisabledRenameDetection unchecks and disables the without-MAC option whenever
            // rename detection is off, so unchecking renamedComputerDetection also clears
            // renamedComputerDetectionWithoutMac before the save, and the save then carries no
            // value for it. checkOrcheckboxes begins here, and its first two blocks are emitted
            // only without MigrateToNetworkDiscovery.
            __w.Write("\r\n            window.firstLoad = false;\r\n        }\r\n\r\n        function disableScanDisabledAzureAdUsers() {\r\n            $('#MainContent_MainContent_ScanDisabledAzureAdUsers').prop('disabled', true);\r\n        }\r\n        function enableScanDisabledAzureAdUsers() {\r\n            $('#MainContent_MainContent_ScanDisabledAzureAdUsers').prop('disabled', false);\r\n        }\r\n\r\n        function disableRemoveDisabledAzureAdUsers() {\r\n            $('#MainContent_MainContent_RemoveDisabledAzureAdUsers').prop('disabled', true);\r\n        }\r\n        function enableRemoveDisabledAzureAdUsers() {\r\n            $('#MainContent_MainContent_RemoveDisabledAzureAdUsers').prop('disabled', false);\r\n        }\r\n\r\n        function disableScanDisabledAzureAdDevices() {\r\n            if ($('#MainContent_MainContent_ScanDisabledAzureAdDevices').prop('checked')) {\r\n                $('#MainContent_MainContent_ScanDisabledAzureAdDevices').click();\r\n            }\r\n\r\n            $('#MainContent_MainContent_ScanDisabledAzureAdDevices').prop('disabled', true);\r\n        }\r\n\r\n        function enableScanDisabledAzureAdDevices() {\r\n            if (!$('#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive').prop('checked')) {\r\n                $('#MainContent_MainContent_ScanDisabledAzureAdDevices').prop('disabled', false);\r\n            }\r\n        }\r\n\r\n        function disableRemoveDisabledAzureAdDevices() {\r\n            if ($('#MainContent_MainContent_RemoveDisabledAzureAdDevices').prop('checked')) {\r\n                $('#MainContent_MainContent_RemoveDisabledAzureAdDevices').click();\r\n            }\r\n\r\n            $('#MainContent_MainContent_RemoveDisabledAzureAdDevices').prop('disabled', true);\r\n        }\r\n\r\n        function enableRemoveDisabledAzureAdDevices() {\r\n            if (!$('#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive').prop('checked')) {\r\n                $('#MainContent_MainContent_RemoveDisabledAzureAdDevices').prop('disabled', false);\r\n            }\r\n        }\r\n\r\n        function CheckDisabledRenameDetection() {\r\n            if (!$('#MainContent_MainContent_renamedComputerDetection').prop('checked')) {\r\n                $('#MainContent_MainContent_renamedComputerDetectionWithoutMac').prop('checked', false).prop('disabled', true);\r\n            }\r\n            else {\r\n                $('#MainContent_MainContent_renamedComputerDetectionWithoutMac').prop('disabled', false);\r\n            }\r\n        }\r\n\r\n        function checkOrcheckboxes() {\r\n            ");
 // Under MigrateToNetworkDiscovery, both the on-premises computer rules and the Azure AD device
 // rules are left out. Only the proxy rules after them run in every case.
 if (!MigrateToNetworkDiscovery) { 
                // With ADComputers clear, each remove and non-active pair disables its partner
                // while checked, and RMDICOMP is also disabled while SADDCOMP is checked. The
                // Asset Radar rules clear and disable each UnknownOnly variant while the broader
                // option is on, and MAKEACTIVEINDIRECT is enabled only while MAKEACTIVE is
                // checked. Because these Asset Radar and MAKEACTIVE rules sit inside this flag's
                // block, they are not applied in the browser when ADComputers is set.
                if (!BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADComputers)) { 
            __w.Write("\r\n                    $(\"#MainContent_MainContent_RMADCOMP\").prop(\"checked\") ? $(\"#MainContent_MainContent_NAADCOMP\").prop('disabled', true) : $(\"#MainContent_MainContent_NAADCOMP\").prop('disabled', false);\r\n                    $(\"#MainContent_MainContent_NAADCOMP\").prop(\"checked\") ? $(\"#MainContent_MainContent_RMADCOMP\").prop('disabled', true) : $(\"#MainContent_MainContent_RMADCOMP\").prop('disabled', false);\r\n\r\n                    $(\"#MainContent_MainContent_RMDICOMP\").prop(\"checked\") ? $(\"#MainContent_MainContent_NADICOMP\").prop('disabled', true) : $(\"#MainContent_MainContent_NADICOMP\").prop('disabled', false);\r\n                    $(\"#MainContent_MainContent_NADICOMP\").prop(\"checked\") ? $(\"#MainContent_MainContent_RMDICOMP\").prop('disabled', true) : ($(\"#MainContent_MainContent_SADDCOMP\").prop(\"checked\") ? $(\"#MainContent_MainContent_RMDICOMP\").prop('disabled', true) : $(\"#MainContent_MainContent_RMDICOMP\").prop('disabled', false));\r\n\r\n                    if ($(\"#MainContent_MainContent_DelAssetRadarComp\").prop(\"checked\")) {\r\n                        $(\"#MainContent_MainContent_DelAssetRadarCompUnknownOnly\").prop('disabled', true);\r\n                        $(\"#MainContent_MainContent_DelAssetRadarCompUnknownOnly\").prop('checked', false);\r\n                    }\r\n                    else $(\"#MainContent_MainContent_DelAssetRadarCompUnknownOnly\").prop('disabled', false);\r\n\r\n                    if ($(\"#MainContent_MainContent_NonActiveAssetRadarComp\").prop(\"checked\")) {\r\n                        $(\"#MainContent_MainContent_NonActiveAssetRadarCompUnknownOnly\").prop('disabled', true);\r\n                        $(\"#MainContent_MainContent_NonActiveAssetRadarCompUnknownOnly\").prop('checked', false);\r\n                    }\r\n                    else $(\"#MainContent_MainContent_NonActiveAssetRadarCompUnknownOnly\").prop('disabled', false);\r\n\r\n                    if ($(\"#MainContent_MainContent_MAKEACTIVE\").prop(\"checked\")) {\r\n                        $(\"#MainContent_MainContent_MAKEACTIVEINDIRECT\").prop('disabled', false);\r\n                    }\r\n                    else {\r\n                        $(\"#MainContent_MainContent_MAKEACTIVEINDIRECT\").prop('disabled', true);\r\n                        $(\"#MainContent_MainContent_MAKEACTIVEINDIRECT\").prop('checked', false);\r\n                    }\r\n                ");
 } 
                // With the Azure AD toggle on, the RemoveNotFound and SetNotFound device options
                // exclude each other, as do RemoveDisabled and SetDisabled. RemoveDisabled is also
                // disabled while ScanDisabledAzureAdDevices is checked, the same shape as the
                // RMDICOMP and SADDCOMP rule.
                if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) { 
            __w.Write("\r\n                    $(\"#MainContent_MainContent_RemoveNotFoundAzureAdDevices\").prop(\"checked\")\r\n                        ? $(\"#MainContent_MainContent_SetNotFoundAzureAdDevicesToNonActive\").prop('disabled', true)\r\n                        : $(\"#MainContent_MainContent_SetNotFoundAzureAdDevicesToNonActive\").prop('disabled', false);\r\n\r\n                    $(\"#MainContent_MainContent_SetNotFoundAzureAdDevicesToNonActive\").prop(\"checked\")\r\n                        ? $(\"#MainContent_MainContent_RemoveNotFoundAzureAdDevices\").prop('disabled', true)\r\n                        : $(\"#MainContent_MainContent_RemoveNotFoundAzureAdDevices\").prop('disabled', false);\r\n\r\n                    $(\"#MainContent_MainContent_RemoveDisabledAzureAdDevices\").prop(\"checked\")\r\n                        ? $(\"#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive\").prop('disabled', true)\r\n                        : $(\"#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive\").prop('disabled', false);\r\n\r\n                    $(\"#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive\").prop(\"checked\")\r\n                        ? $(\"#MainContent_MainContent_RemoveDisabledAzureAdDevices\").prop('disabled', true)\r\n                        : ($(\"#MainContent_MainContent_ScanDisabledAzureAdDevices\").prop(\"checked\")\r\n                            ? $(\"#MainContent_MainContent_RemoveDisabledAzureAdDevices\").prop('disabled', true)\r\n                            : $(\"#MainContent_MainContent_RemoveDisabledAzureAdDevices\").prop('disabled', false));\r\n                ");
 } 
            } 
            // Order matters in the proxy rules, which always run. Turning enableProxy off first
            // unchecks and disables enableProxyAuth, so the auth test that follows sees it
            // unchecked and disables login, password and domain in the same pass. Removing verror
            // clears validation marks from fields that can no longer be edited. In
            // chkScanLogBoxes, KEEPSCANLOGS gates DELETESCANLOGS, which gates the days box; with
            // keep on and delete off, for example, the days box stays disabled. setChksm starts
            // here.
            __w.Write("\r\n\r\n            if($('#MainContent_MainContent_enableProxy').prop('checked')) {\r\n                $(\"#MainContent_MainContent_enableProxyAuth\").prop('disabled', false);\r\n            }\r\n            else {\r\n                $(\"#MainContent_MainContent_enableProxyAuth\").prop('checked', false);\r\n                $(\"#MainContent_MainContent_enableProxyAuth\").prop('disabled', true);\r\n            }\r\n\r\n            if ($(\"#MainContent_MainContent_enableProxyAuth\").prop(\"checked\") ) {\r\n                $(\"#MainContent_MainContent_proxyLogin\").prop('disabled', false);\r\n                $(\"#MainContent_MainContent_proxyPassword\").prop('disabled', false);\r\n                $(\"#MainContent_MainContent_proxyDomain\").prop('disabled', false);\r\n            } else {\r\n                $(\"#MainContent_MainContent_proxyLogin\").prop('disabled', true);\r\n                $(\"#MainContent_MainContent_proxyPassword\").prop('disabled', true);\r\n                $(\"#MainContent_MainContent_proxyDomain\").prop('disabled', true);\r\n                //remove required css\r\n                $(\"#MainContent_MainContent_proxyLogin\").removeClass('verror');\r\n                $(\"#MainContent_MainContent_proxyPassword\").removeClass('verror');\r\n                $(\"#MainContent_MainContent_proxyDomain\").removeClass('verror');\r\n            }\r\n\r\n            if ($(\"#MainContent_MainContent_enableProxy\").prop(\"checked\")) {\r\n                $(\"#MainContent_MainContent_proxyName\").prop('disabled', false);\r\n                $(\"#MainContent_MainContent_proxyPort\").prop('disabled', false);\r\n                $(\"#MainContent_MainContent_ProxyTimeout\").prop('disabled', false);\r\n            } else {\r\n                $(\"#MainContent_MainContent_proxyName\").prop('disabled', true);\r\n                $(\"#MainContent_MainContent_proxyPort\").prop('disabled', true);\r\n                $(\"#MainContent_MainContent_ProxyTimeout\").prop('disabled', true);\r\n\r\n                $(\"#MainContent_MainContent_proxyName\").removeClass('verror');\r\n                $(\"#MainContent_MainContent_proxyPort\").removeClass('verror');\r\n                $(\"#MainContent_MainContent_ProxyTimeout\").removeClass('verror');\r\n            }\r\n        }\r\n\r\n        function chkScanLogBoxes() {\r\n            var checkbox = $(\"#MainContent_MainContent_KEEPSCANLOGS\");\r\n            var deleteChkBox = $(\"#MainContent_MainContent_DELETESCANLOGS\");\r\n            var deleteDaysBox = $(\"#MainContent_MainContent_KEEPSCANLOGSDAYS\");\r\n\r\n            if (checkbox.prop(\"checked\")) {\r\n                deleteChkBox.prop('disabled', false);\r\n                deleteDaysBox.prop('disabled', false);\r\n            } else {\r\n                deleteChkBox.prop('disabled', true);\r\n                deleteChkBox.prop('checked', false);\r\n                deleteDaysBox.prop('disabled', true);\r\n\r\n                deleteDaysBox.removeClass('verror');\r\n            }\r\n\r\n            if (deleteChkBox.prop(\"checked\")) {\r\n                deleteDaysBox.prop('disabled', false);\r\n            } else {\r\n                deleteDaysBox.prop('disabled', true);\r\n                deleteDaysBox.removeClass('verror');\r\n            }\r\n        }\r\n\r\n        function setChksm() {\r\n            $('#chkr').val('");
            // GetRandomFileName gives a random name of eight characters, a dot and three
            // characters. It is produced once per render, so every save from one page load writes
            // the same chkr value.
            __w.Write(System.IO.Path.GetRandomFileName());
            // chksm concatenates the decimal character codes of chkr into a digit string, which
            // the / operator turns into a number, then divides by 15. It removes the first '.' and
            // the first ',' and keeps ten characters. For chkr "ab" the codes give "9798", 9798/15
            // = 653.2, and the result is "6532". A twelve-character name gives a value above 1e21,
            // so the quotient prints in exponent form and the ten characters come from its
            // mantissa. disableSADDCOMP and disableRMDICOMP uncheck through click(), which
            // schedules another save, and both enable helpers wait for NADICOMP to be unchecked.
            __w.Write("');\r\n            var chksm = $('#chkr').val();\r\n            var chksm2 = '';\r\n            for (var j = 0; j < chksm.length; j++) {\r\n                chksm2 += chksm.charCodeAt(j);\r\n            }\r\n            $('#chksm').val(((chksm2 / 15) + \"\").replace('.', '').replace(',', '').substring(0, 10));\r\n        }\r\n\r\n        function disableSADDCOMP() {\r\n            if ($('#MainContent_MainContent_SADDCOMP').prop('checked')) {\r\n                $('#MainContent_MainContent_SADDCOMP').click();\r\n            }\r\n\r\n            $('#MainContent_MainContent_SADDCOMP').prop('disabled', true);\r\n        }\r\n\r\n        function enableSADDCOMP() {\r\n            if (!$('#MainContent_MainContent_NADICOMP').prop('checked')) {\r\n                $('#MainContent_MainContent_SADDCOMP').prop('disabled', false);\r\n            }\r\n        }\r\n\r\n        function disableRMDICOMP() {\r\n            if ($('#MainContent_MainContent_RMDICOMP').prop('checked')) {\r\n                $('#MainContent_MainContent_RMDICOMP').click();\r\n            }\r\n\r\n            $('#MainContent_MainContent_RMDICOMP').prop('disabled', true);\r\n        }\r\n\r\n        function enableRMDICOMP() {\r\n            if (!$('#MainContent_MainContent_NADICOMP').prop('checked')) {\r\n                $('#MainContent_MainContent_RMDICOMP').prop('disabled', false);\r\n            }\r\n        }\r\n\r\n        $(document).on('click', '#disableAssetRecognition', function (e) {\r\n            e.preventDefault();\r\n            CustomConfirmdialog('Are you sure you want to disable ");
            __w.Write(System.Web.HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            __w.Write("?', function (data) {\r\n                if (data) {\r\n                    $.post('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Prerequisites/PrerequisitesCheck.aspx', { type: '");
            // The prerequisite type is sent as the integer value of
            // PrerequisiteType.ActiveDiscovery, written into the JavaScript string.
            __w.Write(System.Web.HttpUtility.HtmlEncode((int) LS.Models.Prerequisites.PrerequisiteType.ActiveDiscovery));
            __w.Write("', servername: '");
            __w.Write(System.Web.HttpUtility.UrlEncode(ServerName));
            // Disabling device recognition asks for confirmation and posts action disable to
            // PrerequisitesCheck.aspx. A JSON reply without Error hides the disable block, shows
            // the enable block and removes the Currently link. The handler is bound on document
            // and the button is found by its id.
            __w.Write("', action: 'disable' }, function (data) {\r\n                        data = JSON.parse(data);\r\n                        if (data.Error) {\r\n                            CustomAlert(data.Emsg, 'Error', 'error');\r\n                        }\r\n                        else {\r\n                            $('#disableAssetRecognition').parent().hide();\r\n                            $('#enableAssetRecognition').parent().show();\r\n                            $('#currentRecognitionPerformer').remove();\r\n                        }\r\n                    });\r\n                }\r\n                else return false;\r\n            });\r\n        });\r\n        $(document).on('click', '#enableAssetRecognition', function (e) {\r\n            e.preventDefault();\r\n            StandardDialog('");
            __w.Write(LS.General.PathPrefix());
            // Enabling goes through StandardDialog with a prerequisites-check URL for this server
            // and type. The callback parses its data argument as JSON; on Error it shows the
            // message and returns false without changing the page.
            __w.Write("Prerequisites/PrerequisitesCheck.aspx?action=checkprerequisites&servername=");
            __w.Write(System.Web.HttpUtility.UrlEncode(ServerName));
            __w.Write("&type=");
            __w.Write(System.Web.HttpUtility.HtmlEncode((int) LS.Models.Prerequisites.PrerequisiteType.ActiveDiscovery));
            __w.Write("', 'Enable ");
            __w.Write(System.Web.HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            __w.Write(" on ");
            __w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));
            // On success the enable and disable blocks swap visibility, and the Currently span is
            // removed because this server now shows as the one performing the task.
            __w.Write("', function (data) {\r\n                data = JSON.parse(data);\r\n                if (data.Error) {\r\n                    CustomAlert(data.Emsg, 'Error', 'error');\r\n                    return false;\r\n                } else {\r\n                    $('#disableAssetRecognition').parent().show();\r\n                    $('#enableAssetRecognition').parent().hide();\r\n                    $('#currentRecognitionPerformer').remove();\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on('click', '#disableWarrantyScanning', function (e) {\r\n            e.preventDefault();\r\n            CustomConfirmdialog('Are you sure you want to disable warranty tracking?', function (data) {\r\n                if (data) {\r\n                    $.post('");
            __w.Write(LS.General.PathPrefix());
            // Disabling warranty tracking posts the server name to the disablewarrantyscanning
            // action after a confirmation.
            __w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=disablewarrantyscanning', {servername: '");
            __w.Write(System.Web.HttpUtility.UrlEncode(ServerName));
            // On success the blocks swap, every .warrantyAction control (the two rescan buttons)
            // gets the disabled attribute, and the Currently link is removed.
            __w.Write("'}, function (data) {\r\n                        data = JSON.parse(data);\r\n                        if (data.Error) {\r\n                            CustomAlert(data.Emsg, 'Error', 'error');\r\n                        }\r\n                        else {\r\n                            $('#disableWarrantyScanning').parent().hide();\r\n                            $('#enableWarrantyScanning').parent().show();\r\n                            $('.warrantyAction').attr('disabled', 'disabled');\r\n                            $('#currentWarrantyTracker').remove();\r\n                        }\r\n                    });\r\n                }\r\n                else return false;\r\n            });\r\n        });\r\n\r\n        $(document).on('click', '#enableWarrantyScanning', function (e) {\r\n            e.preventDefault();\r\n            StandardDialog('");
            __w.Write(LS.General.PathPrefix());
            // Enabling warranty tracking opens the prerequisites dialog for this server. A JSON
            // reply without Error shows the disable block, removes the disabled attribute from
            // .warrantyAction, and drops the Currently link.
            __w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=checkwarrantyprerequisites&servername=");
            __w.Write(System.Web.HttpUtility.UrlEncode(ServerName));
            __w.Write("', 'Enable warranty tracking on ");
            __w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));
            // Both key handlers find their row with closest('tr') and take the record id from its
            // data-id attribute, so the row markup written in __RenderContent2 is what they depend
            // on.
            __w.Write("', function (data) {\r\n                data = JSON.parse(data);\r\n                if (data.Error) {\r\n                    CustomAlert(data.Emsg, 'Error', 'error');\r\n                    return false;\r\n                } else {\r\n                    $('#disableWarrantyScanning').parent().show();\r\n                    $('#enableWarrantyScanning').parent().hide();\r\n                    $('.warrantyAction').removeAttr('disabled');\r\n                    $('#currentWarrantyTracker').remove();\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on('click', '.editWarrantyKeys', function (e) {\r\n            e.preventDefault();\r\n            let warrantyTr = $(this).closest('tr');\r\n            StandardDialog('");
            __w.Write(LS.General.PathPrefix());
            // A successful edit masks the Key and Secret cells with five asterisks. The cells are
            // located by their axis attribute, so renaming axis values in the table breaks this
            // update.
            __w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=editwarrantykeys&id=' + warrantyTr.attr('data-id'), 'Edit warranty API key', function (data) {\r\n                data = JSON.parse(data);\r\n                if (data.Error) {\r\n                    CustomAlert(data.Emsg, 'Error', 'error');\r\n                    return false;\r\n                } else {\r\n                    warrantyTr.find('td[axis=\"Key\"]').text('*****');\r\n                    warrantyTr.find('td[axis=\"Secret\"]').text('*****');\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on('click', '.clearWarrantyKeys', function (e) {\r\n            e.preventDefault();\r\n            let warrantyTr = $(this).closest('tr');\r\n            CustomConfirmdialog('Are you sure you want to remove the API key and secret for ' + warrantyTr.find('td[axis=\"Type\"]').text() + '?', function (data) {\r\n                if (data) {\r\n                    $.post('");
            __w.Write(LS.General.PathPrefix());
            // Clearing asks for confirmation using the Type cell's text. On success it empties the
            // Key and Secret cells in place, without reloading the table.
            __w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=clearwarrantykeys&id=' + warrantyTr.attr('data-id'), function (data) {\r\n                        data = JSON.parse(data);\r\n                        if (data.Error) CustomAlert(data.Emsg, \"Error\", \"error\");\r\n                        else {\r\n                            warrantyTr.find('td[axis=\"Key\"]').text('');\r\n                            warrantyTr.find('td[axis=\"Secret\"]').text('');\r\n                        }\r\n                    });\r\n                }\r\n                else return false;\r\n            });\r\n        });\r\n\r\n        $(document).on('click', '#disableIomtCleanup', function (e) {\r\n            e.preventDefault();\r\n            CustomConfirmdialog('Are you sure you want to disable ");
            __w.Write(System.Web.HttpUtility.HtmlEncode("IoMT Scanner data Cleanup"));
            // The IoMT cleanup disable handler confirms, then posts enable '0' for this server to
            // the changeiomtcleanup action.
            __w.Write("?', function (data) {\r\n                if (data) {\r\n                    $.post('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=changeiomtcleanup', { servername: '");
            __w.Write(System.Web.HttpUtility.UrlEncode(ServerName));
            // The same action receives enable '0' here and enable '1' in the enable handler below.
            // A JSON reply without Error swaps the two visible blocks and removes the Currently
            // link.
            __w.Write("', enable: '0' }, function (data) {\r\n                        data = JSON.parse(data);\r\n                        if (data.Error) {\r\n                            CustomAlert(data.Emsg, 'Error', 'error');\r\n                        }\r\n                        else {\r\n                            $('#disableIomtCleanup').parent().hide();\r\n                            $('#enableIomtCleanup').parent().show();\r\n                            $('#currentIomtCleanupPerformer').remove();\r\n                        }\r\n                    });\r\n                }\r\n                else return false;\r\n            });\r\n        });\r\n\r\n        $(document).on('click', '#enableIomtCleanup', function (e) {\r\n            e.preventDefault();\r\n            CustomConfirmdialog('Are you sure you want to enable ");
            __w.Write(System.Web.HttpUtility.HtmlEncode("IoMT Scanner data Cleanup"));
            // The enable handler uses a confirm dialog rather than a prerequisites dialog.
            __w.Write(" on this scanserver?', function (data) {\r\n                if (data) {\r\n                    $.post('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=changeiomtcleanup', { servername: '");
            __w.Write(System.Web.HttpUtility.UrlEncode(ServerName));
            // The script ends with the closing script tag written here. Any further head markup
            // would need to be added after it.
            __w.Write("', enable: '1' }, function (data) {\r\n                        data = JSON.parse(data);\r\n                        if (data.Error) {\r\n                            CustomAlert(data.Emsg, 'Error', 'error');\r\n                            return false;\r\n                        } else {\r\n                            $('#disableIomtCleanup').parent().show();\r\n                            $('#enableIomtCleanup').parent().hide();\r\n                            $('#currentIomtCleanupPerformer').remove();\r\n                        }\r\n                    });\r\n                }\r\n                else return false;\r\n            });\r\n        });\r\n    </script>\r\n");
        }
        
        /// <summary>
        /// Each __BuildControl method follows one pattern: resolve the control through
        /// HttpRuntime.WebObjectActivator when one is registered, otherwise construct it; store it
        /// in its field; record this page as its template control; apply the page's stylesheet
        /// skin; then set its properties. Applying the skin before the explicit assignments lets
        /// those assignments override skin values. MAKEACTIVE becomes Controls[0] under General.
        /// Its change handler branch only reruns checkOrcheckboxes, which enables
        /// MAKEACTIVEINDIRECT only while this box is checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlMAKEACTIVE() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            // A registered activator lets an IServiceProvider supply the instance; without one the
            // control is constructed directly.
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            // The field is assigned before any property is set, so server-side code that reads
            // MAKEACTIVE sees the same object that is rendered.
            this.MAKEACTIVE = @__ctrl;
            // TemplateControl records this page as the template that contains the control.
            @__ctrl.TemplateControl = this;
            // Skin values are applied here, and the ID and Text assignments below override them.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "MAKEACTIVE";
            @__ctrl.Text = "Automatically make non-active assets active when they are rescanned.";
            return @__ctrl;
        }
        
        /// <summary>
        /// MAKEACTIVEINDIRECT, Controls[1]. checkOrcheckboxes unchecks and disables it while
        /// MAKEACTIVE is off, but only when the ADComputers flag is clear.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlMAKEACTIVEINDIRECT() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.MAKEACTIVEINDIRECT = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // Class OR makes the wrapping span carry that class, which sends this box through the
            // first branch of the change handler. Its id contains none of the destructive markers,
            // so checking it saves without a dialog.
            @__ctrl.CssClass = "OR";
            @__ctrl.ID = "MAKEACTIVEINDIRECT";
            @__ctrl.Text = "Automatically make non-active assets active when they are rescanned with an indirect scan.";
            return @__ctrl;
        }
        
        /// <summary>
        /// NACOMP, Controls[2], the first of the non-active-by-age pair. No client rule links it to
        /// DELCOMP or to its days box.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlNACOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.NACOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NACOMP";
            @__ctrl.Text = "Set assets to non-active if not seen in the last";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-nacomp");
            return @__ctrl;
        }
        
        /// <summary>
        /// NACOMPDAYS, Controls[3]. No script function disables it, so it must hold digits even
        /// while NACOMP is unchecked, or every save on the page is blocked by validation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlNACOMPDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.NACOMPDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NACOMPDAYS";
            // digits and required make jQuery Validation reject an empty or non-numeric value.
            // Validation runs over the whole form on each save, so one invalid box stops all
            // saves.
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-nacomp-days");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELCOMP, Controls[4]. The change handler names it explicitly in its first branch, so
        /// checking it asks for confirmation with the permanently-delete wording.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlDELCOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.DELCOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELCOMP";
            @__ctrl.Text = "Permanently delete assets not seen in the last";
            return @__ctrl;
        }
        
        /// <summary>
        /// DELCOMPDAYS, Controls[5]. Like the other day counts, it is never disabled by the script
        /// and is always validated.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELCOMPDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELCOMPDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELCOMPDAYS";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// NonActiveAssetRadarComp, Controls[6]. While checked, checkOrcheckboxes unchecks and
        /// disables NonActiveAssetRadarCompUnknownOnly.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlNonActiveAssetRadarComp() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.NonActiveAssetRadarComp = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NonActiveAssetRadarComp";
            @__ctrl.Text = "Set Asset Radar assets to non-active if not seen in the last";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-nonactiveassetradarcomp");
            return @__ctrl;
        }
        
        /// <summary>
        /// NonActiveAssetRadarCompDays, Controls[7], a required digits box with a fixed 50px width.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlNonActiveAssetRadarCompDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.NonActiveAssetRadarCompDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NonActiveAssetRadarCompDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-nonactiveassetradarcomp-days");
            return @__ctrl;
        }
        
        /// <summary>
        /// DelAssetRadarComp, Controls[8]. While checked, it clears and disables
        /// DelAssetRadarCompUnknownOnly. Its id contains Del, not the upper-case DEL, so it takes
        /// the plain save branch with no confirmation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlDelAssetRadarComp() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.DelAssetRadarComp = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DelAssetRadarComp";
            @__ctrl.Text = "Permanently delete Asset Radar assets if not seen in the last";
            return @__ctrl;
        }
        
        /// <summary>
        /// DelAssetRadarDays, Controls[9], rendered right after DelAssetRadarComp and followed by
        /// the days label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDelAssetRadarDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DelAssetRadarDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DelAssetRadarDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// NonActiveAssetRadarCompUnknownOnly, Controls[10]. It can be edited only while
        /// NonActiveAssetRadarComp is unchecked, and only when the ADComputers flag is clear.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlNonActiveAssetRadarCompUnknownOnly() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.NonActiveAssetRadarCompUnknownOnly = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NonActiveAssetRadarCompUnknownOnly";
            @__ctrl.Text = "Set Asset Radar assets of the types \'Unknown\' and \'Network device\' to non-active if not" +
                " seen in the last";
            return @__ctrl;
        }
        
        /// <summary>
        /// NonActiveAssetRadarCompUnknownOnlyDays, Controls[11]. It stays enabled and validated
        /// even while its checkbox is locked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlNonActiveAssetRadarCompUnknownOnlyDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.NonActiveAssetRadarCompUnknownOnlyDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NonActiveAssetRadarCompUnknownOnlyDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// DelAssetRadarCompUnknownOnly, Controls[12], locked by DelAssetRadarComp in the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlDelAssetRadarCompUnknownOnly() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.DelAssetRadarCompUnknownOnly = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DelAssetRadarCompUnknownOnly";
            @__ctrl.Text = "Permanently delete Asset Radar assets of the types \'Unknown\' and \'Network device\' if " +
                "not seen in the last";
            return @__ctrl;
        }
        
        /// <summary>
        /// DelAssetRadarCompUnknownOnlyDays, Controls[13], the last control of the Asset Radar
        /// block.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDelAssetRadarCompUnknownOnlyDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DelAssetRadarCompUnknownOnlyDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DelAssetRadarCompUnknownOnlyDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// RMADCOMP, Controls[14]. It is in the OR group and its id contains RM, so checking it
        /// asks for confirmation. While checked it disables NAADCOMP, and NAADCOMP disables it in
        /// turn.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRMADCOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RMADCOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // CssClass is set before ID here; the order has no effect, because both only assign
            // properties.
            @__ctrl.CssClass = "OR";
            @__ctrl.ID = "RMADCOMP";
            @__ctrl.Text = "Remove computers not found in on-premises Active Directory from the Ralvorix database" +
                ".";
            return @__ctrl;
        }
        
        /// <summary>
        /// NAADCOMP, Controls[15], the non-active partner of RMADCOMP. Checking it saves
        /// immediately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlNAADCOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.NAADCOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NAADCOMP";
            @__ctrl.CssClass = "OR";
            @__ctrl.Text = "Set computers to non-active if not found in on-premises Active Directory.";
            return @__ctrl;
        }
        
        /// <summary>
        /// RMDICOMP, Controls[16]. Checking it asks for confirmation, then disables NADICOMP and,
        /// through CheckDisabledADOptions, unchecks and disables SADDCOMP.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRMDICOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RMDICOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RMDICOMP";
            @__ctrl.CssClass = "OR";
            // The Text holds a span element, which the CheckBox writes into its label as markup.
            @__ctrl.Text = "<span>Remove computers disabled in on-premises Active Directory from the Ralvorix database." +
                "</span>";
            return @__ctrl;
        }
        
        /// <summary>
        /// NADICOMP, Controls[17]. While checked, it disables RMDICOMP and keeps enableSADDCOMP and
        /// enableRMDICOMP from re-enabling their boxes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlNADICOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.NADICOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NADICOMP";
            @__ctrl.CssClass = "OR";
            @__ctrl.Text = "Set computers to non-active if disabled in on-premises Active Directory.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-nadicomp");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELSCCMCOMP, Controls[18]. It has no OR class, but its id contains DEL; the DEL test
        /// sits inside the OR/DELCOMP branch, so this box takes the plain save branch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlDELSCCMCOMP() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.DELSCCMCOMP = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELSCCMCOMP";
            @__ctrl.Text = "Permanently delete SCCM data not scanned by an SCCM scanning target after";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-delsccmcomp");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELSCCMCOMPDAYS, Controls[19], the last control of the asset cleanup section.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELSCCMCOMPDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELSCCMCOMPDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELSCCMCOMPDAYS";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-delsccmcomp-days");
            return @__ctrl;
        }
        
        /// <summary>
        /// RMADUSER, Controls[20], the first control under the user cleanup section.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRMADUSER() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RMADUSER = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RMADUSER";
            @__ctrl.Text = "Remove users not found in on-premises Active Directory from the Ralvorix database.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-rmaduser");
            return @__ctrl;
        }
        
        /// <summary>
        /// RMDIUSER, Controls[21]. The change handler reruns CheckDisabledADOptions for it, which
        /// pairs it with SADDUSER when the ADUsers flag is clear.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRMDIUSER() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RMDIUSER = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RMDIUSER";
            @__ctrl.Text = "Remove users disabled in on-premises Active Directory from the Ralvorix database.";
            return @__ctrl;
        }
        
        /// <summary>
        /// RemoveNotFoundAdGroups, Controls[22]. It is rendered only while the AD groups cleanup
        /// toggle is on, but it is built and kept in the tree either way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRemoveNotFoundAdGroups() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RemoveNotFoundAdGroups = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RemoveNotFoundAdGroups";
            @__ctrl.Text = "Remove groups not found in on-premises Active Directory from the Ralvorix database.";
            return @__ctrl;
        }
        
        /// <summary>
        /// RemoveNotFoundAzureAdUsers, Controls[23], rendered only under the MS Graph Azure AD
        /// toggle.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRemoveNotFoundAzureAdUsers() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RemoveNotFoundAzureAdUsers = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RemoveNotFoundAzureAdUsers";
            @__ctrl.Text = "Remove users not found in Microsoft Entra ID (Azure Active Directory) from the Lansw" +
                "eeper database.";
            return @__ctrl;
        }
        
        /// <summary>
        /// RemoveDisabledAzureAdUsers, Controls[24]. CheckDisabledAzureAdOptions pairs it with
        /// ScanDisabledAzureAdUsers when the ADUsers flag is clear.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRemoveDisabledAzureAdUsers() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RemoveDisabledAzureAdUsers = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RemoveDisabledAzureAdUsers";
            @__ctrl.Text = "Remove users disabled in Microsoft Entra ID (Azure Active Directory) from the Lansw" +
                "eeper database.";
            return @__ctrl;
        }
        
        /// <summary>
        /// RemoveNotFoundAzureAdGroups, Controls[25]. It is rendered only when both the Azure AD
        /// toggle and the groups cleanup toggle are on.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlRemoveNotFoundAzureAdGroups() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.RemoveNotFoundAzureAdGroups = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "RemoveNotFoundAzureAdGroups";
            @__ctrl.Text = "Remove groups not found in Microsoft Entra ID (Azure Active Directory) from the Lans" +
                "weeper database.";
            return @__ctrl;
        }
        
        /// <summary>
        /// DELHIST, Controls[26], opening the history cleanup section. It gates no other control in
        /// the script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlDELHIST() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.DELHIST = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELHIST";
            @__ctrl.Text = "Delete history from all history tables after";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-delhist");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELHISTDAYS, Controls[27]. CssClass is assigned before ID, with the same result as the
        /// usual order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELHISTDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELHISTDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.CssClass = "digits required stylish";
            @__ctrl.ID = "DELHISTDAYS";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-delhist-days");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELEVENTDAYS, Controls[28]. It has no checkbox; the label before it says the entries are
        /// deleted after this many days.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELEVENTDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELEVENTDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELEVENTDAYS";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-deleventdays");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELSYSLOGDAYS, Controls[29], a required digits box like the other history counts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELSYSLOGDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELSYSLOGDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELSYSLOGDAYS";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELLOGONINFO, Controls[30]. It is followed by an info balloon image whose rel text
        /// carries the tooltip.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELLOGONINFO() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELLOGONINFO = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELLOGONINFO";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELUptimeDays, Controls[31], rendered after its own label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELUptimeDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELUptimeDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELUptimeDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELDEPLOYMENTLOGDAYS, Controls[32], the deployment log retention count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDELDEPLOYMENTLOGDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DELDEPLOYMENTLOGDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELDEPLOYMENTLOGDAYS";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// delconfigurationlogdays, Controls[33]. The lower-case ID is part of the client id,
        /// MainContent_MainContent_delconfigurationlogdays.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControldelconfigurationlogdays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.delconfigurationlogdays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "delconfigurationlogdays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// delloginlogdays, Controls[34], the login log retention count.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControldelloginlogdays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.delloginlogdays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "delloginlogdays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n            ");
            return @__ctrl;
        }
        
        /// <summary>
        /// delPerformanceCounterDays, Controls[35].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControldelPerformanceCounterDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.delPerformanceCounterDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "delPerformanceCounterDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// delWindowsClusterLogsDays, Controls[36].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControldelWindowsClusterLogsDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.delWindowsClusterLogsDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "delWindowsClusterLogsDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// delHyperVLogsDays, Controls[37].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControldelHyperVLogsDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.delHyperVLogsDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "delHyperVLogsDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// DelAssetRadarLogDays, Controls[38], the last history box that is always rendered.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDelAssetRadarLogDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DelAssetRadarLogDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DelAssetRadarLogDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// DelLapsDays, Controls[39]. It is rendered only while the LAPS toggle is on. When it is
        /// absent from the markup it is neither validated nor posted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlDelLapsDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.DelLapsDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DelLapsDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// UniTableCleanupDays, Controls[40], the day count for the unique-records section that
        /// follows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlUniTableCleanupDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.UniTableCleanupDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "UniTableCleanupDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanSoftwareUnis, Controls[41], the first of ten unique-record cleanup checkboxes. None
        /// of them is linked to another by the script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanSoftwareUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanSoftwareUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanSoftwareUnis";
            @__ctrl.Text = "Clean up software unique records. (Excludes software that is approved, disapprove" +
                "d or unwanted)";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleansoftwareunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanAssetServiceUnis, Controls[42].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanAssetServiceUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanAssetServiceUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanAssetServiceUnis";
            @__ctrl.Text = "Clean up asset service unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanassetserviceunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanBootConfigurationUnis, Controls[43].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanBootConfigurationUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanBootConfigurationUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanBootConfigurationUnis";
            @__ctrl.Text = "Clean up boot configuration unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanbootconfigurationunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanExtendedDisplayUnis, Controls[44].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanExtendedDisplayUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanExtendedDisplayUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanExtendedDisplayUnis";
            @__ctrl.Text = "Clean up extended display unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanextendeddisplayunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanFeatureUnis, Controls[45].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanFeatureUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanFeatureUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanFeatureUnis";
            @__ctrl.Text = "Clean up feature unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanfeatureunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanGroupUnis, Controls[46].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanGroupUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanGroupUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanGroupUnis";
            @__ctrl.Text = "Clean up group unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleangroupunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanQuickFixEngineeringUnis, Controls[47].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanQuickFixEngineeringUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanQuickFixEngineeringUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanQuickFixEngineeringUnis";
            @__ctrl.Text = "Clean up quick fix engineering unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanquickfixengineeringunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanShareUnis, Controls[48].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanShareUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanShareUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanShareUnis";
            @__ctrl.Text = "Clean up share unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanshareunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanAutorunUnis, Controls[49].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanAutorunUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanAutorunUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanAutorunUnis";
            @__ctrl.Text = "Clean up autorun unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleanautorununis");
            return @__ctrl;
        }
        
        /// <summary>
        /// CleanDriverUnis, Controls[50], the last unique-record checkbox.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlCleanDriverUnis() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.CleanDriverUnis = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "CleanDriverUnis";
            @__ctrl.Text = "Clean up driver unique records.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-cleandriverunis");
            return @__ctrl;
        }
        
        /// <summary>
        /// IomtCleanupDays, Controls[51]. It is always rendered and validated, whichever server
        /// performs IoMT cleanup.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlIomtCleanupDays() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.IomtCleanupDays = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "IomtCleanupDays";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// KEEPSCANLOGS, Controls[52]. chkScanLogBoxes uses it as the master switch: while it is
        /// unchecked, DELETESCANLOGS is unchecked and disabled.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlKEEPSCANLOGS() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.KEEPSCANLOGS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "KEEPSCANLOGS";
            @__ctrl.Text = "Enable scan logging";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-keepscanlogs");
            return @__ctrl;
        }
        
        /// <summary>
        /// DELETESCANLOGS, Controls[53]. It enables KEEPSCANLOGSDAYS only while it is checked
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlDELETESCANLOGS() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.DELETESCANLOGS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "DELETESCANLOGS";
            @__ctrl.Text = "Delete scan logs after ";
            return @__ctrl;
        }
        
        /// <summary>
        /// KEEPSCANLOGSDAYS, Controls[54]. While it is disabled it is skipped by validation and
        /// left out of the post.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlKEEPSCANLOGSDAYS() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.KEEPSCANLOGSDAYS = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "KEEPSCANLOGSDAYS";
            @__ctrl.CssClass = "digits required stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 50px;\r\n                        ");
            return @__ctrl;
        }
        
        /// <summary>
        /// enableProxy, Controls[55]. Turning it off unchecks enableProxyAuth and disables the
        /// name, port, timeout and credential fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlenableProxy() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.enableProxy = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "enableProxy";
            @__ctrl.Text = "Enable Proxy Server";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-enableproxy");
            return @__ctrl;
        }
        
        /// <summary>
        /// proxyName, Controls[56]. It is required only in effect while enabled, because validation
        /// skips it once enableProxy is off.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlproxyName() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.proxyName = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "proxyName";
            @__ctrl.CssClass = "required stylish";
            // MaxLength renders a maxlength attribute, so the browser limits typing to 100
            // characters.
            @__ctrl.MaxLength = 100;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right: 5px");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-proxyname");
            return @__ctrl;
        }
        
        /// <summary>
        /// proxyPort, Controls[57], with a pixel width set through the control's Width property
        /// rather than a style attribute.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlproxyPort() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.proxyPort = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // digits and required are standard jQuery Validation class rules. max65535 is a
            // further class name on the same input.
            @__ctrl.CssClass = "digits required stylish max65535";
            @__ctrl.ID = "proxyPort";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(55, global::System.Web.UI.WebControls.UnitType.Pixel);
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right: 5px");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-proxyport");
            return @__ctrl;
        }
        
        /// <summary>
        /// ProxyTimeout, Controls[58], the timeout in seconds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlProxyTimeout() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.ProxyTimeout = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            // The min100 and max1000 class names are carried next to the standard digits and
            // required rules.
            @__ctrl.CssClass = "digits required stylish max1000 min100";
            @__ctrl.ID = "ProxyTimeout";
            @__ctrl.Width = new global::System.Web.UI.WebControls.Unit(55, global::System.Web.UI.WebControls.UnitType.Pixel);
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right: 5px");
            return @__ctrl;
        }
        
        /// <summary>
        /// enableProxyAuth, Controls[59]. It is editable only while enableProxy is checked, and it
        /// enables login, password and domain.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlenableProxyAuth() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.enableProxyAuth = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "enableProxyAuth";
            @__ctrl.Text = "Enable Proxy Authorization";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-enableproxyauth");
            return @__ctrl;
        }
        
        /// <summary>
        /// proxyLogin, Controls[60], with autocomplete off and a 255-character limit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlproxyLogin() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.proxyLogin = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.CssClass = "required stylish";
            @__ctrl.ID = "proxyLogin";
            @__ctrl.MaxLength = 255;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right: 5px");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-proxylogin");
            return @__ctrl;
        }
        
        /// <summary>
        /// proxyPassword, Controls[61]. The script overwrites its value with five asterisks on load
        /// and after each save, and clears it on focus.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlproxyPassword() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.proxyPassword = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "proxyPassword";
            @__ctrl.CssClass = "required stylish";
            @__ctrl.MaxLength = 500;
            // Password mode renders type=password and does not write Text back into the value
            // attribute, so the box starts empty until the script fills in the mask.
            @__ctrl.TextMode = global::System.Web.UI.WebControls.TextBoxMode.Password;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right: 5px");
            return @__ctrl;
        }
        
        /// <summary>
        /// proxyhash, Controls[62], a Literal placed inside #proxyhashtd. The script replaces that
        /// cell's content after every save with the result of the hash check.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControlproxyhash() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.Literal)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.Literal))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.Literal();
            }
            this.proxyhash = @__ctrl;
            @__ctrl.TemplateControl = this;
            // Unlike the other builders, this one applies no stylesheet skin; only the ID is set.
            @__ctrl.ID = "proxyhash";
            return @__ctrl;
        }
        
        /// <summary>
        /// proxyDomain, Controls[63], the last credential field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlproxyDomain() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.proxyDomain = @__ctrl;
            @__ctrl.TemplateControl = this;
            // The class attribute carries only stylish and no required rule, so the domain may
            // stay empty while login and password must be filled.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "stylish");
            @__ctrl.ID = "proxyDomain";
            @__ctrl.MaxLength = 255;
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("autocomplete", "off");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-right: 5px");
            return @__ctrl;
        }
        
        /// <summary>
        /// chkscanevwarning, Controls[64], the first of four event log level checkboxes. None of
        /// them is linked by the script.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlchkscanevwarning() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkscanevwarning = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkscanevwarning";
            @__ctrl.Text = "Scan Warning events.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-chkscanevwarning");
            return @__ctrl;
        }
        
        /// <summary>
        /// chkscanevinformation, Controls[65].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlchkscanevinformation() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkscanevinformation = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkscanevinformation";
            @__ctrl.Text = "Scan Information events.";
            return @__ctrl;
        }
        
        /// <summary>
        /// chkscanevsuccess, Controls[66].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlchkscanevsuccess() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkscanevsuccess = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkscanevsuccess";
            @__ctrl.Text = "Scan Success audit events.";
            return @__ctrl;
        }
        
        /// <summary>
        /// chkscanevfailure, Controls[67].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlchkscanevfailure() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.chkscanevfailure = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "chkscanevfailure";
            @__ctrl.Text = "Scan Failure events.";
            return @__ctrl;
        }
        
        /// <summary>
        /// Listenport, Controls[68]. The change handler resets it to 9524 when it is empty or
        /// outside 1 to 65535, before saving.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlListenport() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.Listenport = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Listenport";
            // integer without required lets the box be empty as far as validation goes; the
            // script's own range check covers that case.
            @__ctrl.CssClass = "integer stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 60px;");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-listenport");
            return @__ctrl;
        }
        
        /// <summary>
        /// ConcurrentThreads, Controls[69], labelled as the number of simultaneous computer scans.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlConcurrentThreads() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.ConcurrentThreads = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ConcurrentThreads";
            @__ctrl.CssClass = "integer stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 60px;");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-concurrentthreads");
            return @__ctrl;
        }
        
        /// <summary>
        /// IPscanThreads, Controls[70], simultaneous IP address scans.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlIPscanThreads() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.IPscanThreads = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "IPscanThreads";
            @__ctrl.CssClass = "integer stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 60px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// MaxDeploymentThreads, Controls[71], simultaneous deployments.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlMaxDeploymentThreads() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.MaxDeploymentThreads = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "MaxDeploymentThreads";
            @__ctrl.CssClass = "integer stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 60px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// UseFileEncryption, Controls[72]. It is rendered only when more than one server exists,
        /// but it is built in every case.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlUseFileEncryption() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.UseFileEncryption = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "UseFileEncryption";
            @__ctrl.CssClass = "stylish";
            @__ctrl.Text = "Use key file on disk to encrypt passwords (More Secure) (Global Option)";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-usefileencryption");
            return @__ctrl;
        }
        
        /// <summary>
        /// NumberOfDevicesToSetInterfaceAsUplink, Controls[73]. The change handler has an explicit
        /// branch for it that just saves.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.TextBox __BuildControlNumberOfDevicesToSetInterfaceAsUplink() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.TextBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.TextBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            }
            this.NumberOfDevicesToSetInterfaceAsUplink = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "NumberOfDevicesToSetInterfaceAsUplink";
            @__ctrl.CssClass = "integer stylish";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "width: 60px;");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-numberOfDevicesToSetInterfaceAsUplink");
            return @__ctrl;
        }
        
        /// <summary>
        /// renamedComputerDetection, Controls[74]. Unchecking it unchecks and disables the
        /// without-MAC option.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlrenamedComputerDetection() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.renamedComputerDetection = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "renamedComputerDetection";
            @__ctrl.Text = "Detect when a Windows computer has been renamed.";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-renamedcomputerdetection");
            return @__ctrl;
        }
        
        /// <summary>
        /// renamedComputerDetectionWithoutMac, Controls[75], indented 15px under its parent option.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlrenamedComputerDetectionWithoutMac() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.renamedComputerDetectionWithoutMac = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "renamedComputerDetectionWithoutMac";
            @__ctrl.Text = "Merge Windows computers based on serial number and model only (not MAC address).";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-renamedcomputerdetectionwithoutmac");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "margin-left: 15px;");
            return @__ctrl;
        }
        
        /// <summary>
        /// fallbackScanning, Controls[76], the last control. It has no script dependency and is
        /// saved through the default branch.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.CheckBox __BuildControlfallbackScanning() {
            global::System.Web.UI.WebControls.CheckBox @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.WebControls.CheckBox)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.WebControls.CheckBox))));
            }
            else {
                @__ctrl = new global::System.Web.UI.WebControls.CheckBox();
            }
            this.fallbackScanning = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "fallbackScanning";
            @__ctrl.Text = "Enable fallback scanning";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("data-cy", "server-options-fallbackscanning");
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the MainContent template. It creates all 77 controls in a fixed order and adds
        /// each to the container, so its Controls collection lists them by index. __RenderContent2
        /// finds them only by that position, so inserting, removing or reordering a call here
        /// shifts every later Controls[n] there. For example, MAKEACTIVE is Controls[0] and
        /// fallbackScanning is Controls[76]. Every control is built even when a toggle keeps it out
        /// of the markup, so its field is never left unset.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(global::System.Web.UI.Control __ctrl) {
            global::System.Web.UI.WebControls.CheckBox @__ctrl1 = this.__BuildControlMAKEACTIVE();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.WebControls.CheckBox @__ctrl2 = this.__BuildControlMAKEACTIVEINDIRECT();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.WebControls.CheckBox @__ctrl3 = this.__BuildControlNACOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.WebControls.TextBox @__ctrl4 = this.__BuildControlNACOMPDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.WebControls.CheckBox @__ctrl5 = this.__BuildControlDELCOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.WebControls.TextBox @__ctrl6 = this.__BuildControlDELCOMPDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.WebControls.CheckBox @__ctrl7 = this.__BuildControlNonActiveAssetRadarComp();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.WebControls.TextBox @__ctrl8 = this.__BuildControlNonActiveAssetRadarCompDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl8);
            global::System.Web.UI.WebControls.CheckBox @__ctrl9 = this.__BuildControlDelAssetRadarComp();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl9);
            global::System.Web.UI.WebControls.TextBox @__ctrl10 = this.__BuildControlDelAssetRadarDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl10);
            global::System.Web.UI.WebControls.CheckBox @__ctrl11 = this.__BuildControlNonActiveAssetRadarCompUnknownOnly();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl11);
            global::System.Web.UI.WebControls.TextBox @__ctrl12 = this.__BuildControlNonActiveAssetRadarCompUnknownOnlyDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl12);
            global::System.Web.UI.WebControls.CheckBox @__ctrl13 = this.__BuildControlDelAssetRadarCompUnknownOnly();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl13);
            global::System.Web.UI.WebControls.TextBox @__ctrl14 = this.__BuildControlDelAssetRadarCompUnknownOnlyDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl14);
            global::System.Web.UI.WebControls.CheckBox @__ctrl15 = this.__BuildControlRMADCOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl15);
            global::System.Web.UI.WebControls.CheckBox @__ctrl16 = this.__BuildControlNAADCOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl16);
            global::System.Web.UI.WebControls.CheckBox @__ctrl17 = this.__BuildControlRMDICOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl17);
            global::System.Web.UI.WebControls.CheckBox @__ctrl18 = this.__BuildControlNADICOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl18);
            global::System.Web.UI.WebControls.CheckBox @__ctrl19 = this.__BuildControlDELSCCMCOMP();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl19);
            global::System.Web.UI.WebControls.TextBox @__ctrl20 = this.__BuildControlDELSCCMCOMPDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl20);
            global::System.Web.UI.WebControls.CheckBox @__ctrl21 = this.__BuildControlRMADUSER();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl21);
            global::System.Web.UI.WebControls.CheckBox @__ctrl22 = this.__BuildControlRMDIUSER();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl22);
            global::System.Web.UI.WebControls.CheckBox @__ctrl23 = this.__BuildControlRemoveNotFoundAdGroups();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl23);
            global::System.Web.UI.WebControls.CheckBox @__ctrl24 = this.__BuildControlRemoveNotFoundAzureAdUsers();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl24);
            global::System.Web.UI.WebControls.CheckBox @__ctrl25 = this.__BuildControlRemoveDisabledAzureAdUsers();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl25);
            global::System.Web.UI.WebControls.CheckBox @__ctrl26 = this.__BuildControlRemoveNotFoundAzureAdGroups();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl26);
            global::System.Web.UI.WebControls.CheckBox @__ctrl27 = this.__BuildControlDELHIST();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl27);
            global::System.Web.UI.WebControls.TextBox @__ctrl28 = this.__BuildControlDELHISTDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl28);
            global::System.Web.UI.WebControls.TextBox @__ctrl29 = this.__BuildControlDELEVENTDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl29);
            global::System.Web.UI.WebControls.TextBox @__ctrl30 = this.__BuildControlDELSYSLOGDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl30);
            global::System.Web.UI.WebControls.TextBox @__ctrl31 = this.__BuildControlDELLOGONINFO();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl31);
            global::System.Web.UI.WebControls.TextBox @__ctrl32 = this.__BuildControlDELUptimeDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl32);
            global::System.Web.UI.WebControls.TextBox @__ctrl33 = this.__BuildControlDELDEPLOYMENTLOGDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl33);
            global::System.Web.UI.WebControls.TextBox @__ctrl34 = this.__BuildControldelconfigurationlogdays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl34);
            global::System.Web.UI.WebControls.TextBox @__ctrl35 = this.__BuildControldelloginlogdays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl35);
            global::System.Web.UI.WebControls.TextBox @__ctrl36 = this.__BuildControldelPerformanceCounterDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl36);
            global::System.Web.UI.WebControls.TextBox @__ctrl37 = this.__BuildControldelWindowsClusterLogsDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl37);
            global::System.Web.UI.WebControls.TextBox @__ctrl38 = this.__BuildControldelHyperVLogsDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl38);
            global::System.Web.UI.WebControls.TextBox @__ctrl39 = this.__BuildControlDelAssetRadarLogDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl39);
            global::System.Web.UI.WebControls.TextBox @__ctrl40 = this.__BuildControlDelLapsDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl40);
            global::System.Web.UI.WebControls.TextBox @__ctrl41 = this.__BuildControlUniTableCleanupDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl41);
            global::System.Web.UI.WebControls.CheckBox @__ctrl42 = this.__BuildControlCleanSoftwareUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl42);
            global::System.Web.UI.WebControls.CheckBox @__ctrl43 = this.__BuildControlCleanAssetServiceUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl43);
            global::System.Web.UI.WebControls.CheckBox @__ctrl44 = this.__BuildControlCleanBootConfigurationUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl44);
            global::System.Web.UI.WebControls.CheckBox @__ctrl45 = this.__BuildControlCleanExtendedDisplayUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl45);
            global::System.Web.UI.WebControls.CheckBox @__ctrl46 = this.__BuildControlCleanFeatureUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl46);
            global::System.Web.UI.WebControls.CheckBox @__ctrl47 = this.__BuildControlCleanGroupUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl47);
            global::System.Web.UI.WebControls.CheckBox @__ctrl48 = this.__BuildControlCleanQuickFixEngineeringUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl48);
            global::System.Web.UI.WebControls.CheckBox @__ctrl49 = this.__BuildControlCleanShareUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl49);
            global::System.Web.UI.WebControls.CheckBox @__ctrl50 = this.__BuildControlCleanAutorunUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl50);
            global::System.Web.UI.WebControls.CheckBox @__ctrl51 = this.__BuildControlCleanDriverUnis();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl51);
            global::System.Web.UI.WebControls.TextBox @__ctrl52 = this.__BuildControlIomtCleanupDays();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl52);
            global::System.Web.UI.WebControls.CheckBox @__ctrl53 = this.__BuildControlKEEPSCANLOGS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl53);
            global::System.Web.UI.WebControls.CheckBox @__ctrl54 = this.__BuildControlDELETESCANLOGS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl54);
            global::System.Web.UI.WebControls.TextBox @__ctrl55 = this.__BuildControlKEEPSCANLOGSDAYS();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl55);
            global::System.Web.UI.WebControls.CheckBox @__ctrl56 = this.__BuildControlenableProxy();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl56);
            global::System.Web.UI.WebControls.TextBox @__ctrl57 = this.__BuildControlproxyName();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl57);
            global::System.Web.UI.WebControls.TextBox @__ctrl58 = this.__BuildControlproxyPort();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl58);
            global::System.Web.UI.WebControls.TextBox @__ctrl59 = this.__BuildControlProxyTimeout();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl59);
            global::System.Web.UI.WebControls.CheckBox @__ctrl60 = this.__BuildControlenableProxyAuth();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl60);
            global::System.Web.UI.WebControls.TextBox @__ctrl61 = this.__BuildControlproxyLogin();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl61);
            global::System.Web.UI.WebControls.TextBox @__ctrl62 = this.__BuildControlproxyPassword();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl62);
            global::System.Web.UI.WebControls.Literal @__ctrl63 = this.__BuildControlproxyhash();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl63);
            global::System.Web.UI.WebControls.TextBox @__ctrl64 = this.__BuildControlproxyDomain();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl64);
            global::System.Web.UI.WebControls.CheckBox @__ctrl65 = this.__BuildControlchkscanevwarning();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl65);
            global::System.Web.UI.WebControls.CheckBox @__ctrl66 = this.__BuildControlchkscanevinformation();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl66);
            global::System.Web.UI.WebControls.CheckBox @__ctrl67 = this.__BuildControlchkscanevsuccess();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl67);
            global::System.Web.UI.WebControls.CheckBox @__ctrl68 = this.__BuildControlchkscanevfailure();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl68);
            global::System.Web.UI.WebControls.TextBox @__ctrl69 = this.__BuildControlListenport();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl69);
            global::System.Web.UI.WebControls.TextBox @__ctrl70 = this.__BuildControlConcurrentThreads();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl70);
            global::System.Web.UI.WebControls.TextBox @__ctrl71 = this.__BuildControlIPscanThreads();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl71);
            global::System.Web.UI.WebControls.TextBox @__ctrl72 = this.__BuildControlMaxDeploymentThreads();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl72);
            global::System.Web.UI.WebControls.CheckBox @__ctrl73 = this.__BuildControlUseFileEncryption();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl73);
            global::System.Web.UI.WebControls.TextBox @__ctrl74 = this.__BuildControlNumberOfDevicesToSetInterfaceAsUplink();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl74);
            global::System.Web.UI.WebControls.CheckBox @__ctrl75 = this.__BuildControlrenamedComputerDetection();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl75);
            global::System.Web.UI.WebControls.CheckBox @__ctrl76 = this.__BuildControlrenamedComputerDetectionWithoutMac();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl76);
            global::System.Web.UI.WebControls.CheckBox @__ctrl77 = this.__BuildControlfallbackScanning();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl77);
            // The render delegate is installed after every child is added, and it replaces the
            // container's default rendering.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderContent2));
        }
        
        /// <summary>
        /// Writes the main content: the loading overlay, an optional server tab bar, then one
        /// section per option group. Each group interleaves literal HTML with
        /// Controls[n].RenderControl calls and inline Server.Execute info blocks. Custom Ls
        /// controls are not in the control tree; they are written through Write(object), which
        /// writes their ToString() text. Some sections are chosen at render time from Servers
        /// (which server performs IoMT cleanup, recognition or warranty tracking), so a maintainer
        /// editing one section must keep the Controls index and the script's element ids in step.
        /// </summary>
        private void __RenderContent2(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)  {
            // The overlay and message box are visible when first rendered. The script's ready
            // handler hides them, and ShowLoading shows them again during rescan posts.
            __w.Write("\r\n    <div id=\'loadingDialog\' class=\'ui-widget-overlay\' style=\'position:fixed;text-" +
                    "align: center; width: 100%; height: 100%; z-index: 1001;\'></div>\r\n<div id=\'loading" +
                    "Dialog2\' style=\'padding: 5px;border: 1px solid black; background-color: white;col" +
                    "or: black; font-size: 20px;position:fixed;top:50%;left:40%; z-index: 1009;\'><img c" +
                    "lass=\"loadingGif\" style=\'float:left;margin-right:5px;\' src=\'");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/loading.gif\' /><div style=\'float:left;\'>Processing ...</div></div>\r\n\r\n    ");
 // The tab bar is written only when there is more than one server. Without it, #selectserverd does
 // not exist and the margin adjustment in the head script has no effect.
 if (Servers.Count > 1) { 
            __w.Write("\r\n        <div class=\"scanningblock\" style=\"width: 100%; padding-right: 0;\">\r\n   " +
                    "         <div id=\"SelectServerTab\" style=\"margin-left: -9px; margin-top: 0px;width:100%\"" +
                    ">\r\n                <div class=\"menubar\" id=\"MainContent_Div1\">\r\n                    <" +
                    "div id=\"menuheader\">\r\n                        <div>\r\n                            ");
            // Names, Links and DeleteLinks are parallel lists in Servers order, one entry per
            // server. Server names are URL-encoded in both kinds of link. DeleteClass delserver
            // ties the delete links to the head script's .delserver handler.
            __w.Write(new LsTabsControl { ID = "selectserverd", Selected = ServerName, CustomStyle = "float: left;", DeleteClass="delserver", Names = Servers.Select(x => x.ServerName).ToList(), Links = Servers.Select(x => LS.General.PathPrefix() + "configuration/ServerOptions/Default.aspx?server=" + HttpUtility.UrlEncode(x.ServerName)).ToList(), DeleteLinks = Servers.Select(x => LS.General.PathPrefix() + "Scanning/ScanningMethods/ScanningServerActions.aspx?action=delserver&server=" + HttpUtility.UrlEncode(x.ServerName)).ToList(), Icons = new List<string> { "server.png" } });
            __w.Write("\r\n                        </div>\r\n                        <div class=\"clearall\">\r" +
                    "\n                        </div>\r\n                    </div>\r\n                </div>\r\n " +
                    "           </div>\r\n        </div>\r\n        <br class=\"clear\" />\r\n        <" +
                    "br />\r\n    ");
 } 
            // Server.Execute runs InfoBlock.aspx inline at this point, with the notification
            // category and a static block id in the query string.
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.CleanupActions.InfoBlockId);
            __w.Write("\r\n        <div class=\"config\" id=\"configcont\">\r\n            ");
            // Section header bar for asset cleanup, with Top set and an online-help link.
            __w.Write(new LsConfigBarControl() { Title="Asset Cleanup Options", OnlineHelp = "https://help.vendor.example/maintenance/performing-automated-database-cleanups", Top = true });
            __w.Write("\r\n            ");
 // When on-premises AD computers are blocked, a cloud notice is executed and the following h3
 // loses its top margin.
 if (BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADComputers)) { 
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AssetCleanupInCloud.InfoBlockId);
 } 
            __w.Write("\r\n        <h3 ");
 if (BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADComputers)) { 
            __w.Write("style=\"margin-top: 0px;\"");
 } 
            __w.Write(">General</h3>\r\n        ");
            // Controls[0] is MAKEACTIVE. Every index below follows the build order in
            // __BuildControlContent2.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        </div>\r\n        ");
            // Controls[2] and [3] are NACOMP and NACOMPDAYS, followed by the days label.
            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[3].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n        <br class=\"clear\" />\r\n     " +
                    "   ");
            parameterContainer.Controls[4].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[5].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n        <br class=\"clear\" />\r\n\r\n    " +
                    "    <h3>Asset Radar</h3>\r\n        ");
            // Controls[6] to [13] form the Asset Radar block: each checkbox is followed by its
            // days box and an info balloon whose rel text is the tooltip.
            parameterContainer.Controls[6].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[7].RenderControl(__w);
            __w.Write("<label> days.</label>\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will set assets on" +
                    "ly discovered by Asset Radar (and by no other scanning) of any asset type to non-a" +
                    "ctive\" />\r\n        <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[8].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[9].RenderControl(__w);
            __w.Write("<label> days.</label>\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will delete assets on" +
                    "ly discovered by Asset Radar (and by no other scanning) of any asset type\" />\r\n   " +
                    "     <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[10].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[11].RenderControl(__w);
            __w.Write("<label> days.</label>\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically be " +
                    "disabled if the following incompatible option is enabled: <br /> \'Set Asset Radar" +
                    " assets to non-active if not seen in the last x days\'\" />\r\n        <br class=\"clea" +
                    "r\" />\r\n        ");
            parameterContainer.Controls[12].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[13].RenderControl(__w);
            __w.Write("<label> days.</label>\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically be " +
                    "disabled if the following incompatible option is enabled: <br /> \'Permanently dele" +
                    "te Asset Radar assets if not seen in the last x days\'\" />\r\n        <br class=\"clear\"" +
                    " />\r\n\r\n        <h3>On-premises Active Directory</h3>\r\n        ");
            // Controls[14] to [17] are RMADCOMP, NAADCOMP, RMDICOMP and NADICOMP, each with an
            // info balloon naming the option that disables it.
            parameterContainer.Controls[14].RenderControl(__w);
            __w.Write("\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically b" +
                    "e disabled if the following incompatible option is enabled: <br />\'Set computers" +
                    " to non-active if not found in on-premises Active Directory\'\" />\r\n        <br cl" +
                    "ass=\"clear\" />\r\n        ");
            parameterContainer.Controls[15].RenderControl(__w);
            __w.Write("\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically b" +
                    "e disabled if the following incompatible option is enabled: <br />\'Remove compute" +
                    "rs not found in on-premises Active Directory from the Ralvorix database\'\" />\r\n    " +
                    "    <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[16].RenderControl(__w);
            __w.Write("\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically b" +
                    "e disabled if one of the following incompatible options is enabled: <br/> \'Scan co" +
                    "mputers that are disabled in on-premises Active Directory\' <br /> \'Set computers t" +
                    "o non-active if disabled in on-premises Active Directory\'\" />\r\n        <label ID=" +
                    "\"DADRMDICOMPWarning\" style=\"display: none; color:gray\">This setting conflicts with " +
                    "settings in the On-premises Active Directory Scanning Options (\'Scan computers t" +
                    "hat are disabled in on-premises Active Directory\') and settings in the Asset Clea" +
                    "nup Options (\'Set computers to non-active if disabled in on-premises Active Direct" +
                    "ory\'). Confirmation will disable both options.</label>\r\n        <br class=\"clear\" />" +
                    "\r\n        ");
            parameterContainer.Controls[17].RenderControl(__w);
            __w.Write("\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically b" +
                    "e disabled if the following incompatible option is enabled: <br /> \'Remove comput" +
                    "ers disabled in on-premises Active Directory from the Ralvorix database\'\" />\r\n    " +
                    "    <br class=\"clear\" />\r\n        <h3>SCCM</h3>\r\n        ");
            // Controls[18] and [19] are the DELSCCMCOMP checkbox and its days box.
            parameterContainer.Controls[18].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[19].RenderControl(__w);
            __w.Write("<label> days.</label>\r\n\r\n        ");
            // The section title gains " and Group" only while the AD groups cleanup toggle is on.
            __w.Write(new LsConfigBarControl() { Title = "User" + (FeatureTogglesProvider.IsAdGroupsCleanupEnabled ? " and Group": "") + " Cleanup Options", OnlineHelp = "https://help.vendor.example/maintenance/performing-automated-database-cleanups" });
            __w.Write("\r\n        ");
 // The user cleanup cloud notice and the zero top margin depend on the ADUsers flag, as in the
 // computer section.
 if (BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADUsers)) { 
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.UserCleanupInCloud.InfoBlockId);
 } 
            __w.Write("\r\n        <h3 ");
 if (BlockInOnPrem.HasFlag(LS.Enums.BlockInOnPrem.ADUsers)) { 
            __w.Write("style=\"margin-top: 0px;\"");
 } 
            __w.Write(">On-premises Active Directory</h3>\r\n        ");
            // Controls[20] and [21] are RMADUSER and RMDIUSER.
            parameterContainer.Controls[20].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[21].RenderControl(__w);
            __w.Write("\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically b" +
                    "e disabled if the following incompatible option is enabled: <br /> \'Scan users tha" +
                    "t are disabled in on-premises Active Directory\'\" />\r\n        <br class=\"clear\" />\r\n   " +
                    "     ");
 // Controls[22] is rendered only with the AD groups cleanup toggle on.
 if (FeatureTogglesProvider.IsAdGroupsCleanupEnabled) { 
            parameterContainer.Controls[22].RenderControl(__w);
            __w.Write("\r\n            <br class=\"clear\" />\r\n        ");
 } 
 // The Azure AD subsection, Controls[23] to [25], exists only under the MS Graph Azure AD toggle,
 // and its groups box also needs the groups toggle.
 if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) { 
            __w.Write("\r\n            <h3>");
            __w.Write(HttpUtility.HtmlEncode("Microsoft Entra ID (Azure Active Directory)"));
            __w.Write("</h3>\r\n            ");
            parameterContainer.Controls[23].RenderControl(__w);
            __w.Write("\r\n            <br class=\"clear\" />\r\n            ");
            parameterContainer.Controls[24].RenderControl(__w);
            __w.Write("\r\n            <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1This option will automatically" +
                    " be disabled if the following incompatible option is enabled: <br /> \'Scan users " +
                    "that are disabled in ");
            __w.Write(HttpUtility.HtmlEncode("Microsoft Entra ID (Azure Active Directory)"));
            __w.Write("\'\" />\r\n            <br class=\"clear\" />\r\n            ");
 if (FeatureTogglesProvider.IsAdGroupsCleanupEnabled) { 
            parameterContainer.Controls[25].RenderControl(__w);
            __w.Write("\r\n                <br class=\"clear\" />\r\n            ");
 } 
 } 
            // History section: Controls[26] to [38] in fixed order, each followed by a days label.
            __w.Write(new LsConfigBarControl() { Title = "History Cleanup Options", OnlineHelp = "https://help.vendor.example/maintenance/performing-automated-database-cleanups"  });
            __w.Write("\r\n        ");
            parameterContainer.Controls[26].RenderControl(__w);
            __w.Write("\r\n        ");
            parameterContainer.Controls[27].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n        <br class=\"clear\" />\r\n    " +
                    "    <label>\r\n            Delete eventlog entries after\r\n        </label>\r\n        " +
                    "");
            parameterContainer.Controls[28].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n        <br class=\"clear\" />\r\n    " +
                    "    <label>\r\n            Delete serverlog entries after\r\n        </label>\r\n        " +
                    "");
            parameterContainer.Controls[29].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n        <br class=\"clear\" />\r\n    " +
                    "    <label>\r\n            Delete logon information after\r\n        </label>\r\n        " +
                    "");
            parameterContainer.Controls[30].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n        <img class=\"infoImageBalloon" +
                    "\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1Deletes logon information of a" +
                    "ssets running Windows and Linux.\" alt=\"\"/>\r\n        <br class=\"clear\" />\r\n\r\n    " +
                    "    <label>Delete uptime data after</label>\r\n        ");
            parameterContainer.Controls[31].RenderControl(__w);
            __w.Write("\r\n        <label>\r\n            days.</label>\r\n\r\n        <br class=\"clear\" />\r\n   " +
                    "     <label>Delete deployment logs after</label>\r\n        ");
            parameterContainer.Controls[32].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\" />\r\n        <label>D" +
                    "elete configurations logs older than</label>\r\n        ");
            parameterContainer.Controls[33].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\" />\r\n        <label>D" +
                    "elete Ralvorix login logs after</label>\r\n        ");
            parameterContainer.Controls[34].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\" />\r\n        <label>D" +
                    "elete performance counter data after</label>\r\n        ");
            parameterContainer.Controls[35].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\" />\r\n        <label>D" +
                    "elete Windows cluster logs after</label>\r\n        ");
            parameterContainer.Controls[36].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\" />\r\n        <label>D" +
                    "elete Hyper-V logs after</label>\r\n        ");
            parameterContainer.Controls[37].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\" />\r\n        <label>D" +
                    "elete Asset Radar logs after</label>\r\n        ");
            parameterContainer.Controls[38].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        ");
 // Controls[39], the LAPS day count, is rendered only under the LAPS toggle.
 if (FeatureTogglesProvider.IsLapsEnabled) { 
            __w.Write("\r\n            <br class=\"clear\" />\r\n            <label title=\"Local Administrator Pas" +
                    "sword Solution\">Delete expired LAPS credentials after</label>\r\n            ");
            parameterContainer.Controls[39].RenderControl(__w);
            __w.Write("\r\n            <label> days.</label>\r\n        ");
 } 
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n\r\n        ");
            // Unique records section: Controls[40] is the shared day count and Controls[41] to
            // [50] are the per-type checkboxes.
            __w.Write(new LsConfigBarControl() { Title = "Unique records cleanup", OnlineHelp = "https://help.vendor.example/maintenance/performing-automated-database-cleanups" });
            __w.Write("\r\n\r\n        <label>Delete unique records from already removed data after</label>\r\n     " +
                    "   ");
            parameterContainer.Controls[40].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[41].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[42].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[43].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[44].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[45].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[46].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[47].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[48].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[49].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\"/>\r\n        ");
            parameterContainer.Controls[50].RenderControl(__w);
            __w.Write("\r\n\r\n        <br class=\"clear\" />\r\n\r\n        ");
            // The IoMT section sets GotoId so the Currently links can jump here with
            // #gotoiomtcleanup.
            __w.Write(new LsConfigBarControl() { Title = "IoMT Scanner data Cleanup Options", GotoId = "gotoiomtcleanup", GotoStyle = "top: -88px; display: block; position:relative"});
            __w.Write("\r\n        ");
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.IomtCleanup.InfoBlockId);
            __w.Write("\r\n\r\n        <label>Delete IoMT Scanner data after</label>\r\n        ");
            // Controls[51] is IomtCleanupDays.
            parameterContainer.Controls[51].RenderControl(__w);
            __w.Write("\r\n        <label> days.</label>\r\n        <br class=\"clear\" />\r\n        <br/>\r\n\r\n " +
                    "       ");
            // The first server with IomtCleanup set counts as the performer. Only one is looked
            // up; any later flagged server is ignored.
            LS.Models.ScanServer curServe = Servers.FirstOrDefault(x => x.IomtCleanup);
            // curEn is true only when that performer is the server being viewed, compared without
            // regard to case. Example: with servers A and B where only B has IomtCleanup, viewing
            // A gives curServe B and curEn false.
            bool curEn = curServe != null && String.Equals(curServe.ServerName, ServerName, StringComparison.InvariantCultureIgnoreCase);
            __w.Write("\r\n\r\n        <div ");
 // Exactly one of the two blocks is visible. The head script swaps them after a successful enable
 // or disable, without a reload.
 if (!curEn) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\r\n            <div>\r\n                <img alt=\"\" width=\"16\" height=\"16\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/check-circle.png\" align=\"absbottom\"/>&nbsp;\r\n                This server is " +
                    "performing ");
            __w.Write(HttpUtility.HtmlEncode("IoMT Scanner data Cleanup"));
            __w.Write(".\r\n            </div>\r\n            <br/>\r\n            ");
            // The disable button's id must match the head script's #disableIomtCleanup handler.
            __w.Write(new LsButtonControl {ID = "disableIomtCleanup", Text = "Disable IoMT Scanner data Cleanup on this server", Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" } });
            __w.Write("\r\n        </div>\r\n\r\n        <div ");
 if (curEn) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\r\n            <div>\r\n                <img alt=\"\" width=\"16\" height=\"16\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/cross-circle.png\" align=\"absbottom\"/>&nbsp;\r\n                This server is n" +
                    "ot performing ");
            __w.Write(HttpUtility.HtmlEncode("IoMT Scanner data Cleanup"));
            __w.Write(". ");
 // The Currently link appears only when some other server performs the task. In the A and B
 // example, viewing A shows a link to B's options page.
 if (!curEn && curServe != null) { 
            __w.Write("<span id=\"currentIomtCleanupPerformer\">Currently: <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Configuration/ServerOptions/Default.aspx?server=");
            __w.Write(HttpUtility.HtmlEncode(curServe.ServerName));
            __w.Write("#gotoiomtcleanup\">");
            __w.Write(HttpUtility.HtmlEncode(curServe.ServerName));
            __w.Write("</a>.");
 } 
            __w.Write("</span>\r\n            </div>\r\n            <br/>\r\n            ");
            // The enable button's id matches the #enableIomtCleanup handler.
            __w.Write(new LsButtonControl {ID = "enableIomtCleanup", Text = "Enable IoMT Scanner data Cleanup on this server", Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" } });
            __w.Write("\r\n        </div>\r\n        \r\n\r\n        <br class=\"clear\" />\r\n\r\n        ");
            // Scan logging section: Controls[52] to [54] in a table, so chkScanLogBoxes acts on
            // these three.
            __w.Write(new LsConfigBarControl() { Title = "Scan Logging", OnlineHelp = "https://help.vendor.example/troubleshooting/enabling-scan-logging" });
            __w.Write("\r\n        <table>\r\n            <tr>\r\n                <td>\r\n                    ");
            parameterContainer.Controls[52].RenderControl(__w);
            __w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n                <td>\r" +
                    "\n                    ");
            parameterContainer.Controls[53].RenderControl(__w);
            __w.Write("\r\n                    ");
            parameterContainer.Controls[54].RenderControl(__w);
            __w.Write("\r\n                    <label> days</label>\r\n                </td>\r\n            </t" +
                    "r>\r\n        </table>\r\n        <br class=\"clear\" />\r\n        ");
            // Proxy section: Controls[55] to [63]. Controls[62], the hash Literal, sits in
            // #proxyhashtd, which the script rewrites after each save.
            __w.Write(new LsConfigBarControl() { Title = "Proxy Server" });
            __w.Write("\r\n        ");
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.ProxySettings.InfoBlockId);
            __w.Write("\r\n        <table>\r\n            <tr>\r\n                <td colspan=\"3\">");
            parameterContainer.Controls[55].RenderControl(__w);
            __w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Proxy server: <" +
                    "/label></td>\r\n                <td colspan=\"2\">");
            parameterContainer.Controls[56].RenderControl(__w);
            __w.Write(" </td>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Proxy port: <" +
                    "/label></td>\r\n                <td colspan=\"2\">");
            parameterContainer.Controls[57].RenderControl(__w);
            __w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Timeout in se" +
                    "conds: </label></td>\r\n                <td colspan=\"2\">");
            parameterContainer.Controls[58].RenderControl(__w);
            __w.Write("</td>\r\n            </tr>\r\n\r\n            <tr>\r\n                <td colspan=\"3\">");
            parameterContainer.Controls[59].RenderControl(__w);
            __w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n                <td><label>Username: </" +
                    "label></td>\r\n                <td>");
            parameterContainer.Controls[60].RenderControl(__w);
            __w.Write("</td>\r\n                <td></td>\r\n            </tr>\r\n            <tr>\r\n            " +
                    "    <td><label>Password: </label></td>\r\n                <td> ");
            parameterContainer.Controls[61].RenderControl(__w);
            __w.Write(" </td>\r\n                <td id=\"proxyhashtd\">");
            parameterContainer.Controls[62].RenderControl(__w);
            __w.Write("</td>\r\n            </tr>\r\n            <tr>\r\n                <td> <label>Domain: " +
                    "</label></td>\r\n                <td> ");
            parameterContainer.Controls[63].RenderControl(__w);
            __w.Write("</td>\r\n                <td></td>\r\n            </tr>\r\n        </table>\r\n        <br c" +
                    "lass=\"clear\" />\r\n\r\n        ");
            // GotoId gotoAssetRecognition is the anchor targeted by the Currently links and by the
            // delete-refusal alert.
            __w.Write(new LsConfigBarControl() { Title = "Credential-free Device Recognition", OnlineHelp = "https://kb.vendor.example/credential-free-device-recognition/", GotoId = "gotoAssetRecognition", GotoStyle = "top: -88px; display: block; position:relative", });
            __w.Write("\r\n        ");
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AssetRecognition.InfoBlockId);
            // curServe and curEn are reused. The performer is now the first server whose nullable
            // EnableAssetRecognition is true; null counts as not enabled.
            curServe = Servers.FirstOrDefault(x => x.EnableAssetRecognition.HasValue && x.EnableAssetRecognition.Value);
            curEn = curServe != null && String.Equals(curServe.ServerName, ServerName, StringComparison.InvariantCultureIgnoreCase);
            __w.Write("\r\n\r\n        <div ");
 if (!curEn) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\r\n            <div>\r\n                <img alt=\"\" width=\"16\" height=\"16\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/check-circle.png\" align=\"absbottom\"/>&nbsp;\r\n                This server " +
                    "is performing ");
            __w.Write(HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            __w.Write(".\r\n            </div>\r\n            <br/>\r\n            ");
            // IsDisabled follows MigrateToNetworkDiscovery, matching the pointer-events rule in
            // the head style block.
            __w.Write(new LsButtonControl {ID = "disableAssetRecognition", Text = "Disable Credential-free Device Recognition on this server", IsDisabled = MigrateToNetworkDiscovery, Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" } });
            __w.Write("\r\n        </div>\r\n\r\n        <div ");
 if (curEn) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\r\n            <div>\r\n                <img alt=\"\" width=\"16\" height=\"16\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/cross-circle.png\" align=\"absbottom\"/>&nbsp;\r\n                This server " +
                    "is not performing ");
            __w.Write(HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            __w.Write(". ");
 // As in the IoMT section, the Currently link appears only when another server performs
 // recognition.
 if (!curEn && curServe != null) { 
            __w.Write("<span id=\"currentRecognitionPerformer\">Currently: <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Configuration/ServerOptions/Default.aspx?server=");
            __w.Write(HttpUtility.HtmlEncode(curServe.ServerName));
            __w.Write("#gotoAssetRecognition\">");
            __w.Write(HttpUtility.HtmlEncode(curServe.ServerName));
            __w.Write("</a>.");
 } 
            __w.Write("</span>\r\n            </div>\r\n            <br/>\r\n            ");
            __w.Write(new LsButtonControl {ID = "enableAssetRecognition", Text = "Enable Credential-free Device Recognition on this server", IsDisabled = MigrateToNetworkDiscovery, Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" } });
            __w.Write("\r\n        </div>\r\n\r\n        <br class=\"clear\"/>\r\n\r\n  " +
                    "      ");
            // Warranty tracking section, anchored by gotoWarrantyTracking for the delete-refusal
            // alert.
            __w.Write(new LsConfigBarControl() { Title = "Warranty tracking", OnlineHelp = "https://kb.vendor.example/scanning-warranty-information/", GotoId = "gotoWarrantyTracking", GotoStyle = "top: -88px; display: block;position:relative" });
            __w.Write("\r\n        ");
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.WarrantyTracking.InfoBlockId);
 // The lifecycle data notice is executed only when HasCloudConfiguration is false.
 if (!HasCloudConfiguration) { 
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.LifecycleData.InfoBlockId);
 } 
            __w.Write("\r\n        Warranty tracking connects to the manufacturer website to download asset w" +
                    "arranty information.<br />\r\n        If your server doesn\'t have a direct internet co" +
                    "nnection you might need to configure a proxy server.\r\n        <br />\r\n        <br" +
                    " class=\"clear\" />\r\n\r\n        ");
            // curServe now holds the first server with EnableWarrantyScanning, and the rescan
            // buttons below read it. Moving this assignment changes which server they test.
            curServe = Servers.FirstOrDefault(x => x.EnableWarrantyScanning);
            curEn = curServe != null && String.Equals(curServe.ServerName, ServerName, StringComparison.InvariantCultureIgnoreCase);
            __w.Write("\r\n\r\n        <div ");
 if (!curEn) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\r\n            <div>\r\n                <img alt=\"\" width=\"16\" height=\"16\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/check-circle.png\" align=\"absbottom\"/>&nbsp;\r\n                This server " +
                    "is tracking warranty.\r\n            </div>\r\n            <br/>\r\n            ");
            __w.Write(new LsButtonControl { ID = "disableWarrantyScanning", Text = "Disable warranty tracking on this server", IsDisabled = MigrateToNetworkDiscovery, Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" } });
            __w.Write("\r\n        </div>\r\n\r\n        <div ");
 if (curEn) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\r\n            <div>\r\n                <img alt=\"\" width=\"16\" height=\"16\" src=" +
                    "\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/cross-circle.png\" align=\"absbottom\"/>&nbsp;\r\n                This server " +
                    "is not tracking warranty. ");
 // The Currently link for warranty has no anchor fragment, unlike the other two sections.
 if (!curEn && curServe != null) { 
            __w.Write("<span id=\"currentWarrantyTracker\">Currently: <a href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Configuration/ServerOptions/Default.aspx?server=");
            __w.Write(HttpUtility.HtmlEncode(curServe.ServerName));
            __w.Write("\">");
            __w.Write(HttpUtility.HtmlEncode(curServe.ServerName));
            __w.Write("</a>.");
 } 
            __w.Write("</span>\r\n            </div>\r\n            <br/>\r\n            ");
            __w.Write(new LsButtonControl { ID = "enableWarrantyScanning", Text = "Enable warranty tracking on this server", IsDisabled = MigrateToNetworkDiscovery, Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" } });
            __w.Write("\r\n        </div>\r\n\r\n        <br class=\"clear\"/>\r\n        <br />\r\n        ");
            // The two rescan buttons carry classes POST and warrantyAction. POST routes clicks to
            // the head script's loading-overlay post, and warrantyAction is what the warranty
            // enable and disable handlers toggle.
            LsButtonControl rescanFailedButton = new LsButtonControl();
            rescanFailedButton.Class = "POST warrantyAction";
            rescanFailedButton.Text = "Rescan all failed warranties now";
            // Disabled when migrating or when no server tracks warranty. Example: if no server has
            // EnableWarrantyScanning, curServe is null and both buttons render disabled.
            rescanFailedButton.IsDisabled = MigrateToNetworkDiscovery || curServe == null;
            rescanFailedButton.Link = LS.General.PathPrefix() + "Scanning/ScanningMethods/ScanningServerActions.aspx?action=rescanfailedwarranties";
            // Rel is the message the POST handler shows once the queueing request succeeds.
            rescanFailedButton.Rel = "All failed warranties are added to the scanqueue.";
            rescanFailedButton.Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" };
            __w.Write(rescanFailedButton);
            __w.Write("\r\n        <br class=\"clear\"/>\r\n        <br />\r\n        ");
            LsButtonControl rescanAllButton = new LsButtonControl();
            rescanAllButton.Class = "POST warrantyAction";
            rescanAllButton.Text = "Rescan all assets warranties now";
            rescanAllButton.IsDisabled = MigrateToNetworkDiscovery || curServe == null;
            rescanAllButton.Link = LS.General.PathPrefix() + "Scanning/ScanningMethods/ScanningServerActions.aspx?action=rescanallwarranties";
            rescanAllButton.Rel = "All warranties are added to the scanqueue.";
            rescanAllButton.Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" };
            __w.Write(rescanAllButton);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        <br /><br />\r\n\r\n        <strong>Warranty API" +
                    " Keys&nbsp;<img align=\"absmiddle\" class=\"popup\" style=\"cursor: help;\" src=\"");
            __w.Write(HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            __w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"hpt||");
            // The help popup's rel uses the integer value of the CredentialsWarrantyApi help page
            // type.
            __w.Write(HttpUtility.HtmlEncode((int)LS.Models.Help.HelpPage.HelpPageType.CredentialsWarrantyApi));
            __w.Write("\"/></strong>\r\n        &nbsp;\r\n        <div class=\"settingsseparator\"></div>\r\n       " +
                    " <table class=\"configtable\" id=\"warrantyApiKeys\">\r\n            <thead>\r\n        " +
                    "        <tr>\r\n                    <th></th>\r\n                    <th>Type</th>\r\n    " +
                    "                <th>Key</th>\r\n                    <th>Secret</th>\r\n                  " +
                    "  <th></th>\r\n                    <th></th>\r\n                </tr>\r\n            </thead>" +
                    "\r\n            <tbody>\r\n                ");
            // One row per warranty API key record. An empty collection leaves only the header row.
            foreach (var wk in WarrantyAPiKeys) { 
            __w.Write("\r\n                    <tr data-id=\"");
            // data-id carries the record id that the edit and clear handlers put into their
            // request URLs.
            __w.Write(HttpUtility.HtmlEncode(wk.WarrantyApiKeyId));
            __w.Write("\">\r\n                        <td class=\"lock\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/key.png\" width=\"16\" height=\"16\" alt=\"\"/></td>\r\n                      " +
                    "  <td class=\"lock\" axis=\"Type\">");
            // The Type, Key and Secret cells are marked with axis values, which the key handlers
            // use to find and update them.
            __w.Write(HttpUtility.HtmlEncode(wk.Type));
            __w.Write("</td>\r\n                        <td axis=\"Key\" style=\"width: 100px;\">");
            __w.Write(HttpUtility.HtmlEncode(wk.Key));
            __w.Write("</td>\r\n                        <td axis=\"Secret\" style=\"width: 100px;\">");
            __w.Write(HttpUtility.HtmlEncode(wk.Secret));
            __w.Write("</td>\r\n                        <td style=\"text-align: center;\" class=\"lock\">\r\n   " +
                    "                         <a href=\"#\" class=\"editWarrantyKeys\" title=\"Edit warranty" +
                    " keys\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/edit.png\" width=\"16\" height=\"16\" alt=\"\"/></a>\r\n                        </" +
                    "td>\r\n                        <td style=\"text-align: center;\" class=\"lock\">\r\n        " +
                    "                    <a href=\"#\" class=\"clearWarrantyKeys\" title=\"Clear warranty ke" +
                    "ys\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/delete16.png\" width=\"16\" height=\"16\" alt=\"\"/></a>\r\n                        </t" +
                    "d>\r\n                    </tr>\r\n               ");
 } 
            __w.Write("\r\n            </tbody>\r\n        </table>\r\n        <br class=\"clear\" />\r\n        <br />" +
                    "\r\n\r\n        ");
            __w.Write(new LsConfigBarControl() { Title = "Eventlog scanning", OnlineHelp = "https://help.vendor.example/scanning/scanning-non-error-events"  });
            __w.Write("\r\n        ");
            // Event log section: Controls[64] to [67], each on its own line.
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.EventlogScanning.InfoBlockId);
            parameterContainer.Controls[64].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[65].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[66].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[67].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n\r\n        ");
            __w.Write(new LsConfigBarControl() { Title = "Service Options"});
            __w.Write("\r\n        ");
            // Service options: Controls[68] to [71] in a table, after a restart-required notice.
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.RestartRequired.InfoBlockId);
            __w.Write("\r\n        <table border=\"0\" cellspacing=\"2\" cellpadding=\"2\">\r\n            <tr" +
                    ">\r\n                <td>\r\n                    <strong>\r\n                        <" +
                    "label>\r\n                            Listen port:</label>\r\n                    " +
                    "</strong>\r\n                </td>\r\n                <td>\r\n                    ");
            parameterContainer.Controls[68].RenderControl(__w);
            __w.Write("\r\n                </td>\r\n            </tr>\r\n            <tr>\r\n           " +
                    "     <td>\r\n                    <strong>\r\n                        <label>\r\n                " +
                    "            Computer Threads:</label>\r\n                        &nbsp; </strong>\r\n" +
                    "                </td>\r\n                <td>\r\n                    ");
            parameterContainer.Controls[69].RenderControl(__w);
            __w.Write("&nbsp;(Number of simultaneous computer scans)\r\n                </td>\r\n            </tr" +
                    ">\r\n            <tr>\r\n                <td>\r\n                    <strong>\r\n           " +
                    "             <label>\r\n                            IP Threads:</label>\r\n             " +
                    "       </strong>\r\n                </td>\r\n                <td>\r\n                    ");
            parameterContainer.Controls[70].RenderControl(__w);
            __w.Write("&nbsp;(Number of simultaneous IP address scans)\r\n                </td>\r\n       " +
                    "     </tr>\r\n                <tr>\r\n                <td>\r\n                    <strong>" +
                    "\r\n                        <label>\r\n                            Deployment Threads:</lab" +
                    "el>\r\n                    </strong>\r\n                </td>\r\n                <td>\r\n   " +
                    "                 ");
            parameterContainer.Controls[71].RenderControl(__w);
            __w.Write("&nbsp;(Number of simultaneous deployments)\r\n                </td>\r\n            </tr>" +
                    "\r\n        </table>\r\n        ");
 // Controls[72], UseFileEncryption, is shown only when more than one server exists.
 if (Servers.Count > 1) { 
            __w.Write("\r\n            <br class=\"clear\"/>\r\n            <div>\r\n                ");
            parameterContainer.Controls[72].RenderControl(__w);
            __w.Write("\r\n            </div>\r\n        ");
 } 
            __w.Write(new LsConfigBarControl() { Title = "Switch scanning", OnlineHelp = "https://kb.vendor.example/switch-uplink/" });
            __w.Write("\r\n        <span>A network interface will be set as an &quot;Uplink&quot; when more th" +
                    "an</span>\r\n        ");
            // Controls[73], the uplink threshold, sits between the two spans of its sentence.
            parameterContainer.Controls[73].RenderControl(__w);
            __w.Write("\r\n        <span>connected devices have been scanned (default 4).</span>\r\n        <br" +
                    " />\r\n        <br class=\"clear\" />\r\n\r\n        ");
            __w.Write(new LsConfigBarControl() { Title = "Windows renaming detection", OnlineHelp = "https://help.vendor.example/scanning/windows-rename-detection" });
            __w.Write("\r\n        ");
            // Controls[74] and [75] are the rename detection option and its dependent without-MAC
            // option.
            parameterContainer.Controls[74].RenderControl(__w);
            __w.Write("\r\n        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/unknown16.png\" alt=\"\" width=\"14\" height=\"14\" rel=\"1This default detection" +
                    " compares MAC address, serial number and model for Windows computers.\" />\r\n      " +
                    "  <br class=\"clear\" />\r\n        ");
            parameterContainer.Controls[75].RenderControl(__w);
            __w.Write("\r\n        <br class=\"clear\" />\r\n\r\n        ");
            __w.Write(new LsConfigBarControl() { Title = "Fallback scanning" });
            __w.Write("\r\n        ");
            Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlock.InfoBlockCategoryType.Notification) + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.FallbackScanning.InfoBlockId);
            // Controls[76] is fallbackScanning, the last indexed control.
            parameterContainer.Controls[76].RenderControl(__w);
            // The hidden chkr and chksm inputs start with fixed values. setChksm overwrites both
            // before every save, so the initial values are only posted if some other path submits
            // the form.
            __w.Write("\r\n        <br class=\"clear\" />\r\n        <input type=\"hidden\" id=\"chkr\" name=\"chkr\" v" +
                    "alue=\"101010\"/>\r\n        <input type=\"hidden\" id=\"chksm\" name=\"chksm\" value=\"1010" +
                    "10\"/>\r\n\r\n");
        }
        
        /// <summary>
        /// Sets page-wide settings and registers both content templates before any child is added.
        /// The empty Title is supplied instead by the title tag written in __RenderContent1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.configuration_serveroptions_default_aspx __ctrl) {
            __ctrl.Title = "";
            __ctrl.MasterPageFile = "~/Configuration/Config.master";
            __ctrl.ResponseEncoding = "utf-8";
            // Without view state, control values are not carried across posts through view state.
            // The page's saves are separate AJAX posts.
            __ctrl.EnableViewState = false;
            // Event validation is off, so postbacks are not checked against values registered when
            // the page rendered.
            __ctrl.EnableEventValidation = false;
            // InitializeCulture runs before the templates are registered.
            this.InitializeCulture();
            // HeadContent and MainContent name the placeholders these templates fill; each builder
            // only sets a render delegate, plus the child controls for MainContent.
            this.AddContentTemplate("HeadContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        /// Order matters: the base initialization runs first, then the control tree and templates
        /// are built, then the shared dependency list is attached to this request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_serveroptions_default_aspx.__fileDependencies);
            // Request validation is disabled for this page, so posted values that look like markup
            // are not rejected before the page processes them.
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// Returns the same constant on every call and for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return -267047041;
        }
        
        /// <summary>
        /// Passes the request to the base page pipeline, which runs FrameworkInitialize, the page
        /// lifecycle and rendering.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591

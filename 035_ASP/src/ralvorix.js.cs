/*
 * Produces a long client-side script as the response body. The render method writes JavaScript
 * text to the HtmlTextWriter in one fixed sequence and splices server values in at set points. The
 * PathPrefix string goes before every image, page and handler URL. Strings returned by LS.Tr.Do
 * become button keys and history captions. An HTML-encoded web version goes on a stylesheet URL,
 * and some fragments are picked from the current user's DarkMode and IsAgent results. Because one
 * JavaScript statement is often split across several Write calls, the calls must keep this order,
 * and no call can be dropped without breaking the script's syntax. The emitted functions share
 * browser globals such as submitted, submitBtn, window.numberOfAppendDialogs and the base object,
 * which link the dialog, autosuggest, hover popup, editor, ticket history and license code.
 */
using System;

namespace ASP {

public partial class js_ralvorix_js_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {

    /// <summary>
    /// Writes the whole script in one pass. The only branches test the current user's DarkMode and
    /// IsAgent, and parameterContainer is never read. Every literal continues exactly where the
    /// previous Write stopped, sometimes in the middle of a word: one literal ends in 'fo' and the
    /// next starts with 'rm'. An edit to one literal must therefore keep quotes, escape sequences
    /// such as \r\n, and brackets balanced across its neighbouring calls. Each inserted value lands
    /// inside a JavaScript string literal, so a value containing that string's own quote character
    /// would end the string early.
    /// </summary>
    private void __Render__control1(System.Web.UI.HtmlTextWriter writer, System.Web.UI.Control parameterContainer) {

        // HttpResponse.Expires is counted in minutes, so 10080 is 7 × 24 × 60, one week after the
        // response is sent. Whatever this response contains is what a client holding the cached
        // copy keeps receiving until then. That includes the editor colours and the template link,
        // which are chosen below from the current user's DarkMode and IsAgent values.
        this.Response.Expires = 10080;
        // Opens the script. The Contains pseudo-selector added to jQuery compares upper-cased
        // text, so $("td:Contains('abc')") matches a cell reading 'xABCy'. m[3] is the text
        // between the parentheses, and an element with neither textContent nor innerText counts as
        // ''. showscan treats only an inline display of 'none' as hidden. An element hidden by a
        // stylesheet has style.display '', so the first call takes the else branch and sets it to
        // 'none' explicitly. The literal stops inside the src string so that the prefix can
        // follow.
        writer.Write("\r\n\r\njQuery.expr[':'].Contains = function (a, i, m) {\r\n            return (a.textContent || a.innerText || \"\").toUpperCase().indexOf(m[3].toUpperCase()" +
                ") >= 0;\r\n        };\r\n\r\nfunction showscan(div,image)\r\n{\r\n        var thisLevel = document.get" +
                "ElementById(div);\r\n        var thisImage = document.getElementById(image);\r\n\r\n  " +
                "      if (thisLevel.style.display == \"none\")\r\n        {\r\n                this" +
                "Level.style.display = \"block\";\r\n\t\t\t\tthisImage.src = \"");
        // The PathPrefix value becomes the start of the expanded-state image URL. The literals on
        // either side supply the opening double quote and the 'images/expanded.png' remainder.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Finishes the show branch and writes the hide branch of showscan. The hide branch looks
        // the element up by id again, sets display to 'none', and opens the src string for the
        // collapsed image.
        writer.Write("images/expanded.png\";\r\n        }\r\n        else\r\n        {\r\n                v" +
                "ar thisLevel = document.getElementById(div);\r\n                thisLevel.style." +
                "display = \"none\";\r\n\t\t\t\tthisImage.src = \"");
        // The same PathPrefix value, this time in front of the collapsed-state image name
        // 'images/collapse.png'.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Closes showscan and defines helpers up to the start of askrescanrep. version_compare
        // walks v1's parts in order. '1.2' against '1.10' returns 2, because parseInt gives 2 <
        // 10. '1.2.0' against '1.2' returns 1, because v2 runs out of parts first. Equal strings
        // return 0. ShowHide switches a column between 180px and 16px, shows #expander when the
        // column is collapsed, and records 1 or 0 through SetCookie under the div id. askrescan
        // reads the link through object.attr, so it needs a jQuery object. askwol reads
        // object.href, so it needs a plain DOM element. Both expect JSON with Error and Emsg.
        writer.Write("images/collapse.png\";\r\n        }\r\n}\r\n\r\nfunction askrescandev()\r\n{\r\n    CustomConfirmdial" +
                "og(\'Do you want to rescan this device?\', function (data) {\r\n        if (data) {\r\n" +
                "            return true;\r\n        }\r\n        else return false;\r\n    });\r\n}\r\nfunction" +
                " fnGetDomain(url) {\r\n   return url.match(/:\\/\\/(.[^/]+)/)[1];\r\n}\r\n\r\n\r\n\r\nfunction check" +
                "Url(url) {\r\n    var request = false;\r\n    if (window.XMLHttpRequest) {\r\n        req" +
                "uest = new XMLHttpRequest;\r\n    } else if (window.ActiveXObject) {\r\n        request" +
                " = new ActiveXObject(\"Microsoft.XMLHttp\");\r\n    }\r\n\r\n    if (request) {\r\n        requ" +
                "est.open(\"GET\", url);\r\n        if (request.status == 200) { return true; }\r\n    }\r\n\r\n " +
                "   return false;\r\n}\r\n\r\nfunction allowpost() {\r\n    if (document.getElementById(\'q" +
                "\').value == \"\") {\r\n        return false;\r\n    }\r\n    else {\r\n        return true;\r" +
                "\n    }\r\n\r\n}\r\nfunction ShowHide(div, column, image) {\r\n    var thisLevel = document" +
                ".getElementById(div);\r\n    var thisColumn = document.getElementById(column);\r\n    v" +
                "ar thisImage = document.getElementById(image);\r\n\r\n    if (thisLevel.style.display " +
                "== \"none\") {\r\n        thisLevel.style.display = \"block\";\r\n        thisColumn.style." +
                "width = \"180px\";\r\n        document.getElementById(\"expander\").style.display = \"none" +
                "\";\r\n        SetCookie(div, 1);\r\n    }\r\n    else {\r\n        var thisLevel = docume" +
                "nt.getElementById(div);\r\n        thisLevel.style.display = \"none\";\r\n        thisCo" +
                "lumn.style.width = \"16px\";\r\n        document.getElementById(\"expander\").style.displ" +
                "ay = \"block\";\r\n        SetCookie(div, 0);\r\n    }\r\n}\r\n//Return ->\r\n// 0-> equal\r\n// 1-> v" +
                "1 is larger\r\n// 2-> v2 is larger\r\nfunction version_compare(v1, v2) {\r\n    \r\n    var v" +
                "1parts = v1.split(\'.\');\r\n    var v2parts = v2.split(\'.\');\r\n    \r\n" +
                "\r\n    for (var i = 0; i < v1parts.length; ++i) {\r\n        if (v2parts.length == i" +
                ") {\r\n            return 1;\r\n        }\r\n\r\n        if (v1parts[i] == v2parts[i]) {\r\n       " +
                "     continue;\r\n        }\r\n        else if (parseInt(v1parts[i]) > parseInt(v2parts[i" +
                "])) {\r\n            return 1;\r\n        }\r\n        else {\r\n            return 2;\r\n       " +
                " }\r\n    }\r\n\r\n    if (v1parts.length != v2parts.length) {\r\n        return 2;\r\n    }" +
                "\r\n\r\n    return 0;\r\n}\r\n\r\n\r\nfunction askrescan(object) {\r\n    //check if scanserver i" +
                "s offline !! \r\n    CustomConfirmdialog(\'Are you sure you want to rescan this asset?\'," +
                " function (data) {\r\n        if (data) {\r\n            $.post(object.attr(\"href\"), fu" +
                "nction (data) {\r\n                var resp = $.parseJSON(data);\r\n\r\n                i" +
                "f (resp.Error) {\r\n                    //error\r\n                    CustomAlert(\"Er" +
                "ror while adding asset to scanningqueue... \\n\\r \" + resp.Emsg, \"Error\",\"error\");\r\n   " +
                "             } else {\r\n                var text = \"Asset is added to the scanning qu" +
                "eue.\";\r\n                    if (resp.Emsg != \"\") CustomAlert(text + \"<br /><span cla" +
                "ss=\'rred\'>\"+resp.Emsg + \"</span>\", \"\",\"info\");\r\n                }\r\n                retur" +
                "n false;\r\n            });\r\n        }\r\n        else return false;\r\n    });\r\n    return fal" +
                "se;\r\n}\r\n\r\nfunction askwol(object) {\r\n    //check if scanserver is offline !! \r\n    Cus" +
                "tomConfirmdialog(\'Are you sure you want to Wake On Lan this asset?<br /><br />This fun" +
                "ction only works if Wake On Lan is enabled on this asset!\', function (data) {\r\n    " +
                "    if (data) {\r\n            $.post(object.href, function (data) {\r\n                var" +
                " resp = $.parseJSON(data);\r\n\r\n                if (resp.Error) {\r\n                    //er" +
                "ror\r\n                    CustomAlert(\"Error while adding asset to queue... \\n\\r \" + resp" +
                ".Emsg, \"Error\",\"error\");\r\n                } else {\r\n                var text = \"Asset i" +
                "s added to the scanning queue.\";\r\n                    if (resp.Emsg != \"\") CustomAle" +
                "rt(text + \"<br /><span class=\'rred\'>\"+resp.Emsg + \"</span>\", \"\",\"info\");\r\n                }\r\n                return fal" +
                "se;\r\n            });\r\n        }\r\n        else return false;\r\n    });\r\n    return false;\r\n}\r\n\r\nfun" +
                "ction askrescanrep(object) {\r\n\r\n    CustomConfirmdialog(\'Do you want to add all ass" +
                "ets in this report to the scanning queue?\', function (data) {\r\n        if (data) " +
                "{\r\n            //show loading screen\r\n            //loading screen\r\n            if($(\"" +
                "#loadingDialog\").length == 0){\r\n            var load = \"<div id=\'Div1\' class=\'ui-widget-" +
                "overlay\' style=\'position:fixed;text-align: center; width: 100%; height: 100%; z-index" +
                ": 1009;\'>\" +\r\n                                            \"<img class=\'loadingGif\' style" +
                "=\'position:fixed;top:50%;left:50%; z-index: 1020;\' src=\'");
        // Prefix for the spinner inside the 'Div1' overlay. askrescanrep appends that overlay only
        // when no #loadingDialog element exists; when one exists, it shows that element instead.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Finishes askrescanrep and starts askrescanwol. When the reply arrives, #loadingDialog is
        // hidden and the 'Div1' overlay is removed, so whichever one was used goes away.
        // resp.AddedRows[0][0] holds the added count as text. The string '0' produces the warning;
        // any other value is printed as the count. A third column, when present and non-empty,
        // lists the assets that could not be added. A non-empty Emsg is appended after it. Both
        // branches of the confirm callback return false.
        writer.Write("images/loading.gif\' />\" +\r\n\r\n                                        \"</div>\"" +
                ";\r\n            $(\"body\").append(load);\r\n            }else{\r\n            $(\"#loadingD" +
                "ialog\").show();\r\n            }\r\n\r\n            $.post(object.href, function (data) {\r\n   " +
                "             //hide loading screen\r\n                $(\"#loadingDialog\").hide();\r\n                $(\'#Div1.ui-widget-overlay\').remove();\r\n      " +
                "  \r\n\r\n                var resp = $.parseJSON(data);\r\n\r\n                if (resp.Error" +
                ") {\r\n                    CustomAlert(\"Error while adding assets to scanningqueue.<br/>\" " +
                "+ resp.Emsg,\"Error\",\"error\");\r\n                } else if(resp.AddedRows[0][0] == \'0\'" +
                ") {\r\n                    CustomAlert(\"No assets added to the scanning queue.<br/>The r" +
                "eport/list might be empty or out of date.\",\"\",\"warning\");\r\n                } \r\n  " +
                "              else {\r\n           \r\n           \r\n                    var text = resp.A" +
                "ddedRows[0][0] + \" assets are added to the scanning queue.\";\r\n                    i" +
                "f(resp.AddedRows[0].length > 2 && resp.AddedRows[0][2] != \"\") {\r\n                    " +
                "    text += \"<br/>Some assets could not be added: <br />\" + resp.AddedRows[0][2];\r\n  " +
                "                  }\r\n                    if (resp.Emsg != \"\") text += \"<br />\"+resp.Em" +
                "sg;\r\n                    CustomAlert(text,\"\",\"info\");" +
                "\r\n                }\r\n                return false;\r\n           " +
                " });\r\n            return false;\r\n        }\r\n        else return false;\r\n    });\r\n}\r\n\r\nfunction" +
                " askrescanwol(object) {\r\n\r\n    CustomConfirmdialog(\'Do you want to Wake On Lan all a" +
                "ssets in this report?<br /><br />This function only works if Wake On Lan is enabled on" +
                " the assets!\', function (data) {\r\n        if (data) {\r\n            //show loading s" +
                "creen\r\n            //loading screen\r\n            if($(\"#loadingDialog\").length == 0){\r" +
                "\n            var load = \"<div id=\'Div1\' class=\'ui-widget-overlay\' style=\'position:fixed" +
                ";text-align: center; width: 100%; height: 100%; z-index: 1009;\'>\" +\r\n                  " +
                "                          \"<img class=\'loadingGif\' style=\'position:fixed;top:50%;left:" +
                "50%; z-index: 1020;\' src=\'");
        // Prefix for the spinner in askrescanwol's overlay, which is built and reused exactly as
        // in askrescanrep.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Finishes askrescanwol, which reads the same AddedRows[0][0] count but has no column of
        // failed assets, and then defines CustomAlert. The type argument picks the icon file.
        // 'info', 'error' and 'warning' map to their own images. 'none' leaves the icon cell
        // empty. Any other value, including undefined, falls back to the info icon. An existing
        // #DialogLoader2 is removed before the new one is appended, so only one alert holds that
        // id at a time. An undefined title leaves the dialog title empty.
        writer.Write("images/loading.gif\' />\" +\r\n\r\n                                        \"</div>\"" +
                ";\r\n            $(\"body\").append(load);\r\n            }else{\r\n            $(\"#loadingD" +
                "ialog\").show();\r\n            }\r\n\r\n            $.post(object.href, function (data) {\r\n   " +
                "             //hide loading screen\r\n                $(\"#loadingDialog\").hide();\r\n      " +
                "  \r\n                $(\'#Div1.ui-widget-overlay\').remove();\r\n\r\n                var resp = $.parseJSON(data);\r\n                if (resp.Error) {" +
                "\r\n                    CustomAlert(\"Error while adding assets to queue.<br/>\" + resp.Em" +
                "sg,\"Error\",\"error\");\r\n                } else if(resp.AddedRows[0][0] == \'0\') {\r\n        " +
                "            CustomAlert(\"No assets added to the queue.<br/>The report/list might be " +
                "empty or out of date.\",\"\",\"warning\");\r\n                } else {\r\n           \r\n     " +
                "      \r\n                    var text = resp.AddedRows[0][0] + \" assets are added to t" +
                "he queue.\";\r\n                    if (resp.Emsg != \"\") text += \"<br />\"+resp.Emsg;\r\n    " +
                "                CustomAlert(text,\"\",\"info\");\r\n                }\r\n                return f" +
                "alse;\r\n            });\r\n            return false;\r\n        }\r\n        else return false;\r\n    });" +
                "\r\n}\r\n\r\n\r\n//Types : info, error & warning\r\n\r\n//TODO: add title, type\r\nfunction CustomAlert(" +
                "text, title, type, reload, fonSuccess) {\r\n    if (fonSuccess == undefined) fonSuccess " +
                "= function (data) { };\r\n    var titl = \"\";\r\n    var typ = \"\";\r\n    switch (type) {\r\n   " +
                "     case \"info\":\r\n            typ = \"info2.png\";\r\n            break;\r\n        case \"e" +
                "rror\":\r\n            typ = \"Error32.png\";\r\n            break;\r\n        case \"warning\":" +
                "\r\n            typ = \"Warning32.png\";\r\n            break;\r\n        case \"none\":\r\n         " +
                "   typ = \"\";\r\n            break;\r\n        default: typ = \"info2.png\";\r\n            brea" +
                "k;\r\n    }\r\n    if (title != undefined) titl = title;\r\n\r\n    $(\"#DialogLoader2\").remov" +
                "e();\r\n    $(\"body\").append(\"<div id=\'DialogLoader2\'><style type=\'text/css\'>#DialogLoade" +
                "r2 form {height: 650px;}</style><div><table><tr><td valign=\'top\'>\" + (typ == \"\" ? \"\" : " +
                "\"<img src=\'");
        // Prefix before the icon file name chosen by type. The ternary only evaluates this part
        // when typ is not ''. For the 'none' type no img tag is built.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Sets the message through .html, so markup inside text is rendered rather than shown
        // literally. It then opens #DialogLoader2 as a modal jQuery UI dialog capped at the window
        // height. The literal stops inside the buttons object, where the next value becomes the
        // single button's property name.
        writer.Write("images/\"+typ+\"\' style= \'margin-right: 5px;\' />\") + \"</td><td valign=\'top" +
                "\'><span id=\'dialog2text\'></span></td></tr></table></div></div>\");\r\n    $(\"#dialog2te" +
                "xt\").html(text);\r\n    $(\"#DialogLoader2\").dialog({\r\n     maxHeight: $(window).heigh" +
                "t(),\r\n        modal: \"true\",\r\n        width: \"auto\",\r\n        title: titl,\r\n        re" +
                "sizable: false,\r\n        buttons: {\r\n\r\n            \"");
        // The LS.Tr.Do result for 'OK' with HtmlServerEncoded is written between double quotes as
        // the button's key. jQuery UI shows that key as the button text.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The OK handler calls fonSuccess first. It reloads the page only when reload is exactly
        // 1; otherwise it destroys and removes the dialog. Body scrolling is locked on create and
        // open and unlocked on close and beforeClose. PreviewAlert caps the dialog at 80% of the
        // window width, e.g. 960px for a 1200px window. It moves the title-bar close button into
        // the content, hides the title bar, and fades in a black backdrop. Clicking the backdrop
        // clicks that button. While #previewdata exists, Ctrl+A selects only its text.
        writer.Write("\": function () {\r\n                fonSuccess();\r\n                if(reload" +
                " != undefined && reload == 1) {\r\n                    location.reload();\r\n           " +
                "     }\r\n                else {\r\n                    $(this).dialog(\"destroy\");\r\n      " +
                "              $(\"#DialogLoader2\").remove();\r\n                }\r\n                $(\"bo" +
                "dy\").css({ overflow: \'inherit\' });\r\n            }\r\n\r\n        },\r\n        open: functio" +
                "n (event, ui) {\r\n            $(\'#DialogLoader2 form\').css(\'height\', \'auto\');\r\n        " +
                "    $(\"body\").css({ overflow: \'hidden\' });\r\n        },\r\n        close: function (event" +
                ", ui) {\r\n            $(\"#DialogLoader2\").remove();\r\n            $(\"body\").css(\"overflow" +
                "\", \"auto\");\r\n        },\r\n        create: function(event, ui) {\r\n            $(\"body\"" +
                ").css({ overflow: \'hidden\' });\r\n            $(\'#DialogLoader2 form\').css(\'height\', \'auto" +
                "\');\r\n        },\r\n        beforeClose: function(event, ui) {\r\n            $(\"body\").cs" +
                "s({ overflow: \'inherit\' });\r\n        }\r\n    });\r\n}   \r\n\r\nfunction PreviewAlert(data) {\r" +
                "\n    var width = parseInt($(window).width()) * 0.8;\r\n    $(\'#DialogLoader2\').remove"+
                "();\r\n    $(\'#previewalertbg\').remove();\r\n    $(\"body\").append(\"<div id=\'DialogLoader2" +
                "\' style=\'max-width: \" + width + \"px; border-radius: 3px; display: none; margin-top: 10" +
                "px;\'><div><span style=\' margin-top: 10px;\' id=\'dialog2text\'></span></div></div>\");\r\n  " +
                "  $(\"#DialogLoader2 #dialog2text\").html(\'<div id=\"previewdata\">\' + data + \'</div>\');\r" +
                "\n    $(\"#DialogLoader2\").dialog({\r\n     maxHeight: $(window).height(),\r\n        mod" +
                "al: \"true\",\r\n        width: \"auto\",\r\n        resizable: false,\r\n        open: function (" +
                "event, ui) {\r\n            let closeBtn = $(\'#DialogLoader2\').prev().find(\'button\');\r\n" +
                "            closeBtn.css({\'top\':\'10px\', \'right\':\'0px\'});\r\n            $(\'#DialogLo" +
                "ader2\').append(closeBtn);\r\n            $(\'#DialogLoader2\').prev().hide();\r\n            " +
                "$(\'#DialogLoader2\').parent().css({\'z-index\':\'1001\', \'padding\':\'0px\'}).before(\'\"<div i" +
                "d=\"previewalertbg\" style=\"display: none; width: \' + $(window).width() + \'px; height: " +
                "\' + $(window).height() + \'px; z-index: 101; background-color: black; left: 0; opacity" +
                ": 0.85; position: fixed; top: 0;\"></div>\');\r\n            $(\'#previewalertbg\').fadeIn(5" +
                "00);\r\n\r\n            $(document).on(\'keydown\', function(e) {\r\n              if ($(\'#p" +
                "reviewdata\').length > 0 && e.ctrlKey) {\r\n                if (e.keyCode == 65 || e.key" +
                "Code == 97) { // \'A\' or \'a\'\r\n                  e.preventDefault();\r\n                 " +
                " SelectText(\'previewdata\');\r\n                }\r\n              }\r\n            });\r\n        },\r\n   " +
                "     close: function (event, ui) {\r\n            $(\'#previewalertbg\').remove();\r\n        " +
                "    $(\"#DialogLoader2\").remove();\r\n            $(\"body\").css(\"overflow\", \"auto\");\r\n        },\r\n" +
                "        show: {\r\n            effect: \'fade\',\r\n            duration: 700\r\n        },\r\n        h" +
                "ide: {\r\n            effect: \'fade\',\r\n            duration: 700\r\n        },\r\n        create:" +
                " function(event, ui) {\r\n            $(\"body\").css({ overflow: \'hidden\' });\r\n        },\r\n    " +
                "    beforeClose: function(event, ui) {\r\n            $(\"body\").css({ overflow: \'inherit\' }" +
                ");\r\n        }\r\n    });\r\n}\r\n\r\n$(document).on(\'click\', \'#previewalertbg\', function() {\r\n  " +
                "  $(\'#DialogLoader2\').find(\'button\').trigger(\'click\');\r\n    $(this).fadeOut(500);\r\n});\r\n\r" +
                "\nfunction CustomError(text) {\r\n\r\n    $(\"body\").append(\"<div id=\'DialogLoader2\'></div>\")" +
                ";\r\n    $(\"#DialogLoader2\").html(text);\r\n    $(\"#DialogLoader2\").dialog({\r\n     maxHeigh" +
                "t: $(window).height(),\r\n        modal: \"true\",\r\n        width: \"auto\",\r\n        title" +
                ": \"Error\",\r\n        resizable: false,\r\n        buttons: {\r\n\r\n            \"");
        // Button key for CustomError's dialog, written the same way as the alert's OK key so that
        // both dialogs show the same label.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // CustomError appends a new #DialogLoader2 holding the given HTML and titles it 'Error';
        // its button destroys and removes it. Standardpopup appends #DialogLoader and loads src
        // into it. It builds the dialog only in the load callback, so the dialog is sized around
        // the fetched content. widthbox is passed straight to jQuery UI as the width, and open
        // re-centres the dialog on the window.
        writer.Write("\": function () {\r\n                $(this).dialog(\"destroy\");\r\n                $(\"#" +
                "DialogLoader2\").remove();\r\n            }\r\n\r\n        },\r\n        open: function (event," +
                " ui) {\r\n            \r\n        }\r\n\r\n    });\r\n}\r\n\r\nfunction Standardpopup(src, title," +
                " fonSuccess, widthbox) {\r\n\r\n    if (fonSuccess == undefined) fonSuccess = function (" +
                "data) { };\r\n    $(\"body\").append(\"<div id=\'DialogLoader\'></div>\");\r\n    $(\"#DialogLoader" +
                "\").load(src, function () {\r\n    \r\n\r\n        $(\"#DialogLoader\").dialog({\r\n         maxHei" +
                "ght: $(window).height(),\r\n            modal: \"true\",\r\n            width: widthbox,\r\n       " +
                "     title: title,\r\n            resizable: false,\r\n            open: function(){\r\n        " +
                "        $(\"#DialogLoader\").dialog(\"widget\").position({\r\n                my: \'center\',\r\n     " +
                "           at: \'center\',\r\n                of: $(window)\r\n                });\r\n            }" +
                ",\r\n            buttons: {\r\n\r\n                \"");
        // Button key for Standardpopup's single button, taken from the LS.Tr.Do result for 'OK'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The Standardpopup button runs fonSuccess, then destroys and removes the dialog and
        // restores body scrolling. In create, any document handler in the 'focusin.dialog'
        // namespace is unbound on a zero-delay timeout, that is, after the current creation work
        // has finished. closeStandardDialog tears down the same #DialogLoader from outside.
        // StandardDialog resets the global submitted flag that saveDialog checks. It then replaces
        // any #loadingDialog with a full-window overlay whose inline style rule holds
        // '#DialogLoader form' at 650px until open sets it back to auto.
        writer.Write("\": function () {\r\n                    fonSuccess();\r\n                    $(thi" +
                "s).dialog(\"destroy\");\r\n                    $(\"#DialogLoader\").remove();\r\n               " +
                "     $(\"body\").css({ overflow: \'inherit\' });\r\n                }\r\n\r\n            },\r\n        " +
                "    close: function (event, ui) {\r\n                $(\"body\").css(\"overflow\", \"auto\");\r\n " +
                "           },\r\n            create: function(event, ui) {\r\n                $(\"body\").css(" +
                "{ overflow: \'hidden\' });\r\n                $(\'#DialogLoader form\').css(\'height\', \'auto\'" +
                ");\r\n                if (window.jQuery && window.jQuery.ui.dialog) {\r\n                se" +
                "tTimeout(function() {\r\n                    $(document).unbind(\"focusin.dialog\");\r\n      " +
                "              }, 0);\r\n                }\r\n            },\r\n            beforeClose: fun" +
                "ction(event, ui) {\r\n                $(\"body\").css({ overflow: \'inherit\' });\r\n            }" +
                "\r\n\r\n        });\r\n    });\r\n\r\n}\r\n\r\n\r\nfunction closeStandardDialog(){\r\n    $(\"#Dialog" +
                "Loader\").dialog(\"destroy\");\r\n    $(\"#DialogLoader\").remove();\r\n    $(\"body\").css({ ove" +
                "rflow: \'inherit\' });\r\n}\r\n\r\n/* This function makes a standard dialog for adding data to" +
                " table */\r\nvar submitted;\r\nfunction StandardDialog(src, title, fonSuccess, extraPara" +
                "m1, extraParam2, confirmMessage, functions) {\r\n    submitted = fals" +
                "e;\r\n    //open loading dialogscreen\r\n    $(\"#loadingDialog\").remove();\r\n    $(\"body\")." +
                "append(\"<div id=\'loadingDialog\' class=\'ui-widget-overlay\' style=\'position:fixed;text-al" +
                "ign: center; width: 100%; height: 100%; z-index: 1001;\'><style type=\'text/css\'>#Dialog" +
                "Loader form {height: 650px;}</style><img class=\'loadingGif\' style=\'position:fixed;top" +
                ":50%;left:50%; z-index: 1003;\' src=\'");
        // Prefix for the centred spinner in StandardDialog's full-window overlay. The overlay sits
        // at z-index 1001 and the spinner at 1003.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Defaults fonSuccess to a no-op so that the save path can call it unconditionally. Then
        // replaces any earlier #DialogLoader with a fresh one at least 350px wide, holding a
        // placeholder spinner until the form arrives.
        writer.Write("images/loading.gif\' /></div>\");\r\n\r\n    if (fonSuccess == undefined) fonSucce" +
                "ss = function (data) { };\r\n    $(\"#DialogLoader\").remove();\r\n    $(\"body\").append(\"<di" +
                "v id=\'DialogLoader\' style=\'min-width: 350px;\' ><img class=\'loadingGif\' src=\'");
        // Prefix for that placeholder spinner inside the new #DialogLoader.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // submitBtn is assigned without var, so it becomes a page global. The Enter-key handler
        // installed after the form loads rebuilds its button selector from this global when a key
        // is pressed. Opening another StandardDialog therefore changes which label an earlier
        // dialog's Enter key searches for.
        writer.Write("images/loading.gif\' /></div>\");\r\n   \r\n   // define name of submit button\r\n  " +
                " submitBtn = (extraParam1 === undefined) ? \"");
        // Default submit label used when extraParam1 is undefined: the LS.Tr.Do result for 'Ok'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ok", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Otherwise extraParam1 is split wherever a lower-case letter meets an upper-case one, so
        // 'SaveChanges' becomes 'Save Changes'. The label passes through a detached div's
        // .html().text(), so entity text such as 'Save &amp; close' becomes 'Save & close' for
        // both the key and the text. On click, preSubmitAction runs first. When preSubmitCheck
        // exists, it must return a truthy value for submitAction to run. closeAction runs as soon
        // as submitAction returns, which is before any post or confirm dialog started by
        // submitAction has finished.
        writer.Write("\" : extraParam1.replace(/([a-z])([A-Z])/g, \'$1 $2\');\r\n   \r\n   // declare f" +
                "unctions for buttons\r\n   var dialogButtons = {};\r\n   dialogButtons[$(\"<div/>\").html(" +
                "submitBtn).text()] = { click : function () {\r\n                                    " +
                "if(functions){ \r\n                                        if(functions.preSubmitActio" +
                "n) functions.preSubmitAction();\r\n                                        if(function" +
                "s.preSubmitCheck){ // Check voor alles gesubmit wordt, retrun true om verder te gaan" +
                "\r\n\t\t\t\t\t\t\t\t\t\t    var success = functions.preSubmitCheck();\r\n\t\t\t\t\t\t\t\t\t\t    " +
                "if(success){\r\n\t\t\t\t\t\t\t\t\t\t\t    submitAction(src, title, fonSuccess, encodeURICom" +
                "ponent(extraParam1), extraParam2, confirmMessage, functions);\r\n\t\t\t\t\t\t\t\t\t\t    }" +
                "\r\n\t\t\t\t\t\t\t\t\t    }else{\r\n\t\t\t\t\t\t\t\t\t\t    submitAction(src, title, fonSucces" +
                "s, encodeURIComponent(extraParam1), extraParam2, confirmMessage, functions);\r\n\t\t\t\t" +
                "\t\t\t\t\t    }\r\n                                    }else{\r\n                         " +
                "               submitAction(src, title, fonSuccess, encodeURIComponent(extraParam1)," +
                " extraParam2, confirmMessage);\r\n                                    }\r\n            " +
                "                            \r\n                                    $(\"body\").css({ " +
                "overflow: \'inherit\' });\r\n \r\n                                    if(functions && functi" +
                "ons.closeAction) functions.closeAction();\r\n                                },\r\n      " +
                "                          id: \"dialogOK\",\r\n                                text: $(\"<div" +
                "/>\").html(submitBtn).text()\r\n                              }\r\n\r\n\r\n\r\n    dialogButtons[\"" +
                "Cancel\"] = { click : function () {\r\n                                        $(this)" +
                ".dialog(\"destroy\");\r\n                                        $(\"#DialogLoader\").remo" +
                "ve();\r\n                                        $(\"body\").css({ overflow: \'inherit\' });\r" +
                "\n                                        $(\'.colorpicker\').hide();\r\n                  " +
                "                      if(functions && functions.closeAction) functions.closeAction();\r" +
                "\n                                        if (functions && functions.cancelCloseActio" +
                "n) functions.cancelCloseAction();\r\n                                    },\r\n          " +
                "                      id: \"dialogCancel\",\r\n                                text: \"");
        // Text of StandardDialog's Cancel button. Clicking it also hides any open .colorpicker and
        // then runs closeAction and cancelCloseAction.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Cancel", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Builds the dialog closed and adds isLoad=true to the URL, joined with '&' when src
        // already contains '?': 'edit.aspx?id=3' becomes 'edit.aspx?id=3&isLoad=true'. After
        // loading, extraParam2 is kept as URI-encoded JSON in #hiddendata, and a focusout handler
        // rebuilds #chksm. The counted values are joined, the char codes of the first 16
        // characters are concatenated as digits, and that number is divided by 15. The first '.'
        // and first ',' are dropped and 10 characters kept. So 'ab' gives '9798', then 653.2,
        // stored as '6532'. The rule forms count only name and conditiontext1; the agent and
        // client forms count only name and email.
        writer.Write("\"\r\n                              }\r\n\r\n    $(\"#DialogLoader\").dialog({\r\n    ma" +
                "xHeight: $(window).height(),\r\n        autoOpen: false,\r\n        modal: \"true\",\r\n       " +
                " width: \"auto\",\r\n        title: title,\r\n        resizable: false,\r\n        draggable:" +
                " false,\r\n        buttons: dialogButtons,\r\n        close: function (event, ui) {\r\n     " +
                "       $(\"#DialogLoader\").remove();\r\n            $(\"body\").css({ overflow: \'inherit\' });" +
                "\r\n            if(functions && functions.closeAction) functions.closeAction();\r\n       " +
                "     if (functions && functions.cancelCloseAction) functions.cancelCloseAction();\r\n    " +
                "    },\r\n        open: function (event, ui) {\r\n            if(functions != undefined){\r\n" +
                "                if(functions.openCallback != undefined){\r\n                    function" +
                "s.openCallback();\r\n                }\r\n            }\r\n            $(\"body\").css({ over" +
                "flow: \'hidden\' });\r\n            $(\'#DialogLoader form\').css(\'height\', \'auto\');\r\n       " +
                "     $(\"#dialogOK\").attr(\"data-testid\", \"button-ok\");\r\n            $(\"#dialogCancel\"" +
                ").attr(\"data-testid\", \"button-cancel\");\r\n        },\r\n        create: function(event, ui" +
                ") {\r\n          $(\"body\").css({ overflow: \'hidden\' });\r\n          $(\'#DialogLoader for" +
                "m\').css(\'height\', \'auto\');\r\n        },\r\n        beforeClose: function(event, ui) {\r\n   " +
                "       $(\"body\").css({ overflow: \'inherit\' });\r\n          $(\'.colorpicker\').hide();\r\n  " +
                "      }\r\n    });\r\n    \r\n    var alteredSrc = src;\r\n    if (src.indexOf(\'?\') != -1) a" +
                "lteredSrc = src+\'&isLoad=true\';\r\n    else alteredSrc = src+\'?isLoad=true\'\r\n    $(\"#Dial" +
                "ogLoader\").load(alteredSrc, function () {\r\n        \r\n        //reset position dialo" +
                "g\r\n        $(\"#DialogLoader\").dialog(\"widget\").position({\r\n            my: \'center\'," +
                "\r\n            at: \'center\',\r\n            of: $(window)\r\n        });\r\n        //disab" +
                "le ENTER SUBMIT and trigger \'Ok\' onclick\r\n        $(\'#DialogLoader input\').keypress(f" +
                "unction (e) {\r\n            if (e.which == 13) {\r\n                e.preventDefault();\r\n " +
                "               if(!$(\":button:contains(\'\" + $(\"<div/>\").html(submitBtn).text() + \"\')" +
                "\").hasClass(\'ui-state-disabled\')) $(\":button:contains(\'\" + $(\"<div/>\").html(submitBt" +
                "n).text() + \"\')\").trigger(\"click\");\r\n            }\r\n        });\r\n\r\n        if(extraP" +
                "aram2 != undefined) $(\"#DialogLoader form\").append(\'<input style=\"display: none;\" id=" +
                "\"hiddendata\" type=\"text\" value=\"\' + encodeURIComponent(JSON.stringify(extraParam2)) + " +
                "\'\"/>\');\r\n        $(\"#DialogLoader form\").append(\'<input style=\"display: none;\" id=\"" +
                "chksm\" type=\"text\" value=\"101010\"/>\');\r\n        $(document).off(\'focusout\', \'#Di" +
                "alogLoader form input\');\r\n        $(document).on(\'focusout\', \'#DialogLoader form inp" +
                "ut\', function() {\r\n\t    var chksm = \'\';\r\n            $(\"#DialogLoader form input:not" +
                "(#chksm):not([type=\'checkbox\'])\").each(function() {\r\n                if(!$(this).pare" +
                "nt().hasClass(\'aspNetHidden\') && $(this).attr(\'type\') != \'hidden\' && $(this).attr(\'i" +
                "d\') != \'hiddendata\' && $(this).attr(\'type\') != \'radio\'){\r\n                    var addt" +
                "ochksm = true;\r\n                    switch($(\'#DialogLoader form\').attr(\'id\')) {\r\n      " +
                "                  case \'frmAddRule\':\r\n                        case \'editrulefrm\':\r\n      " +
                "                      if($(this).attr(\'id\') != \'name\' && $(this).attr(\'id\') != \'cond" +
                "itiontext1\') addtochksm = false;\r\n                            break;\r\n               " +
                "         case \'addagentfrm\':\r\n                        case \'addclientfrm\':\r\n            " +
                "                if($(this).attr(\'id\') != \'name\' && $(this).attr(\'id\') != \'email\') add" +
                "tochksm = false;\r\n                            break;\r\n                    }\r\n        " +
                "            if(addtochksm) {\r\n                        chksm += $(this).val();\r\n      " +
                "              }\r\n                }\r\n            });\r\n            var chksm2 = \'\';\r\n\t " +
                "       for(var j = 0; j < chksm.length; j++) {\r\n                var tempj = j;\r\n       " +
                "         if(j > 14) j = chksm.length;\r\n\t\t        chksm2 += chksm.charCodeAt(tempj)" +
                ";\r\n\t        }\r\n            $(\'#DialogLoader form #chksm\').val(((chksm2 / 15) + \"\").re" +
                "place(\'.\', \'\').replace(\',\', \'\').substring(0, 10));\r\n        });\r\n\r\n        $(\"#Dialo" +
                "gLoader\").dialog(\"open\");\r\n\r\n        //close loading dialogscreen\r\n        $(\"#loa" +
                "dingDialog\").remove();\r\n\r\n        //if not snmp password\r\n\r\n        var first = $" +
                "(\"#DialogLoader form input[type=\'text\']:visible\").first();\r\n        try{\r\n\t\t\tSetCaret" +
                "AtEnd(first[0]);\r\n        }catch(e){}\r\n\r\n    });\r\n}\r\n\r\nfunction SetDialogPosition(){  \r\n  " +
                "  $(\"#DialogLoader\").dialog(\"widget\").position({\r\n        my: \'center\',\r\n        at: " +
                "\'center\',\r\n        of: $(window)\r\n    });\r\n}\r\n\r\nfunction submitAction(src, title, fonS" +
                "uccess, extraParam1, extraParam2, confirmMessage, functions){\r\n\tvar form = $(\"#Dialo" +
                "gLoader\").find(\"form\");\r\n\tvar serial = form.serialize();\r\n\tif (form.length == 0) " +
                "form = $(\"#dialogpart form\"); //if dialog !contain form => form is in dialogpart\r\n\r" +
                "\n\t$(\".required\", form).addClass(\"nospecialsigns\"); //auto add specialsign checking on" +
                " required fields\r\n\t//remove no specialsigns from password fields\r\n\t$(\"#password1\"" +
                ").removeClass(\"nospecialsigns\");\r\n\t$(\"#password\").removeClass(\"nospecialsigns\");\r\n " +
                "   $(\"#password2\").removeClass(\"nospecialsigns\");\r\n    $(\"#password3\").removeClass" +
                "(\"nospecialsigns\");\r\n    $(\"#password4\").removeClass(\"nospecialsigns\");\r\n    $(\"#cl" +
                "ientSecret\").removeClass(\"nospecialsigns\");\r\n    $(\"#certificateThumbprint\").remov" +
                "eClass(\"nospecialsigns\");\r\n    $(\"#microsoftcloudserviceclientsecret\").removeClass(\"" +
                "nospecialsigns\");\r\n    $(\"#microsoftcloudservicecertificatethumbprint\").removeClass(" +
                "\"nospecialsigns\");\r\n    $(\"#clientSecretIncoming\").removeClass(\"nospecialsigns\");\r\n    " +
                "$(\"#clientSecretOutgoing\").removeClass(\"nospecialsigns\");\r\n\r\n\t$(\'#DialogLoader form" +
                " input:first-child\').trigger(\'focusout\');\r\n\r\n\t//Validate\r\n\tform.validate({\r\n        " +
                "errorPlacement: function (error, element) {},\r\n\t\tinvalidHandler: function (e, valida" +
                "tor) {\r\n\t\t\tvar errors = validator.numberOfInvalids();\r\n\t\t\tif (errors) {\r\n\t\t\t\t$(\"div[" +
                "aria-describedby=\'DialogLoader\']  .ui-dialog-buttonpane div.verror\").remove();\r\n\t\t\t\t$" +
                "(\"div[aria-describedby=\'DialogLoader\']  .ui-dialog-buttonpane\").prepend(\"<div class=\'" +
                "verror\' style=\'float:left;\' data-cy=\'errormessage\'></div>\");\r\n\t\t\t\tvar message = \"" +
                "\";\r\n\t\t\t  \r\n\t\t\t\t$(validator.errorList).each(function (key, val) {\r\n\t\t\t\t\t//only add" +
                " unique errors\r\n\t\t\t\t\tif (message.indexOf(val.message) == -1) message += \"<span class=" +
                "\'rred\'>* \" + val.message + \"</span><br />\";\r\n\t\t\t\t});\r\n\t\t\t\t$(\"div.verror\").html" +
                "(message);\r\n\t\t\t\t$(\"div.verror\").show();\r\n                \r\n                if(functi" +
                "ons && functions.invalidCallback){\r\n                    functions.invalidCallback(va" +
                "lidator);\r\n                }\r\n\r\n\t\t\t} else {\r\n\t\t\t\t$(\"div.verror\").hide();\r\n\t\t\t}\r\n\t" +
                "\t}\r\n\t});\r\n\r\n\tvar isValid = form.valid();\r\n\r\n\t//CONFIRM CHECKS\r\n\tvar message = " +
                "\"\";\r\n    var validNetbios = false;\r\n    \r\n    if(isValid){\r\n    if($(\'#ScanningT" +
                "arget option:selected\').val() === undefined){\r\n\t    if(confirmMessage != undefined)" +
                "{\r\n            if(typeof(confirmMessage) == \'object\'){\r\n                if(confirm" +
                "Message.confirm != undefined){\r\n                    message = confirmMessage.confirm" +
                ";\r\n                }\r\n            }else{\r\n                message = confirmMessage;\r\n " +
                "           } \r\n\t    }\r\n        }else if($(\'#ScanningTarget option:selected\').val() =" +
                "= 3 && confirmMessage.confirm != undefined){\r\n            message = confirmMessage.co" +
                "nfirm;\r\n        }\r\n\r\n        if(functions && functions.confirmCheck){\r\n            me" +
                "ssage = functions.confirmCheck(form);\r\n        }\r\n    }\r\n\r\n\tif($(\".netbios\", form)." +
                "val() != undefined && $(\".netbios\", form).val() != \"\"){                              " +
                "               \r\n\t\tvar val = $(\".netbios\", form).val() || \"\";\r\n\t\tvar t = val[0] !=" +
                " \".\";\r\n\t\tif ($(\".netbios\", form).hasClass(\"windowslogin\")) val = val.substr(1, val" +
                ".length);\r\n        if(val.indexOf(\"@\") == -1){\r\n            if (val.indexOf(\".\") != " +
                "-1) message = \"<span class=\'rred\'>A netbios name usually doesn\'t contain a \'.\',\\n\\r " +
                "are you sure this is correct?</span> \";\r\n            if (val.indexOf(\" \") != -1 ) me" +
                "ssage = \"<span class=\'rred\'>A netbios name usually doesn\'t contain a space,\\n\\r are yo" +
                "u sure this is correct?</span>\";\r\n         }\r\n\t} \r\n\r\n\tif($(\".workgroupadd\", fo");
        // Continues submitAction, where each check overwrites message. It starts from
        // confirmMessage: a string is used directly, an object through its confirm property, and
        // only for a ScanningTarget value of 3 when that select exists. functions.confirmCheck
        // then replaces it. The netbios, workgroup and computer-name checks may overwrite it
        // again, with the space test winning over the dot test, so 'my pc.lan' gets the space
        // message. Any non-empty workgroup or computer-name field sets validNetbios. That flag
        // turns a non-empty message into an inline error instead of a question.
        writer.Write("rm).val() != undefined && $(\".workgroupadd\", form).val() != \"\"){        " +
                "                                                     \r\n\t\tvar val = $(\".workgroupad" +
                "d\", form).val() || \"\";\r\n\t\tvar t = val[0] != \".\";\r\n        validNetbios = true;\r\n    " +
                "    if (val.indexOf(\".\") != -1) message = \"<span class=\'rred\'>It is not possible for a" +
                " workgroup name to contain a \'.\'</span> \";\r\n        if(val.indexOf(\" \") != -1 ) messa" +
                "ge = \"<span class=\'rred\'>It is not possible for a workgroup name to contain a space</s" +
                "pan>\";\r\n\t} \r\n\r\n\tif($(\".targetadd\", form).val() != undefined && $(\".targetadd\", fo" +
                "rm).val() != \"\"){                                                             \r\n\t\tvar" +
                " val = $(\".targetadd\", form).val() || \"\";\r\n\t\tvar t = val[0] != \".\";\r\n        valid" +
                "Netbios = true;\r\n        if (val.indexOf(\".\") != -1) message = \"<span class=\'rred\'>It" +
                " is not possible for a computer name to contain a \'.\'</span> \";\r\n        if(val.ind" +
                "exOf(\" \") != -1 ) message = \"<span class=\'rred\'>It is not possible for a computer na" +
                "me to contain a space</span>\";\r\n\t} \r\n\r\n\r\n\r\n    if($(\"[name=\'package\']\",form).val" +
                "() != undefined){\r\n\t\tvar val = $(\"[name=\'package\']\",form).val();\r\n\t\t$.post(\'");
        // Prefix for the DeploymentActions call. The call asks the server about the selected
        // package id before anything is saved.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Any reply other than the exact text 'False' replaces message with a shutdown warning.
        // The confirm is shown in both cases. When message is still empty, CustomConfirmdialog
        // skips the dialog and calls back with true, so the form is saved straight away.
        writer.Write("deployment/DeploymentActions.aspx?action=IsShutDownPackage&packageID=\'+val" +
                " , function (isShutDownPackage){\r\n\t\t\tif(isShutDownPackage != \"False\") {\r\n\t\t\t\tmess" +
                "age = \"<img src=\'");
        // Prefix for the 32px warning icon placed inside the shutdown confirmation text.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // A share user name containing 'admin' asks before saving. saveDialog writes each
        // data-encode='1' field, after htmlEncode, into the field whose id has 'Encoded' added,
        // and serializes everything else. With a file input it uploads through ajaxSubmit in an
        // iframe, clearing the raw encoded fields for that request and restoring them when
        // fonSuccess returns false. Otherwise, the submitted flag blocks a second post until the
        // reply arrives. The post body is the serialized form, an extraParam1=JSON(extraParam2)
        // pair, and chksm. When fonSuccess returns false, the dialog stays open and its buttons
        // are enabled again.
        writer.Write("images/Warning32.png\' width=\'32\' height=\'32\'/><p style=\'display:inline-bl" +
                "ock;margin: 10px;\'>This package will shut down/reboot all assets it is executed on.</" +
                "br>Are you sure you want to proceed?</p>\";\r\n\t\t\t}\r\n\t\t\tCustomConfirmdialog(message," +
                " function (data) {\r\n\t\t\t\t if (data) {\r\n\t\t\t\t\tsaveDialog(src, fonSuccess, extraPara" +
                "m1, extraParam2);\r\n\t\t\t\t }else return false;\r\n\t\t\t});\r\n\t\t});\r\n\t}else if($(\"#txts" +
                "hareusername\",form).val() != undefined){\r\n        var username = $(\"#txtshareusername\"" +
                ",form).val();\r\n        if(username.indexOf(\"admin\") > -1){\r\n            message = " +
                "\"This seems to be an admin account. Using an administrator account is a severe secur" +
                "ity risk! <br/>Are you sure you want to use these credentials?\";\r\n\t\t    CustomConfir" +
                "mdialog(message, function (data) {\r\n\t\t\t    if (data) {\r\n\t\t\t    saveDialog(src, fonSuccess," +
                " extraParam1, extraParam2);\r\n\t\t\t    }else return false;\r\n\t\t    });\r\n        }else{\r" +
                "\n            saveDialog(src, fonSuccess, extraParam1, extraParam2);\r\n        }\r\n    }else" +
                " {\r\n\t\tif(message != \'\' && !validNetbios){\r\n\t\t\tCustomConfirmdialog(message, function" +
                " (data) {\r\n\t\t\t\t if (data) {\r\n\t\t\t\t\tsaveDialog(src, fonSuccess, extraParam1, extraParam2" +
                ");\r\n\t\t\t\t }else return false;\r\n\t\t\t});\r\n\t\t}else if(validNetbios && message != \'\' )" +
                "{\r\n            $(\".ui-dialog-buttonpane div.verror\").remove();\r\n            $(\".ui-d" +
                "ialog-buttonpane\").prepend(\"<div class=\'verror\' style=\'float:left;\' data-cy=\'errormess" +
                "age\'></div>\");                \r\n            $(\"div.verror\").html(message);\r\n\t\t\t$(\"div." +
                "verror\").show();\r\n            return false;\r\n        }else{\r\n            saveDialog(" +
                "src, fonSuccess, extraParam1, extraParam2);\r\n        }\r\n\t}\r\n}\r\n\r\nfunction saveDialog(sr" +
                "c, fonSuccess, extraParam1, extraParam2){\r\n    var form = $(\"#DialogLoader\").find(\"f" +
                "orm\");\r\n    var fieldsToEncode = form.find(\'[data-encode=\"1\"]\');\r\n    if (fieldsToEn" +
                "code.length > 0) {\r\n        $.each(fieldsToEncode, function() {\r\n            form.fi" +
                "nd(\'#\' + $(this).attr(\'id\') + \'Encoded\').val(htmlEncode($(this).val()));\r\n        });\r\n" +
                "    }\r\n\tvar serial = form.find(\'input:not([data-encode=\"1\"]), select:not([data-encode=" +
                "\"1\"]), textarea:not([data-encode=\"1\"])\').serialize();\r\n    var isValid = form.valid();" +
                "\r\n\r\n    if (isValid) {\r\n        //Add saving overlay\r\n\t    $(\"#DialogLoader\").appen" +
                "d(\"<div class=\'loading\' style=\'width:100%; height:100%; background-color:white; opacit" +
                "y:0.7; position:absolute; top:0;left:0;\'></div>\");\r\n        $(\"#DialogLoader\").parent" +
                "().find(\'button\').addClass(\"ui-state-disabled\");\r\n        $(\"#DialogLoader\").parent(" +
                ").find(\'button\').prop(\"disabled\", true);\r\n\r\n\t    //Save Dialog\r\n\t\tif($(\'#DialogLo" +
                "ader input[type=file]\').length > 0 ) {\r\n            let encodeFields = {};\r\n          " +
                "  $.each(fieldsToEncode, function() {\r\n                encodeFields[$(this).attr(\'id" +
                "\')] = $(this).val();\r\n                $(this).val(\'\');\r\n            });\r\n\t\t\tvar dataar" +
                "ray = {};\r\n\t\t\tif(extraParam1 != undefined && extraParam2 != undefined) dataarray[extr" +
                "aParam1] =JSON.stringify(extraParam2);\r\n\t\t\tdataarray[\'chksm\'] = $(\'#DialogLoader form" +
                " #chksm\').val();\r\n\t\t\t$(\'#DialogLoader form\').ajaxSubmit({\r\n\t\t\t\turl: src,\r\n\t\t\t\ttype" +
                ": \'POST\',\r\n\t\t\t\tdata: dataarray,\r\n                dataType: \'json\',\r\n\t\t\t\tiframe: tru" +
                "e,\r\n\t\t\t\tcomplete: function (xhr) {\r\n\t\t\t\t\tvar ret = fonSuccess(xhr.responseText);" +
                "\r\n\t\t\t\t\tif (ret != false) {\r\n\t\t\t\t\t\t$(\"#DialogLoader\").dialog(\'close\');\r\n\t\t\t\t\t\t$(" +
                "\"#DialogLoader\").remove();\r\n\t\t\t\t\t} else {\r\n                        $.each(field" +
                "sToEncode, function() {\r\n                            $(this).val(encodeFields[$(this)." +
                "attr(\'id\')]);\r\n                        });\r\n\r\n\t\t\t\t\t\t//remove loading screen and t" +
                "ry again\r\n\t\t\t\t\t\t$(\"#DialogLoader .loading\").remove();\r\n                        $(" +
                "\"#DialogLoader\").parent().find(\'button\').removeClass(\"ui-state-disabled\");\r\n          " +
                "              $(\"#DialogLoader\").parent().find(\'button\').prop(\"disabled\", false);\r\n  " +
                "\t\t\t\t\t}\r\n\t\t\t\t},\r\n\t\t\t\terror: function(data ) {\r\n                    $(\"#Dialog" +
                "Loader\").parent().find(\'button\').removeClass(\"ui-state-disabled\");\r\n                  " +
                "  $(\"#DialogLoader\").parent().find(\'button\').prop(\"disabled\", false); \r\n              " +
                "      CustomAlert(data);\r\n                }\r\n\t\t\t});\r\n\t\t}\r\n\t\telse {\r\n\t\t\tif(!submi" +
                "tted){\r\n\t\t\t\tsubmitted = true;\r\n\t\t\t\t$.post(src, ((extraParam1 === undefined && ext" +
                "raParam2 === undefined) ? serial : serial + \"&\" + extraParam1 + \"=\" + encodeURIComponent(JSON.stringify(extraParam2))) + \"&chksm=\" + $(\'#DialogLoader form #chksm" +
                "\').val(), function (data) {\r\n\t\t\t\t\tvar ret = fonSuccess(data);\r\n\t\t\t\t\tif (ret != fals" +
                "e) {\r\n\t\t\t\t\t\t$(\"#DialogLoader\").dialog(\'destroy\');\r\n\t\t\t\t\t\t$(\"#DialogLoader\").remove" +
                "();\r\n                        \r\n\t\t\t\t\t} else {\r\n\t\t\t\t\t\t//remove loading screen and try " +
                "again\r\n\t\t\t\t\t\tsubmitted = false;\r\n\t\t\t\t\t\t$(\"#DialogLoader .loading\").remove();\r\n      " +
                "                  $(\"#DialogLoader\").parent().find(\'button\').removeClass(\"ui-state-dis" +
                "abled\");\r\n                        $(\"#DialogLoader\").parent().find(\'button\').prop(\"di" +
                "sabled\", false);\r\n\t\t\t\t\t}\r\n\t\t\t\t}).fail(function (xhr, status, error) {\r\n\t\t\t\t\tsubmit" +
                "ted = false;\r\n\t\t\t\t\t$(\"#DialogLoader .loading\").remove();\r\n\t\t\t\t\tCustomAlert(xhr.responseText);\r\n                    $(\"#DialogLo" +
                "ader\").parent().find(\'button\').removeClass(\"ui-state-disabled\");\r\n                    " +
                "$(\"#DialogLoader\").parent().find(\'button\').prop(\"disabled\", false);\r\n\t\t\t\t});\r\n\t\t\t}\r\n\t\t" +
                "}\r\n    }\r\n}\r\n\r\nfunction SetCaretAtEnd(elem) {\r\n        var elemLen = elem.value.length;" +
                "\r\n        // For IE Only\r\n        if (document.selection) {\r\n            // Set focus" +
                "\r\n            elem.focus();\r\n            // Use IE Ranges\r\n            var oSel = docum" +
                "ent.selection.createRange();\r\n            // Reset position to 0 & then set at end\r" +
                "\n            oSel.moveStart(\'character\', -elemLen);\r\n            oSel.moveStart(\'chara" +
                "cter\', elemLen);\r\n            oSel.moveEnd(\'character\', 0);\r\n            oSel.select()" +
                ";\r\n        }\r\n        else if (elem.selectionStart || elem.selectionStart == \'0\') {\r\n    " +
                "        // Firefox/Chrome\r\n            elem.selectionStart = elemLen;\r\n            elem.se" +
                "lectionEnd = elemLen;\r\n            elem.focus();\r\n        } // if\r\n    } // SetCaretAt" +
                "End()\r\n\r\n// this dialog is used to place over a StandardDialog, and send data back to th" +
                "at dialog once this one closes \r\nwindow.numberOfAppendDialogs = 0;\r\nfunction Standard" +
                "AppendDialog(src, title, fonSuccess, wide, extraParam, extraParam2) {\r\n    window.num" +
                "berOfAppendDialogs++;\r\n    //open loading dialogscreen\r\n    $(\"body\").append(\"<div id=" +
                "\'loadingDialogAppend\" + window.numberOfAppendDialogs + \"\' class=\'loadingDialogAppend u" +
                "i-widget-overlay\' style=\'position:fixed;text-align: center; width: 100%; height: 100%; z" +
                "-index: 1001;\'><style type=\'text/css\'>.appendDialog form {height: 650px;}</style><img " +
                "class=\'loadingGif\' style=\'position:fixed;top:50%;left:50%; z-index: 1003;\' src=\'");
        // window.numberOfAppendDialogs has just been incremented, so this overlay and the dialog
        // below get ids ending in the new depth. A dialog opened over one other append dialog gets
        // 'loadingDialogAppend2'. This prefix supplies the overlay's spinner image.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Appends the dialog container, 'DialogLoaderAppend' plus the depth, with class
        // appendDialog. The overlay's style rule holds its form at 650px until open sets it to
        // auto.
        writer.Write("images/loading.gif\' /></div>\");\r\n    if (fonSuccess == undefined) fonSuccess" +
                " = function (data) { };\r\n    $(\"body\").append(\"<div id=\'DialogLoaderAppend\" + window.nu" +
                "mberOfAppendDialogs + \"\' class=\'appendDialog\' style=\'min-width: 350px;\'><img class=\'loadingGif" +
                "\' src=\'");
        // Prefix for the placeholder spinner shown inside the append dialog until its form is
        // loaded.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Creates the dialog closed, with width set to wide when given and 'auto' otherwise. Every
        // handler below rebuilds the element id from window.numberOfAppendDialogs when its event
        // fires. Each handler therefore addresses whichever dialog matches the counter at that
        // moment.
        writer.Write("images/loading.gif\' /></div>\");\r\n\r\n    $(\"#DialogLoaderAppend\" + window.num" +
                "berOfAppendDialogs).dialog({\r\n     maxHeight: $(window).height(),\r\n        autoOpen:" +
                " false,\r\n        modal: \"true\",\r\n        width: wide == undefined ? \"auto\" : wide,\r\n   " +
                "     title: title,\r\n        resizable: false,\r\n        draggable: false,\r\n\r\n        but" +
                "tons: {\r\n            \"");
        // Key of the append dialog's OK entry, from the LS.Tr.Do result for 'OK'. The entry's own
        // text property, written further on, sets what the button actually shows.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Disables the button set while working and re-enables it at the end; the posts are
        // asynchronous, so that happens before the reply arrives. Fields are encoded and validated
        // as in saveDialog, but a dot in the .netbios value is questioned through the browser's
        // confirm. On success the reply goes into '#DialogLoader #ToAppend', which hands it to the
        // underlying StandardDialog, and the counter drops by one. A failed non-file post shows
        // the response and removes the dialog. When fonSuccess returns false, only the saving
        // overlay is removed.
        writer.Write("\": { click : function () {\r\n                $(\'#DialogLoaderAppend\' + wind" +
                "ow.numberOfAppendDialogs).next().find(\'.ui-dialog-buttonset button\').button(\'disable" +
                "\');\r\n\r\n                var form = $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs" +
                ").find(\"form\");\r\n                var fieldsToEncode = form.find(\'[data-encode=\"1\"]\');\r\n" +
                "                if (fieldsToEncode.length > 0) {\r\n                    $.each(fieldsTo" +
                "Encode, function() {\r\n                        form.find(\'#\' + $(this).attr(\'id\') + \'E" +
                "ncoded\').val(htmlEncode($(this).val()));\r\n                    });\r\n                }" +
                "\r\n                var serial = form.find(\'input:not([data-encode=\"1\"]), select:not([da" +
                "ta-encode=\"1\"]), textarea:not([data-encode=\"1\"])\').serialize();\r\n\r\n\r\n                if (form" +
                ".length == 0) form = $(\"#dialogpart form\"); //if dialog !contain form => form is in d" +
                "ialogpart\r\n\r\n                $(\".required\", form).addClass(\"nospecialsigns\"); //auto a" +
                "dd specialsign checking on required fields\r\n                //remove no specialsigns fr" +
                "om password fields\r\n                $(\"#password1\").removeClass(\"nospecialsigns\");\r\n      " +
                "          $(\"#password\").removeClass(\"nospecialsigns\");\r\n                $(\"#password2" +
                "\").removeClass(\"nospecialsigns\");\r\n                $(\"#password3\").removeClass(\"nospeci" +
                "alsigns\");\r\n                $(\"#password4\").removeClass(\"nospecialsigns\");\r\n              " +
                "  $(\"#clientSecret\").removeClass(\"nospecialsigns\");\r\n                $(\"#certificateTh" +
                "umbprint\").removeClass(\"nospecialsigns\");\r\n                $(\"#microsoftcloudservicecl" +
                "ientsecret\").removeClass(\"nospecialsigns\");\r\n                $(\"#microsoftcloudservicec" +
                "ertificatethumbprint\").removeClass(\"nospecialsigns\");\r\n                $(\"#clientSecretI" +
                "ncoming\").removeClass(\"nospecialsigns\");\r\n                $(\"#clientSecretOutgoing\").rem" +
                "oveClass(\"nospecialsigns\");\r\n\r\n                $(\'#DialogLoaderAppend\' + window.numberOfApp" +
                "endDialogs + \' form input:first-child\').trigger(\'focusout\');\r\n\r\n                //Valida" +
                "te\r\n                form.validate({\r\n                    errorPlacement: function (erro" +
                "r, element) {\r\n                        //error.appendTo(element.parent().next());\r\n     " +
                "                   //element.parent().append(\"<span class=\'rred\'>*</span>\");\r\n\r\n\r\n       " +
                "             },\r\n                    invalidHandler: function (e, validator) {\r\n         " +
                "               var errors = validator.numberOfInvalids();\r\n                        if " +
                "(errors) {\r\n                            $(\"#DialogLoaderAppend\" + window.numberOfAppen" +
                "dDialogs + \" + div.ui-dialog-buttonpane div.verror\").remove();\r\n                     " +
                "       $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs + \" + div.ui-dialog-butto" +
                "npane\").prepend(\"<div class=\'verror\' style=\'float:left;\' data-cy=\'errormessage\'></div>" +
                "\");\r\n                            var message = \"\";\r\n                       \r\n              " +
                "              $(validator.errorList).each(function (key, val) {\r\n                     " +
                "               //only add unique errors\r\n                                if (message" +
                ".indexOf(val.message) == -1) message += \"<span class=\'rred\'>* \" + val.message + \"</spa" +
                "n><br />\";\r\n                            });\r\n                            $(\"div.verror\"" +
                ").html(message);\r\n                            $(\"div.verror\").show();\r\n                   " +
                "     } else {\r\n                            $(\"div.verror\").hide();\r\n                     " +
                "   }\r\n                    }\r\n                });\r\n                var isValid = form.vali" +
                "d();\r\n                //CONFIRM CHECKS\r\n                var val = $(\".netbios\", form).at" +
                "tr(\"value\") || \"\";\r\n                var t = val[0] != \".\";\r\n                if ($(\".n" +
                "etbios\", form).hasClass(\"windowslogin\")) val = val.substr(1, val.length);\r\n            " +
                "    if (val.indexOf(\".\") != -1) {\r\n                    var v = confirm(\"A netbiosname" +
                " normally doesn\'t contains a \'.\',\\n\\r are you sure this is correct?\");\r\n               " +
                "     if (!v) isValid = false;\r\n                }\r\n\r\n                if (isValid) {\r\n\r\n" +
                "                    //Add saving overlay\r\n                    $(\"#DialogLoaderAppend" +
                "\" + window.numberOfAppendDialogs).append(\"<div class=\'loading\' style=\'width:100%; heig" +
                "ht:100%; background-color:white; opacity:0.7; position:absolute; top:0;left:0;\'></div>" +
                "\");\r\n\r\n                    //Save Dialog\r\n                    if($(\'#DialogLoaderAppen" +
                "d\' + window.numberOfAppendDialogs + \' input[type=file]\').length > 0) {\r\n                " +
                "        let encodeFields = {};\r\n                        $.each(fieldsToEncode, function" +
                "() {\r\n                            encodeFields[$(this).attr(\'id\')] = $(this).val();\r\n    " +
                "                        $(this).val(\'\');\r\n                        });\r\n\t\t\t            var" +
                " dataarray = {};\r\n\t\t\t            dataarray[\'chksm\'] = $(\'#DialogLoaderAppend\' + window.nu" +
                "mberOfAppendDialogs + \' form #chksm\').val();\r\n\t\t\t            $(\'#DialogLoaderAppend\'" +
                " + window.numberOfAppendDialogs + \' form\').ajaxSubmit({\r\n\t\t\t\t            url: src,\r\n\t\t\t" +
                "\t            type: \'POST\',\r\n\t\t\t\t            data: dataarray,\r\n                       " +
                "     dataType: \'json\',\r\n\t\t\t\t            iframe: true,\r\n\t\t\t\t            complete: f" +
                "unction (xhr) {\r\n\t\t\t\t\t            var ret = fonSuccess(xhr.responseText);\r\n\t\t\t\t\t    " +
                "        if (ret != false) {\r\n                                    $(\"#DialogLoader #" +
                "ToAppend\").val(xhr.responseText);\r\n\t\t\t\t\t\t            $(\"#DialogLoaderAppend\" + window" +
                ".numberOfAppendDialogs ).dialog(\'close\');\r\n\t\t\t\t\t\t            $(\"#DialogLoaderAppend\" +" +
                " window.numberOfAppendDialogs ).remove();\r\n                                    window.n" +
                "umberOfAppendDialogs--;\r\n\t\t\t\t\t            } else {\r\n                               " +
                "     $.each(fieldsToEncode, function() {\r\n                                        $(th" +
                "is).val(encodeFields[$(this).attr(\'id\')]);\r\n                                    });\r\n\t\t\t\t" +
                "\t\t            //remove loading screen and try again\r\n\t\t\t\t\t\t            $(\"#DialogLo" +
                "aderAppend\" + window.numberOfAppendDialogs + \" .loading\").remove();\r\n\t\t\t\t\t            }\r\n" +
                "\t\t\t\t            },\r\n\t\t\t\t            error: function(data ) { CustomAlert(data); }\r\n\t\t\t" +
                "            });\r\n\t\t            }\r\n                    else {\r\n                        $" +
                ".post(src, serial + \"&chksm=\" + $(\'#DialogLoaderAppend\' + window.numberOfAppendDialogs +" +
                " \' form #chksm\').val(), function (data) {\r\n                            var ret = fonSu" +
                "ccess(data);\r\n                            if (ret != false) {\r\n                       " +
                "         $(\"#DialogLoader #ToAppend\").val(data);\r\n                                $(\"#D" +
                "ialogLoaderAppend\" + window.numberOfAppendDialogs).dialog(\'destroy\');\r\n                " +
                "                $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs).remove();\r\n      " +
                "                          window.numberOfAppendDialogs--;\r\n                            } " +
                "else {\r\n                                //remove loading screen and try again\r\n              " +
                "                  $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs + \" .loading" +
                "\").remove();\r\n                            }\r\n                        }).fail(function (x" +
                "hr, status, error) {\r\n                            CustomAlert(xhr.responseText);\r\n       " +
                "                     $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs).dialog(\"de" +
                "stroy\");\r\n                            $(\"#DialogLoaderAppend\" + window.numberOfAppendDi" +
                "alogs).remove();\r\n                            $(\"body\").css(\"overflow\", \"auto\");\r\n       " +
                "                     window.numberOfAppendDialogs--;\r\n                        });\r\n        " +
                "            }\r\n                }\r\n                $(\'#DialogLoaderAppend\' + window.numb" +
                "erOfAppendDialogs).next().find(\'.ui-dialog-buttonset button\').button(\'enable\');\r\n        " +
                "        return false;\r\n            }, \'class\': \'dialogOK\',\r\n               \'text\' : (extra" +
                "Param2 === undefined) ? \'");
        // Button text used when extraParam2 is undefined: the LS.Tr.Do result for 'OK'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Otherwise extraParam2 is split at case changes, so 'AddUser' shows as 'Add User'. The
        // literal then opens the key of the Cancel entry.
        writer.Write("\' : extraParam2.replace(/([a-z])([A-Z])/g, \'$1 $2\') },\r\n            \'");
        // Key of the Cancel entry, the LS.Tr.Do result for 'Cancel'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Cancel", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Cancel destroys the dialog, removes the container for the current depth, and lowers
        // window.numberOfAppendDialogs by one, so the next append dialog reuses that id.
        writer.Write("\': { click : function () {\r\n                $(this).dialog(\"destroy\");\r\n    " +
                "            $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs).remove();\r\n         " +
                "      // $(\"body\").css(\"overflow\", \"auto\");\r\n                window.numberOfAppendDia" +
                "logs--;\r\n            }, \'class\': \'dialogCancel\',\r\n               \'text\' : \'");
        // Visible text of the Cancel button, the same LS.Tr.Do result as its key.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Cancel", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Close also removes the container and lowers the counter. The form is fetched with
        // .load(src, {data: extraParam}); given an object, jQuery sends a POST. Enter clicks
        // .dialogOK while its class lacks 'disabled'. #chksm is rebuilt as in StandardDialog,
        // except that radio inputs are not excluded. The autosuggest setup then makes base and
        // suggestbase one shared object and alerts if ajlist already exists. ajlist replaces each
        // option whose type differs from its default, so {delay: '500'} becomes 900 but {delay:
        // 500} stays. It sets keypress, keyup and keydown on the field and turns browser
        // autocomplete off.
        writer.Write("\' }   \r\n        },\r\n        close: function (event, ui) {\r\n            $(" +
                "\"#DialogLoaderAppend\" + window.numberOfAppendDialogs).remove();\r\n            window.n" +
                "umberOfAppendDialogs--;\r\n\r\n        },\r\n        open: function (event, ui) {\r\n            $" +
                "(\'#DialogLoaderAppend\' + window.numberOfAppendDialogs + \' form\').css(\'height\', \'auto\');\r\n " +
                "       }\r\n\r\n    });\r\n\r\n\r\n    $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs)." +
                "load(src, {data: extraParam}, function () {\r\n\r\n\r\n\r\n        //reset position dialog" +
                "\r\n        $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs).dialog(\"widget\").pos" +
                "ition({\r\n            my: \'center\',\r\n            at: \'center\',\r\n            of: $(window)" +
                "\r\n        });\r\n        //disable ENTER SUBMIT and trigger \'Ok\' onclick\r\n        $(\'#Di" +
                "alogLoaderAppend\' + window.numberOfAppendDialogs + \' input\').keypress(function (e) {\r\n" +
                "            if ( $(\'#DialogLoaderAppend\'+ window.numberOfAppendDialogs).next().find(\"." +
                "dialogOK\").attr(\'class\').indexOf(\'disabled\') == -1) {\r\n                if (e.which == 13" +
                ") {\r\n                    e.preventDefault();\r\n                    $(\'#DialogLoaderApp" +
                "end\'+ window.numberOfAppendDialogs).next().find(\".dialogOK\").click();\r\n                }\r" +
                "\n            }\r\n        });\r\n\r\n        $(\"#DialogLoaderAppend\" + window.numberOfAppend" +
                "Dialogs + \" form\").append(\'<input style=\"display: none;\" id=\"chksm\" type=\"text\" value=\"" +
                "101010\"/>\');\r\n        $(document).off(\'focusout\', \'#DialogLoaderAppend\' + window.numb" +
                "erOfAppendDialogs + \' form input\');\r\n        $(document).on(\'focusout\', \'#DialogLoade" +
                "rAppend\' + window.numberOfAppendDialogs + \' form input\', function() {\r\n            var" +
                " chksm = \'\';\r\n            $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs + \" fo" +
                "rm input:not(#chksm):not([type=\'checkbox\'])\").each(function() {\r\n                if(!$" +
                "(this).parent().hasClass(\'aspNetHidden\')  && $(this).attr(\'type\') != \'hidden\' && $(th" +
                "is).attr(\'id\') != \'hiddendata\'){\r\n                    var addtochksm = true;\r\n           " +
                "         switch($(\'#DialogLoaderAppend\' + window.numberOfAppendDialogs + \' form\').attr(\'id\'" +
                ")) {\r\n                        case \'frmAddRule\':\r\n                        case \'editrulefrm" +
                "\':\r\n                            if($(this).attr(\'id\') != \'name\' && $(this).attr(\'id\')" +
                " != \'conditiontext1\') addtochksm = false;\r\n                            break;\r\n       " +
                "                 case \'addagentfrm\':\r\n                        case \'addclientfrm\':\r\n     " +
                "                       if($(this).attr(\'id\') != \'name\' && $(this).attr(\'id\') != \'emai" +
                "l\') addtochksm = false;\r\n                            break;\r\n                    }\r\n     " +
                "               if(addtochksm) {\r\n                        chksm += $(this).val();\r\n   " +
                "                 }\r\n                }\r\n            });\r\n            var chksm2 = \'\';\r" +
                "\n\t        for(var j = 0; j < chksm.length; j++) {\r\n                var tempj = j;\r\n " +
                "               if(j > 14) j = chksm.length;\r\n\t\t        chksm2 += chksm.charCodeAt(temp" +
                "j);\r\n\t        }\r\n            $(\'#DialogLoaderAppend\' + window.numberOfAppendDialogs +" +
                " \' form #chksm\').val(((chksm2 / 15) + \"\").replace(\'.\', \'\').replace(\',\', \'\').substring(" +
                "0, 10));\r\n        });  \r\n\r\n        $(\"#DialogLoaderAppend\"+ window.numberOfAppendDial" +
                "ogs).dialog(\"open\");\r\n        //close loading dialogscreen\r\n        $(\"#loadingDialo" +
                "gAppend\"+ window.numberOfAppendDialogs).remove();\r\n\r\n\r\n        //if not snmp password" +
                "\r\n\r\n        var first = $(\"#DialogLoaderAppend\" + window.numberOfAppendDialogs + \" for" +
                "m input[type=\'text\']\").first();\r\n        first.focus(); //focus on first TEXTBOX\r\n    " +
                "  \r\n\r\n        //var table = $.fn.dataTable.fnTables(true);\r\n        //for (var i = 0;" +
                " i < table.length; i++) {\r\n        //    $(table[i]).dataTable().fnAdjustColumnSizing(" +
                ");\r\n        //}\r\n\r\n \r\n\r\n    });\r\n}\r\n\r\n\r\n if (typeof (suggestbase) == \"undefined\")\r\n" +
                "     base = suggestbase = {};\r\n if (typeof (base.ajlist) == \"undefined\")\r\n     base.ajli" +
                "st = {};\r\n else\r\n     CustomAlert(\"ajlist is already set!\",\"Javascript error!\", \"error" +
                "\");\r\n // The main function\r\n base.ajlist = function (id, param) {\r\n     // no DOM - gi" +
                "ve up!\r\n\r\n     if (!document.getElementById)\r\n         return 0;\r\n     // get field via" +
                " DOM\r\n     this.fld = base.DOM.gE(id);\r\n     if (!this.fld)\r\n         return 0;\r\n     /" +
                "/ init variables\r\n     this.sInp = \"\";\r\n     this.nInpC = 0;\r\n     this.aSug = [];\r\n     t" +
                "his.iHigh = 0;\r\n     // parameters object\r\n     this.oP = param ? param : {};\r\n\r\n     //" +
                " defaults\t\r\n     var k, def =\r\n\t\t{\r\n\t\t    minchars: 1,\r\n\t\t    meth: \"get\",\r\n\t\t    varna" +
                "me: \"input\",\r\n\t\t    className: \"ajlist\",\r\n\t\t    timeout: 10000,\r\n\t\t    delay: 900,\r\n" +
                "\t\t    offsety: 0,\r\n\t\t    shownoresults: false,\r\n\t\t    noresults: \"No results!\",\r\n\t\t   " +
                " maxheight: 250,\r\n\t\t    cache: false,\r\n\t\t    maxentries: 25\r\n\t\t};\r\n     // Now take use" +
                "r override\r\n     for (k in def) {\r\n         if (typeof (this.oP[k]) != typeof (def[k])" +
                ")\r\n             this.oP[k] = def[k];\r\n     }\r\n     // set keyup handler for field\r\n     /" +
                "/ and prevent autocomplete from client\r\n     var p = this;\r\n     // NOTE: not using " +
                "addEventListener because UpArrow fired twice in Safari\r\n     //base.DOM.addEvent( th" +
                "is.fld, \'keyup\', function(ev){ return pointer.onKeyPress(ev); } );\r\n     this.fld.onk" +
                "eypress = function (ev) { return p.onKeyPress(ev); };\r\n     this.fld.onkeyup = functi" +
                "on (ev) { return p.onKeyUp(ev); };\r\n     this.fld.onkeydown = function (ev) { return p" +
                ".onKeyDown(ev); };\r\n     // Disable browser autocomplete option\r\n     this.fld.setAtt" +
                "ribute(\"autocomplete\", \"off\");\r\n };\r\n\r\n base.ajlist.prototype.onKeyPress = function (e" +
                "v) {\r\n     var key = (window.event) ? window.event.keyCode : ev.keyCode;\r\n     // set r" +
                "esponses to keydown events in the field\r\n     // this allows the user to use the arr" +
                "ow keys to scroll through the results\r\n     // ESCAPE clears the list\r\n     // TAB set" +
                "s the current highlighted value\r\n     var RETURN = 13;\r\n     var TAB = 9;\r\n     var ESC" +
                " = 27;\r\n     var ARRUP = 38;\r\n     var ARRDN = 40;\r\n\r\n     var bubble = 1;\r\n     switc" +
                "h (key) {\r\n         case RETURN:\r\n             this.setHighlightedValue();\r\n          " +
                "   bubble = 1;\r\n             break;\r\n\r\n         case ESC:\r\n             this.clearSugges" +
                "tions();\r\n             break;\r\n     }\r\n     return bubble;\r\n };\r\n\r\n base.ajlist.prototyp" +
                "e.onKeyDown = function (ev) {\r\n     var key = (window.event) ? window.event.keyCode : e" +
                "v.keyCode;\r\n     // set responses to keydown events in the field\r\n     // this allow" +
                "s the user to use the arrow keys to scroll through the results\r\n     // ESCAPE clears" +
                " the list\r\n     // TAB sets the current highlighted value\r\n     var ARRUP = 38;\r\n     va" +
                "r ARRDN = 40;\r\n     var bubble = 1;\r\n\r\n     switch (key) {\r\n         case ARRUP:\r\n       " +
                "      this.changeHighlight(key);\r\n             bubble = 0;\r\n             break;\r\n      " +
                "   case ARRDN:\r\n             this.changeHighlight(key);\r\n             bubble = 0;\r\n    " +
                "         break;\r\n     }\r\n     return bubble;\r\n };\r\n\r\n base.ajlist.prototype.onKeyUp = fu" +
                "nction (ev) {\r\n     var key = (window.event) ? window.event.keyCode : ev.keyCode;\r\n    " +
                " // set responses to keydown events in the field\r\n     // this allows the user to use" +
                " the arrow keys to scroll through the results\r\n     // ESCAPE clears the list\r\n     //" +
                " TAB sets the current highlighted value\r\n     var ARRUP = 38;\r\n     var ARRDN = 40;\r\n " +
                "    var bubble = 1;\r\n\r\n     switch (key) {\r\n         /*case ARRUP:\r\n         this.cha" +
                "ngeHighlight(key);\r\n         bubble = 0;\r\n         break;\r\n         case ARRDN:\r\n   " +
                "      this.changeHighlight(key);\r\n         bubble = 0;\r\n         break;*/ \r\n         def" +
                "ault:\r\n             this.getSuggestions(this.fld.value);\r\n     }\r\n     \r\n     return bu" +
                "bble;\r\n };\r\n\r\n base.ajlist.prototype.getSuggestions = function (val) {\r\n     // if inp" +
                "ut stays the same, do nothing\r\n     if (val == this.sInp)\r\n         return 0;\r\n     i" +
                "f (val == \"\")\r\n     // kill list\r\n         base.DOM.remE(this.idAs);\r\n     this.sInp =" +
                " val;\r\n     // input length is less than the min required to trigger a request\r\n     //" +
                " do nothing\r\n     if (val.length < this.oP.minchars) {\r\n         this.aSug = [];\r\n  " +
                "       this.nInpC = val.length;\r\n         return 0;\r\n     }\r\n     var ol = this.nInpC" +
                "; // old length\r\n     this.nInpC = val.length ? val.length : 0;\r\n     // if caching en" +
                "abled, and user is typing (ie. length of input is increasing)\r\n     // filter results" +
                " out of aSuggestions from last request\r\n     var l = this.aSug.length;\r\n     if (this" +
                ".nInpC > ol && l && l < this.oP.maxentries && this.oP.cache) {\r\n         var arr = [];" +
                "\r\n         for (var i = 0; i < l; i++) {\r\n             if (this.aSug[i].value.substr(0, " +
                "val.length).toLowerCase() == val.toLowerCase())\r\n                 arr.push(this.aSug[i" +
                "]);\r\n         }\r\n         this.aSug = arr;\r\n\r\n         this.createList(this.aSug);\r\n     " +
                "    return false;\r\n     }\r\n     else\r\n     // do new request\r\n     {\r\n         var po" +
                "inter = this;\r\n         var input = this.sInp;\r\n         clearTimeout(this.ajID);\r\n     " +
                "    this.ajID = setTimeout(function () { pointer.doAjaxRequest(input) }, this.oP.dela" +
                "y);\r\n     }\r\n     return false;\r\n };\r\n\r\n base.ajlist.prototype.doAjaxRequest = function " +
                "(input) {\r\n     // check that saved input is still the value of the field\r\n     if (inpu" +
                "t != this.fld.value)\r\n         return false;\r\n\r\n     var pointer = this;\r\n\r\n     //this" +
                ".fld.className = this.hoverClass;\r\n     // create ajax request\r\n     if (typeof (this" +
                ".oP.script) == \"function\")\r\n         var url = this.oP.script(encodeURIComponent(this." +
                "sInp));\r\n     else\r\n         var url = this.oP.script + this.oP.varname + \"=\" + encode" +
                "URIComponent(this.sInp);\r\n\r\n     if (!url)\r\n         return false;\r\n\r\n     var meth =" +
                " this.oP.meth;\r\n     var input = this.sInp;\r\n\r\n     var onSuccessFunc =\r\n\t\tfunction (r" +
                "eq) {\r\n\t\t    pointer.ResetLoading();\r\n\t\t    pointer.setSuggestions(req, input);\r\n\t\t};" +
                "\r\n     var onErrorFunc =\r\n\t\tfunction (status) {\r\n\t\t    pointer.ResetLoading();\r\n\t\t  " +
                "  //CustomAlert(\"AJAX error: \"+status);\r\n\t\t};\r\n\r\n     // Set loading class\r\n     //this" +
                ".oP.oldClass = this.fld.className;\r\n     //this.fld.className  = this.oP.loadingClass;" +
                "\r\n\r\n     var myAjax = new base.Ajax();\r\n     myAjax.makeRequest(\"");
        // Return picks the highlighted item, Escape clears the list, the arrow keys move the
        // highlight and return 0, and every keyup calls getSuggestions. getSuggestions ignores
        // unchanged input and input shorter than minchars. While the input is growing, cache is on
        // and the last list has fewer than maxentries items, it filters that list by prefix
        // instead of requesting. Otherwise it debounces a request by oP.delay ms. doAjaxRequest
        // drops the request if the field changed meanwhile. The URL built from oP.script only
        // decides whether to continue; the request goes to this prefix plus autosuggest.aspx.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // The request carries the URI-encoded input and uses the method in oP.meth. ParseResponse
        // parses the reply text as XML and reads each <r> record's t, i, s, l and e children,
        // taking each child's first text node. l becomes the shown value, e the info line, and i
        // the image. setSuggestions drops replies whose input no longer matches the field,
        // rebuilds aSug, and names the list 'as_' plus the field id. createList wraps the typed
        // text in <em>, so 'serv' against 'Server01' renders '<em>Serv</em>er01'. An empty info
        // becomes ' ' to keep rows equally tall, and '.' suppresses the small line.
        writer.Write("autosuggest.aspx?q=\" + encodeURIComponent(input), meth, onSuccessFunc, onErr" +
                "orFunc);\r\n };\r\n\r\n base.ajlist.prototype.ResetLoading = function () {\r\n     // Restore o" +
                "ld class name\r\n     //this.fld.className = this.oP.oldClass;\r\n }\r\n\r\n base.ajlist.prototy" +
                "pe.ParseResponse = function (req) {\r\n     // Perform AJAX response action\r\n     var xml" +
                " = req.responseXML;\r\n     xml = req.responseText;\r\n     // traverse xml\r\n     // XML dom" +
                " is required to parse the response\r\n\r\n    try // Firefox, Mozilla, Opera, etc.\r\n\t{\r\n     " +
                "   parser = new DOMParser();\r\n        xmlDoc = parser.parseFromString(xml, \"text/xml" +
                "\");\r\n    }\r\n    catch (e) {\r\n        //CustomAlert(\"AJAX error\" + e);\r\n        return" +
                " null;\r\n    }\r\n\r\n     xml = xmlDoc;\r\n     // Get records with <r>\r\n     var list = xm" +
                "l.getElementsByTagName(\'r\');\r\n     // Populate the list\r\n     for (i = 0; i < list.len" +
                "gth; i++) {\r\n         var image, name, desc;\r\n         image = name = desc = \"\";\r\n\r\n     " +
                "    sdom = list[i].getElementsByTagName(\"t\");\r\n         if (sdom[0].childNodes.length" +
                " > 0) {\r\n             t = sdom[0].childNodes[0].nodeValue;\r\n         }\r\n\r\n\r\n         sdom =" +
                " list[i].getElementsByTagName(\"i\");\r\n         if (sdom[0].childNodes.length > 0) {\r\n     " +
                "        image = sdom[0].childNodes[0].nodeValue;\r\n         }\r\n\r\n         sdom = list[i" +
                "].getElementsByTagName(\"s\");\r\n         if (sdom[0].childNodes.length > 0) {\r\n          " +
                "   s = sdom[0].childNodes[0].nodeValue;\r\n         }\r\n         sdom = list[i].getElement" +
                "sByTagName(\"l\");\r\n         if (sdom[0].childNodes.length > 0) {\r\n             name = sd" +
                "om[0].childNodes[0].nodeValue;\r\n         }\r\n\r\n         sdom = list[i].getElementsByTag" +
                "Name(\"e\");\r\n         if (sdom[0].childNodes.length > 0) {\r\n             desc = sdom[0]" +
                ".childNodes[0].nodeValue;\r\n         }\r\n         // Add this details to the map to show" +
                " and pass it back to caller\r\n         this.aSug.push(\r\n\t\t\t{\r\n\t\t\t    \'id\': i,\r\n\t\t\t    \'v" +
                "alue\': name,\r\n\t\t\t    \'info\': desc,\r\n\t\t\t    \'image\': image, // Follwing are just for pa" +
                "ssing params back\r\n\t\t\t    \'t\': t,\r\n\t\t\t    \'i\': image,\r\n\t\t\t    \'s\': s,\r\n\t\t\t    \'l\': name" +
                ",\r\n\t\t\t    \'e\': desc\r\n\t\t\t}\r\n\t\t);\r\n     }\r\n }\r\n\r\n base.ajlist.prototype.setSugges" +
                "tions = function (req, input) {\r\n     // if field input no longer matches what was pas" +
                "sed to the request\r\n     // don not show the suggestions\r\n     if (input != this.fld.v" +
                "alue)\r\n         return false;\r\n     // Clear existing list\r\n     this.aSug = [];\r\n    " +
                " this.ParseResponse(req);\r\n     this.idAs = \"as_\" + this.fld.id;\r\n     this.createList" +
                "(this.aSug);\r\n };\r\n\r\n base.ajlist.prototype.createList = function (arr) {\r\n     var po" +
                "inter = this;\r\n     // get rid of old list\r\n     // and clear the list removal timeout\r" +
                "\n     base.DOM.remE(this.idAs);\r\n     this.killTimeout();\r\n     // if no results, and s" +
                "hownoresults is false, do nothing\r\n     if (arr.length == 0 && !this.oP.shownoresults" +
                ")\r\n         return false;\r\n     // create holding div\r\n     var div = base.DOM.cE(\"div\"" +
                ", { id: this.idAs, className: this.oP.className });\r\n     // create and populate ul\r\n  " +
                "   var ul = base.DOM.cE(\"ul\", { id: \"as_ul\" });\r\n     // loop throught arr of suggesti" +
                "ons\r\n     // creating an LI element for each suggestion\r\n     var sInp = htmlEncode(this.sInp);\r\n     for (var i = 0; i < arr" +
                ".length; i++) {\r\n         // format output with the input enclosed in a EM element\r\n    " +
                "     // (as HTML, not DOM)\r\n         var val = htmlEncode(arr[i].value);" +
                "\r\n         var st = val.toLowerCase().indexOf(sInp" +
                ".toLowerCase());\r\n      \r\n         var output = val.substring(0, st) + \"<em>\" + val.su" +
                "bstring(st, st + sInp.length) + \"</em>\" + val.substring(st + sInp.length);\r\n" +
                "         var span = base.DOM.cE(\"span\", {}, output, true);\r\n         if (arr[i].info =" +
                "= \"\") {\r\n             arr[i].info = \" \"; //Don\'t eliminate empty row to make the\r\n   " +
                "          // row height same\r\n         }\r\n         if (arr[i].info != \"\") {\r\n          " +
                "   var br = base.DOM.cE(\"br\", {});\r\n             span.appendChild(br);\r\n             if" +
                " (arr[i].info != \".\") {\r\n                 var small = base.DOM.cE(\"small\", {}, arr[i].i" +
                "nfo);\r\n                 span.appendChild(small);\r\n             }\r\n         }\r\n\r\n        " +
                " var a = base.DOM.cE(\'a\', { href: \'");
        // Prefix for goto.aspx, the page each suggestion links to, carrying the record's s, t and
        // l values as query parameters.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Missing s, t or l values become empty parameters. Each anchor's content is replaced by a
        // table holding the icon and the highlighted text. a.name is i + 1, so highlight positions
        // start at 1 and 0 means none. A click picks the item and submits the page's first form.
        // The list sits under the field and is removed after oP.timeout ms, 10000 by default;
        // leaving the list restarts a 2000 ms timer. changeHighlight clamps to the list, so with 3
        // items and item 3 highlighted, ArrowDown stays on 3. Fader steps every 50 ms until the
        // elapsed time equals the duration, so 250 ms takes five steps.
        writer.Write("goto.aspx?s=\' + (arr[i].s === undefined ? \'\' : arr[i].s) + \'&t=\' + (arr[i].t " +
                "=== undefined ? \'\' : arr[i].t) + \'&l=\' + (arr[i].l === undefined ? \'\' : arr[i].l" +
                ") });\r\n         var iDiv = base.DOM.cE(\"div\", { className: \"image\" });\r\n         iDiv" +
                ".style.backgroundImage = \"url(\'\" + this.oP.imageBase + arr[i].image + \"\')\";\r\n         /" +
                "/CustomAlert(\"url(\'\" + this.oP.imageBase + arr[i].image + \"\')\");\r\n         var rDiv =" +
                " base.DOM.cE(\"div\", { className: \"right\" });\r\n         rDiv.appendChild(span);\r\n    " +
                "     a.appendChild(iDiv);\r\n         a.appendChild(rDiv);\r\n         var hc = \'\';\r\n     " +
                "    hc += \'<table width=\"100%\"><tr><td valign=\"top\" width=\"16\">\';\r\n         hc += \'<" +
                "img src=\"\' + this.oP.imageBase + arr[i].image + \'\" width=\"12\" height=\"12\" align=\"ab" +
                "sbottom\" style=\"margin-top: 2px;\"/>\';\r\n         hc += \'</td><td><div>\' + span.innerHTM" +
                "L + \'</div></td></tr></table>\';\r\n         //alert(hc);\r\n         a.innerHTML = hc;\r\n" +
                "         // Set link params\r\n         a.name = i + 1;\r\n         a.onclick = function (" +
                ") {\r\n             pointer.setHighlightedValue();\r\n             document.forms[0].submit(" +
                ");\r\n             return false;\r\n\r\n         };\r\n         a.onmouseover = function () { " +
                "pointer.setHighlight(this.name); };\r\n         // Create list ele\r\n         var li = ba" +
                "se.DOM.cE(\"li\", {});\r\n         if (i == arr.length - 1)\r\n             li.style.border =" +
                " \"0px\";\r\n         //span.style.backgroundImage= \"url(\'\" + this.oP.imageBase + arr[i].ima" +
                "ge + \"\')\";\r\n         li.appendChild(a);\r\n         ul.appendChild(li);\r\n     }\r\n\r\n     // n" +
                "o results\r\n     if (arr.length == 0 && this.oP.shownoresults) {\r\n         var li = bas" +
                "e.DOM.cE(\"li\", { className: \"as_warning\" }, this.oP.noresults);\r\n         ul.appendChil" +
                "d(li);\r\n     }\r\n\r\n     div.appendChild(ul);\r\n     // get position of target textfield\r\n    " +
                " // position holding div below it\r\n     // set width of holding div to width of field" +
                "\r\n     var pos = base.DOM.getPos(this.fld);\r\n     div.style.left = pos.x + \"px\";\r\n     di" +
                "v.style.top = (pos.y + this.fld.offsetHeight + this.oP.offsety) + \"px\";\r\n     div.style" +
                ".width = this.fld.offsetWidth + \"px\";\r\n     // set mouseover functions for div\r\n     // w" +
                "hen mouse pointer leaves div, set a timeout to remove the list after an interval\r\n     //" +
                " when mouse enters div, kill the timeout so the list won\'t be removed\r\n     div.onmouse" +
                "over = function () { pointer.killTimeout() };\r\n     div.onmouseout = function () { po" +
                "inter.resetTimeout() };\r\n     // add DIV to document\r\n     //alert(div.innerHTML);\r\n    " +
                " //CustomAlert(\"left: \" + pos.x);\r\n     document.getElementsByTagName(\"body\")[0].appendC" +
                "hild(div);\r\n     // currently no item is highlighted\r\n     this.iHigh = 0;\r\n     // re" +
                "move list after an interval\r\n     var pointer = this;\r\n     this.toID = setTimeout(f" +
                "unction () { pointer.clearSuggestions() }, this.oP.timeout);\r\n };\r\n\r\n base.ajlist.prot" +
                "otype.changeHighlight = function (key) {\r\n     var list = base.DOM.gE(\"as_ul\");\r\n     " +
                "if (!list)\r\n         return false;\r\n\r\n     var n;\r\n\r\n     if (key == 40)\r\n         n =" +
                " this.iHigh + 1;\r\n     else if (key == 38)\r\n         n = this.iHigh - 1;\r\n     if (n > l" +
                "ist.childNodes.length)\r\n         n = list.childNodes.length;\r\n     if (n < 1)\r\n       " +
                "  n = 1;\r\n\r\n     this.setHighlight(n);\r\n };\r\n\r\n base.ajlist.prototype.setHighlight = fu" +
                "nction (n) {\r\n     var list = base.DOM.gE(\"as_ul\");\r\n     if (!list)\r\n         return f" +
                "alse;\r\n\r\n     if (this.iHigh > 0)\r\n         this.clearHighlight();\r\n\r\n     this.iHigh =" +
                " Number(n);\r\n     list.childNodes[this.iHigh - 1].className = \"as_highlight\";\r\n     this" +
                ".killTimeout();\r\n };\r\n\r\n base.ajlist.prototype.clearHighlight = function () {\r\n     v" +
                "ar list = base.DOM.gE(\"as_ul\");\r\n     if (!list)\r\n         return false;\r\n\r\n     if (" +
                "this.iHigh > 0) {\r\n         list.childNodes[this.iHigh - 1].className = \"\";\r\n         t" +
                "his.iHigh = 0;\r\n     }\r\n };\r\n\r\n base.ajlist.prototype.setHighlightedValue = function " +
                "() {\r\n     if (this.iHigh > 0) {\r\n         this.sInp = this.fld.value = this.aSug[this.iHigh" +
                " - 1].value;\r\n\r\n         // move cursor to end of input (safari)\r\n         this.fld." +
                "focus();\r\n         if (this.fld.selectionStart)\r\n             this.fld.setSelectionRange" +
                "(this.sInp.length, this.sInp.length);\r\n     }\r\n     // pass selected object to callba" +
                "ck function, if exists\r\n     if (typeof (this.oP.callback) == \"function\") {\r\n         " +
                "if (this.iHigh > 0) {\r\n             this.oP.callback(this.aSug[this.iHigh - 1]" +
                ");\r\n         }\r\n         else {\r\n             this.oP.callback(null);\r\n         }\r\n    " +
                " }\r\n     if (this.iHigh)\r\n         this.clearSuggestions();\r\n };\r\n\r\n base.ajlist.proto" +
                "type.killTimeout = function () {\r\n     clearTimeout(this.toID);\r\n };\r\n\r\n base.ajlist." +
                "prototype.resetTimeout = function () {\r\n     clearTimeout(this.toID);\r\n     var pointer" +
                " = this;\r\n     this.toID = setTimeout(function () { pointer.clearSuggestions() }, 2000" +
                ");\r\n };\r\n base.ajlist.prototype.clearSuggestions = function () {\r\n\r\n     this.killTime" +
                "out();\r\n     this.iHigh = -1;\r\n     var ele = base.DOM.gE(this.idAs);\r\n     var pointe" +
                "r = this;\r\n     if (ele) {\r\n         var fade = new base.Fader(ele, 1, 0, 250, functio" +
                "n () { base.DOM.remE(pointer.idAs) });\r\n     }\r\n };\r\n\r\n // AJAX PROTOTYPE _________________" +
                "____________________________\r\n\r\n if (typeof (base.Ajax) == \"undefined\")\r\n     base.Aj" +
                "ax = {}; base.Ajax = function () {\r\n         this.req = {};\r\n         this.isIE = fal" +
                "se;\r\n     }; base.Ajax.prototype.makeRequest = function (url, meth, onComp, onErr) {\r\n" +
                "\r\n         if (meth != \"POST\")\r\n             meth = \"GET\";\r\n\r\n         this.onComplete" +
                " = onComp;\r\n         this.onError = onErr;\r\n\r\n         var pointer = this;\r\n         //" +
                "alert(url);\r\n\r\n         // branch for native XMLHttpRequest object\r\n         if (window" +
                ".XMLHttpRequest) {\r\n             this.req = new XMLHttpRequest();\r\n             this.req." +
                "onreadystatechange = function () { pointer.processReqChange() };\r\n             this.re" +
                "q.open(\"GET\", url, true); //\r\n             this.req.send(null);\r\n             // branch f" +
                "or IE/Windows ActiveX version\r\n         }\r\n         else if (window.ActiveXObject) {\r\n " +
                "            this.req = new ActiveXObject(\"Microsoft.XMLHTTP\");\r\n             if (this.r" +
                "eq) {\r\n                 this.req.onreadystatechange = function () { pointer.processReqCha" +
                "nge() };\r\n                 this.req.open(meth, url, true);\r\n                 this.re" +
                "q.send();\r\n             }\r\n         }\r\n     };\r\n\r\n base.Ajax.prototype.processReqChange " +
                "= function () {\r\n\r\n     // only if req shows \"loaded\"\r\n     if (this.req.readyState =" +
                "= 4) {\r\n         // only if \"OK\"\r\n         //CustomAlert(\"response \" + this.req.respons" +
                "eText); \r\n         if (this.req.status == 200) {\r\n             this.onComplete(this.req" +
                ");\r\n         } else {\r\n             this.onError(this.req.status);\r\n         }\r\n     }\r\n };" +
                "\r\n\r\n // DOM PROTOTYPE _____________________________________________\r\n\r\n if (typeof (base." +
                "DOM) == \"undefined\")\r\n     base.DOM = {}; /* create element */\r\n base.DOM.cE = functi" +
                "on (type, attr, cont, html) {\r\n     var ne = document.createElement(type);\r\n     if (" +
                "!ne)\r\n         return 0;\r\n\r\n     for (var a in attr)\r\n         ne[a] = attr[a];\r\n\r\n     " +
                "var t = typeof (cont);\r\n     if (t == \"string\" && !html) {\r\n         if (cont == \" \") " +
                "{\r\n             // Add blank if it is blank\r\n             ne.innerHTML = \"&nbsp;\";\r\n   " +
                "      }\r\n         else\r\n             ne.appendChild(document.createTextNode(cont));\r" +
                "\n     }\r\n     else if (t == \"string\" && html) {\r\n         ne.innerHTML = cont;\r\n     }" +
                "\r\n     else if (t == \"object\")\r\n         ne.appendChild(cont);\r\n\r\n     return ne;\r\n }; /" +
                "* get element */\r\n base.DOM.gE = function (e) {\r\n     var t = typeof (e);\r\n     if (t " +
                "== \"undefined\")\r\n         return 0;\r\n     else if (t == \"string\") {\r\n         var re " +
                "= document.getElementById(e);\r\n         if (!re)\r\n             return 0;\r\n         el" +
                "se if (typeof (re.appendChild) != \"undefined\")\r\n             return re;\r\n         else" +
                "\r\n             return 0;\r\n     }\r\n     else if (typeof (e.appendChild) != \"undefined\")" +
                "\r\n         return e;\r\n     else\r\n         return 0;\r\n }; /* remove element */\r\n base.DO" +
                "M.remE = function (ele) {\r\n     var e = this.gE(ele);\r\n\r\n     if (!e)\r\n         return 0;\r" +
                "\n     else\r\n         e.outerHTML = \"  \";\r\n     try {\r\n         if (e.parentNode.removeCh" +
                "ild(e))\r\n             return true;\r\n         else\r\n             return 0;\r\n     }\r\n   " +
                "  catch (err) {\r\n         return 0;\r\n     }\r\n }; /* get position */\r\n base.DOM.getPos =" +
                " function (e) {\r\n     var e = this.gE(e);\r\n\r\n     var obj = e;\r\n\r\n     var curleft = 0;\r" +
                "\n     if (obj.offsetParent) {\r\n         while (obj.offsetParent) {\r\n             curleft" +
                " += obj.offsetLeft;\r\n             obj = obj.offsetParent;\r\n         }\r\n     }\r\n     else" +
                " if (obj.x)\r\n         curleft += obj.x;\r\n\r\n     var obj = e;\r\n\r\n     var curtop = 0;\r\n   " +
                "  if (obj.offsetParent) {\r\n         while (obj.offsetParent) {\r\n             curtop +=" +
                " obj.offsetTop;\r\n             obj = obj.offsetParent;\r\n         }\r\n     }\r\n     else " +
                "if (obj.y)\r\n         curtop += obj.y;\r\n\r\n     return { x: curleft, y: curtop };\r\n };\r\n\r\n" +
                " // FADER PROTOTYPE \r\n base.Fader = {};\r\n\r\n base.Fader = function (ele, from, to, fade" +
                "time, callback) {\r\n     if (!ele)\r\n         return 0;\r\n\r\n     this.e = ele;\r\n\r\n     t" +
                "his.from = from;\r\n     this.to = to;\r\n\r\n     this.cb = callback;\r\n\r\n     this.nDur = f" +
                "adetime;\r\n\r\n     this.nInt = 50;\r\n     this.nTime = 0;\r\n\r\n     var p = this;\r\n     thi" +
                "s.nID = setInterval(function () { p._fade() }, this.nInt);\r\n };\r\n base.Fader.prototype" +
                "._fade = function () {\r\n     this.nTime += this.nInt;\r\n\r\n     var ieop = Math.round(thi" +
                "s._tween(this.nTime, this.from, this.to, this.nDur) * 100);\r\n     var op = ieop / 100;\r" +
                "\n     this.e.style.opacity = op;\r\n\r\n     if (this.nTime == this.nDur) {\r\n         clea" +
                "rInterval(this.nID);\r\n         if (this.cb != undefined)\r\n             this.cb();\r\n   " +
                "  }\r\n }; base.Fader.prototype._tween = function (t, b, c, d) {\r\n     return b + ((c - " +
                "b) * (t / d));\r\n };\r\n\r\n\r\n // hover box\r\n\r\n // variable to have cancel timer\r\n var ct" +
                ";\r\n // Timer for closing the popup div\r\n var popup_close_time = 100;\r\n // mouse hover" +
                " wait time to fire AJAX timer\r\n var popup_hover_wait_time = 40;\r\n var pcancel = fals" +
                "e;\r\n var popup_dont_show = false;\r\n var popup_div_id = \"#load\";\r\n var popup_ajax_pane" +
                " = \"#ac\";\r\n var popup_selector = \".popup\";\r\n var popup_ajax_url = \"");
        // Prefix for the hover popup's content page. The hovered element's rel attribute,
        // URI-encoded, is appended after 'comp='.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // dclear empties #ac and hides #load after 100 ms, unless the pointer reaches the popup
        // first and clears that timer. On .popup mouseenter the content loads after 40 ms and is
        // placed by the first of eight layouts that fits the window, or below the element when it
        // has forceToBottom. Take an element at x 100, y 300, 80px wide, a 300x200 popup, a
        // 1200x800 window and no scroll. The right-side checks pass (495 < 1200, 478 < 800, 278 >
        // 0), giving left 195, top 278 and leftTopArrow. mouseleave sets pcancel, so a late load
        // stays hidden.
        writer.Write("hoverasset.aspx?comp=\";\r\n // Refresh time for ajax div\r\n var refresh_time" +
                " = 15000;\r\n\r\n function dclear() {\r\n     // Cancel popup window\r\n     ct = setTimeou" +
                "t(function () {\r\n         // Clear ajax content\r\n         $(popup_ajax_pane).html(\"" +
                "\");\r\n         // Hide popup div\r\n         $(popup_div_id).hide();\r\n     }, popup_clo" +
                "se_time);\r\n }\r\n\r\n // Set all init functinos\r\n\r\n\r\n\r\n $(document).ready(function (param" +
                "eters) {\r\n\r\n     LoadHoverPopup();\r\n });\r\n\r\n\r\n\r\n //popup function\r\n\r\n function LoadHove" +
                "rPopup() {\r\n\r\n\r\n      $(document).off(\"mouseenter\",popup_selector);\r\n     $(document" +
                ").off(\"mouseenter\",popup_selector);\r\n\r\n\r\n\r\n     // Set div refresh function\r\n     //upd" +
                "ate();\r\n     var timer = 0;\r\n     $(document).on(\"mouseenter\",popup_selector,\r\n        " +
                "function () {\r\n\r\n            if(!popup_dont_show)\r\n             {\r\n                pcancel" +
                " = false;\r\n                // cache current object\r\n                var t = $(this);\r" +
                "\n                var pelewidth = t.parent().css(\'width\') === undefined || t.parent().cs" +
                "s(\'width\') === \'\' ? t.width() : t.parent().width();\r\n                if(pelewidth > 270" +
                ") pelewidth = t.width();\r\n                var pp = $(popup_ajax_pane);\r\n                /" +
                "/ get the offset            --> //FROM Window, not parent!!! (.position())\r\n             " +
                "   var off = (t.parent().children().length != 1 || t.parent().css(\'width\') === undefine" +
                "d || t.parent().css(\'width\') === \'\') ? t.offset() : t.parent().offset();\r\n            " +
                "    if($.browser.chrome ) {\r\n                    if(t.parent().css(\'zoom\') != 1) off = " +
                "{left: parseInt(parseInt(t.offset().left) * t.parent().css(\'zoom\')), top: parseInt(par" +
                "seInt(t.offset().top) * t.parent().css(\'zoom\'))}\r\n                    if(t.parent().pare" +
                "nt().css(\'zoom\') != 1) off = {left: parseInt(parseInt(t.offset().left) * t.parent().par" +
                "ent().css(\'zoom\')), top: parseInt(parseInt(t.offset().top) * t.parent().parent().css(\'zo" +
                "om\'))}\r\n                    if(t.parent().parent().parent().css(\'zoom\') != 1) off = {left:" +
                " parseInt(parseInt(t.offset().left) * t.parent().parent().parent().css(\'zoom\')), top: " +
                "parseInt(parseInt(t.offset().top) * t.parent().parent().parent().css(\'zoom\'))}\r\n       " +
                "         }\r\n                // compute top and left value\r\n                var left =" +
                " off.left + pelewidth + 5;\r\n                var top = off.top + t.height() / 2;\r\n      " +
                "          // Kill any previos request\r\n                clearTimeout(ct);\r\n              " +
                "  // Get the parameter from the object rel tag\r\n                var param = encodeURICo" +
                "mponent(t.attr(\"rel\"));\r\n\r\n                timer = setTimeout(\r\n                    funct" +
                "ion () {\r\n\r\n                        pp.load(popup_ajax_url + param,\r\n               " +
                "             function () {\r\n                                \r\n                           " +
                "     var doc = $(document);\r\n                                var popup = $(popup_div_id);" +
                "\r\n\r\n                                var elementX = off.left;\r\n                           " +
                "     var elementY = off.top;\r\n                                var elementHeight = t.heig" +
                "ht();\r\n                                var elementWidth = pelewidth;\r\n                  " +
                "              var scrollTop = doc.scrollTop();\r\n                                var scro" +
                "llLeft = doc.scrollLeft();\r\n                \r\n                                var window" +
                "Height = $(window).height();\r\n                                var windowWidth = $(window)" +
                ".outerWidth();\r\n                                var popupWidth = popup.outerWidth();\r\n    " +
                "                            var popupHeight = popup.outerHeight();\r\n                      " +
                "          \r\n                                var gap = 15;\r\n                            " +
                "    var arrowOnTopShift = 22;        //shift to position popuparrow next to a small ele" +
                "ment\r\n                                var arrowOnBottomShift = popupHeight - (popupHeight " +
                "* 0.06) - 10;\r\n             \r\n                                var arrowOnLeftShift = 22" +
                ";        //shift to position popuparrow next to a small element\r\n                       " +
                "         var arrowOnRightShift = 212;\r\n                                popup.removeCla" +
                "ss(\"leftTopArrow\").removeClass(\"rightTopArrow\").removeClass(\"bottomLeftArrow\").removeCla" +
                "ss(\"topLeftArrow\").removeClass(\"leftBottomArrow\").removeClass(\"rightBottomArrow\").remove" +
                "Class(\"bottomRightArrow\").removeClass(\"topRightArrow\");  //reset arrow\r\n\r\n                 " +
                "\r\n\r\n                                if(t.hasClass(\'forceToBottom\')) {\r\n                 " +
                "                   top = elementY - scrollTop+ elementHeight + gap;\r\n                   " +
                "                 left = elementX - scrollLeft - arrowOnRightShift;\r\n                      " +
                "              popup.addClass(\'topMiddleArrow\');\r\n                                }\r\n   " +
                "                             else if((elementX - scrollLeft + elementWidth + gap + popup" +
                "Width) < windowWidth && (elementY - scrollTop + popupHeight - arrowOnTopShift) < windowH" +
                "eight && (elementY - scrollTop - arrowOnTopShift) > 0){ //position right, arrow on top" +
                "\r\n                                    left = elementX - scrollLeft + elementWidth + gap;" +
                "\r\n                                    top = elementY - scrollTop - arrowOnTopShift;\r\n   " +
                "                                 popup.addClass(\"leftTopArrow\")\r\n                        " +
                "        } else if((elementX - scrollLeft - gap - popupWidth) > 0 && (elementY - scrollT" +
                "op + popupHeight - arrowOnTopShift) < windowHeight && (elementY - scrollTop - arrowOnTo" +
                "pShift) > 0){                   //position left, arrow on top\r\n                       " +
                "             left = elementX - scrollLeft- gap - popupWidth;\r\n                           " +
                "         top = elementY - scrollTop - arrowOnTopShift;\r\n                                  " +
                "  popup.addClass(\"rightTopArrow\")\r\n                                } else if((elementY " +
                "- scrollTop- gap - popupHeight) > 0 && (elementX  - scrollLeft + popupWidth - arrowOnLef" +
                "tShift) < windowWidth && (elementX - scrollLeft - arrowOnLeftShift) > 0){                " +
                "    //position top, arrow on left\r\n                                    top = elementY -" +
                " scrollTop - gap - popupHeight;\r\n                                    left = elementX - " +
                "scrollLeft - arrowOnLeftShift;\r\n                                    popup.addClass(\"bot" +
                "tomLeftArrow\")\r\n                                } else if ((elementY - scrollTop + eleme" +
                "ntHeight + gap + popupHeight) < windowHeight  && (elementX - scrollLeft + popupWidth - " +
                "arrowOnLeftShift) < windowWidth && (elementX - scrollLeft - arrowOnLeftShift) > 0){ //pos" +
                "ition bottom, arrow on left\r\n                                    top = elementY - scroll" +
                "Top+ elementHeight + gap;\r\n                                    left = elementX - scroll" +
                "Left - arrowOnLeftShift;\r\n                                    popup.addClass(\"topLeftAr" +
                "row\")\r\n                                }else if((elementX - scrollLeft + elementWidth + gap " +
                "+ popupWidth) < windowWidth && (elementY - scrollTop + popupHeight - arrowOnBottomShift" +
                ") < windowHeight && (elementY - scrollTop - arrowOnBottomShift) > 0){ //position right," +
                " arrow on bottom\r\n                                    left = elementX - scrollLeft + el" +
                "ementWidth + gap;\r\n                                    top = elementY - scrollTop - arr" +
                "owOnBottomShift;\r\n                                    popup.addClass(\"leftBottomArrow" +
                "\")\r\n                                } else if((elementX - scrollLeft - gap - popupWidth)" +
                " > 0 && (elementY - scrollTop + popupHeight - arrowOnBottomShift) < windowHeight && (ele" +
                "mentY - scrollTop - arrowOnBottomShift) > 0){                   //position left, arrow on" +
                " bottom\r\n                                    left = elementX - scrollLeft- gap - popupWi" +
                "dth;\r\n                                    top = elementY - scrollTop - arrowOnBottomShift" +
                ";\r\n                                    popup.addClass(\"rightBottomArrow\")\r\n             " +
                "                   } else if((elementY - scrollTop- gap - popupHeight) > 0 && (elementX  " +
                "- scrollLeft + popupWidth - arrowOnRightShift) < windowWidth && (elementX - scrollLeft -" +
                " arrowOnRightShift) > 0){                    //position top, arrow on right\r\n           " +
                "                         top = elementY - scrollTop - gap - popupHeight;\r\n             " +
                "                       left = elementX - scrollLeft - arrowOnRightShift;\r\n                " +
                "                    popup.addClass(\"bottomRightArrow\")\r\n                               " +
                " } else if ((elementY - scrollTop + elementHeight + gap + popupHeight) < windowHeight  &&" +
                " (elementX - scrollLeft + popupWidth - arrowOnRightShift) < windowWidth && (elementX - s" +
                "crollLeft - arrowOnRightShift) > 0){ //position bottom, arrow on right\r\n                " +
                "                    top = elementY - scrollTop+ elementHeight + gap;\r\n                   " +
                "                 left = elementX - scrollLeft - arrowOnRightShift;\r\n                      " +
                "              popup.addClass(\"topRightArrow\")\r\n                                }\r\n  " +
                "                              // Set the new position and show it\r\n                     " +
                "           if (pcancel == false) {\r\n                                    popup.hide().css" +
                "({ \"left\": left , \"top\": top }).show();\r\n\r\n\r\n                                }\r\n     " +
                "                       });\r\n                    }, popup_hover_wait_time);\r\n           " +
                "  }\r\n        });\r\n\r\n    $(document).on(\"mouseleave\",popup_selector,\r\n\tfunction () {" +
                "\r\n\t    // Mouser out even, cancel the request if pending\r\n\t    pcancel = true;\r\n\t    clea" +
                "rTimeout(timer);\r\n\t    dclear();\r\n\t}\r\n);\r\n     // Keep the popup till mouser is over the " +
                "popup window\r\n    var oldReptitleMarginTop = 0;\r\n     $(document).on(\"mouseenter\",popup" +
                "_div_id,\r\n\tfunction () {\r\n\t    pcancel = false;\r\n\t    clearTimeout(ct);\r\n        if ($(do" +
                "cument).height() > $(window).height() && !$.browser.chrome && $(\'#fastactionsbar\').length == 0) {\r\n            var s" +
                "crollTop = ($(\'html\').scrollTop()) ? $(\'html\').scrollTop() : $(\'body\').scrollTop(); // " +
                "Works for Chrome, Firefox, IE...\r\n            $(\'html\').addClass(\'noscroll\').css(\'top" +
                "\',-scrollTop);\r\n            $(\'#assetMenuLeft, .menuleft\').css(\'margin-top\', scrollTop " +
                "+ \'px\');\r\n            $(\'#SelectServerTab\').css(\'margin-top\', scrollTop + \'px\'); \r\n   " +
                "         var reptitleMarginTop = $(\'#reptitle\').css(\'margin-top\');\r\n            oldRe" +
                "ptitleMarginTop = reptitleMarginTop === undefined ? 0 : parseInt(reptitleMarginTop);\r\n " +
                "           $(\'#reptitle\').css(\'margin-top\', (scrollTop + oldReptitleMarginTop) + \'px\');   " +
                " \r\n            $(\'body\').css(\'overflow-y\', \'hidden\');   \r\n            // helpdesk f" +
                "ix\r\n            $(\'#fastactionsbar\').prev().css(\'top\', $(\'.grtop\').height() + \'px\');   \r" +
                "\n            if($(\'#fastactionsbar\').length > 0) $(\'html\').css(\'overflow-y\', \'visible\');" +
                "\r\n        }\r\n\t});\r\n     $(document).on(\"mouseleave\",popup_div_id,\r\n\tfunction () {\r\n\t " +
                "   pcancel = true;\r\n\t    dclear();\r\n        if($(document).height() > $(window).heigh" +
                "t() && !$.browser.chrome && $(\'#fastactionsbar\').length == 0) {\r\n            " +
                "var scrollTop = parseInt($(\'html\').css(\'top\'));\r\n            $(\'html\').removeClass(" +
                "\'noscroll\');\r\n            $(\'html,body\').scrollTop(-scrollTop); \r\n            $(\'body" +
                "\').css(\'overflow-y\', \'\');  \r\n            $(\'#assetMenuLeft, .menuleft\').css(\'margin-to" +
                "p\', \'\');\r\n            $(\'#SelectServerTab\').css(\'margin-top\', \'0px\'); \r\n            $" +
                "(\'#reptitle\').css(\'margin-top\', oldReptitleMarginTop + \'px\');\r\n            // helpd" +
                "esk fix\r\n            $(\'#fastactionsbar\').prev().css(\'top\', \'\');   \r\n            $(\'ht" +
                "ml\').css(\'overflow-y\', \'\');\r\n        }\r\n\t});\r\n}\r\n\r\nfunction runApp(methodid, actionid," +
                " assetid, userdomain, username, ask) {\r\n    $.post(\'");
        // Prefix for the GlobalActions call that turns a method, action, asset and user into the
        // command to run.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // runApp shows act.Emsg as an error when act.Error is set. Otherwise act.Emsg is the
        // command, run directly or, when ask is the string 'true', after a confirm. runAppGo tries
        // the senders in order. On Chrome or Edge user agents it loads a version script from one
        // browser extension id, falling back to a second id on error, and posts the command to the
        // window once a script loads. On other browsers it posts when #FFExtension exists, then
        // tries a plugin object on window, then pluginobj.runApp. Any exception opens the
        // extension configuration popup.
        writer.Write("GlobalActions.aspx?action=getaction\', {methodid: methodid, actionid: action" +
                "id, assetid: assetid, userdomain: userdomain, username: username}, function(act) {\r" +
                "\n        var act = JSON.parse(act);\r\n        if(act.Error) CustomAlert(act.Emsg, \"\"" +
                ", \"error\");\r\n        else {\r\n            if (ask == \"true\") {\r\n                Custom" +
                "Confirmdialog(\"Do you want to run : \" + \"\'\" + act.Emsg + \"\'?\", function (data) {\r" +
                "\n                    if (data) {\r\n                        runAppGo(act.Emsg);\r\n       " +
                "             }\r\n                });\r\n            }\r\n            else runAppGo(act.Emsg);" +
                "   \r\n        }\r\n    });\r\n}\r\n\r\nvar initExtension = function (ExtName, ExtID, par, option" +
                "s) {\r\n    var s = document.createElement(\'script\');\r\n    s.onload = function () { windo" +
                "w.postMessage({\"application\" : \"RalvoRix\", \"command\" : par}, \"*\"); };\r\n    s.onerror" +
                " = function () { \r\n                    if(options && options.onerror){\r\n               " +
                "         options.onerror(); \r\n                    } else{\r\n                        callb" +
                "ackOnBrowserExtensionError();\r\n                    }\r\n                };\r\n    s.src = \'ch" +
                "rome-extension://\' + ExtID + \'/js/version.js\';\r\n    document.body.appendChild(s);\r\n}\r\n" +
                "\r\nfunction runAppGo(par) {\r\n    try {\r\n        if(/chrome/.test(navigator.userAgent.toLow" +
                "erCase()) || /edge/.test(navigator.userAgent.toLowerCase())) {\r\n            initExtens" +
                "ion(\'RalvoRix Shell Execute\', \'YOUR_PRIMARY_EXTENSION_ID\', par, {onerror: functio" +
                "n(){initExtension(\'RalvoRix Shell Execute\', \'YOUR_SECONDARY_EXTENSION_ID\', par)}}" +
                ")\r\n        }\r\n        else \r\n        {\r\n            if(document.getElementById(\'FFExten" +
                "sion\'))\r\n            {\r\n                window.postMessage({\"application\" : \"RalvoRix" +
                "\", \"command\" : par}, \"*\");\r\n            }\r\n            else\r\n            {\r\n                " +
                "if (window.ralvorixplugin)\r\n                {\r\n                    window.ralvorix" +
                "plugin.execute(par);\r\n                } \r\n                else \r\n                {\r\n           " +
                "         pluginobj.runApp(par);\r\n                }\r\n            }\r\n        }\r\n    }\r\n   " +
                " catch(e) { \r\n        callbackOnBrowserExtensionError();\r\n    }\r\n}\r\n\r\nfunction callback" +
                "OnBrowserExtensionError(errorMessage) {\r\n    Standardpopup(\'");
        // Prefix for the browser extension configuration page. callbackOnBrowserExtensionError
        // opens it as a 700px-wide Standardpopup; its errorMessage parameter is not passed on.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // decimalToHexString maps negative numbers to their 32-bit two's complement: -1 gives
        // 0xFFFFFFFF - 1 + 1 = 4294967295, printed as 'FFFFFFFF', while 255 gives 'FF'.
        // WidgetLoaded raises widgetLoadedCount on each call and binds the test-dialog click while
        // the count stays at or below widCount. DeleteWidget asks first, then posts the delete
        // with the widget box's xml:lang attribute as its ID.
        writer.Write("Asset/ConfigureBrowserExtension.aspx\', \'Web browser configuration issue\', u" +
                "ndefined, \"700px\");\r\n}\r\n\r\nfunction decimalToHexString(number) {\r\n    if (number < 0" +
                ") {\r\n        number = 0xFFFFFFFF + number + 1;\r\n    }\r\n\r\n    return number.toString(16" +
                ").toUpperCase();\r\n}\r\n\r\nfunction redirect() {\r\n    window.location = \'http://www.ven" +
                "dor.example/kb/customactions.aspx\';\r\n}\r\n\r\n     function WidgetLoaded(WidgetDivID) {\r\n     " +
                "       if (++widgetLoadedCount <= widCount) {\r\n                $(\".widgetTestDialog\")." +
                "click(function(e) {\r\n                    ShowDialogWidget($(this).attr(\"href\"), \"Widge" +
                "t-test\");\r\n\r\n                    e.preventDefault();\r\n                    alert($(this)" +
                ".attr(\"href\"));\r\n                    widgetLoadedCount = 0;\r\n                    return" +
                " false;\r\n                });\r\n            }\r\n\r\n        }\r\n\r\n        function DeleteWid" +
                "get(obj) {\r\n            CustomConfirmdialog(\'Are you sure you want to delete this widg" +
                "et?\', function (data) {\r\n                if (data) {\r\n                    var $portlet " +
                "= $(obj).parents(\'.dragbox\');\r\n                    $.post(\'");
        // Prefix for the widget handler that receives the DeleteWidgets call.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // The box is removed only when the post answers, but widCount drops and RefreshGUI runs at
        // once, so the add-widgets header shows when the count reaches 0. Tab navigates to the
        // element's lang attribute. htmlDecode returns empty values, and text without '&', '<' or
        // '>', unchanged. Anything else is parsed as HTML and its body text returned, so 'a &amp;
        // b' gives 'a & b'. A second htmlEncode declared later in the script replaces the
        // div-based one, because the later declaration wins. fixedEncodeURIComponent also escapes
        // ! ' ( ) *, so 'a(b)*' becomes 'a%28b%29%2A'. Balloons take their kind from rel's first
        // character and their HTML from the rest.
        writer.Write("WidgetHandler.ashx\', { MethodName: \'DeleteWidgets\', ID: $portlet.attr(\'xml" +
                ":lang\') }, function(data) {\r\n                        $portlet.remove();\r\n             " +
                "       });\r\n                    widCount--;\r\n                    RefreshGUI();\r\n       " +
                "         }\r\n            });\r\n        }\r\n\r\n        function EditWidget(obj) {\r\n            " +
                "$(obj).parents(\'.dragbox\').find(\'.editpanel\').toggle();\r\n            $(obj).parents" +
                "(\'.dragbox\').find(\'.editpanel\').find(\'input\').first().focus();\r\n        }\r\n\r\n        fun" +
                "ction ShowWidgets() {\r\n            if (!$(\'.pageHeader\').is(\":visible\")) $(\'.pageHeader" +
                "\').toggle();\r\n        }\r\n\r\n        function AddWidgetsToggle() {\r\n            $(\'.page" +
                "Header\').toggle();\r\n            if ($(\'.pageHeader\').is(\":visible\")) {\r\n            \r\n " +
                "               $(\'.column\').css(\'border\', \'0px\');\r\n                $(\'.column\').css(\'" +
                "margin\', \'0px\');\r\n\r\n            } else {\r\n\r\n                $(\'.column\').css(\'border\'" +
                ", \'0px\');\r\n                $(\'.column\').css(\'margin\', \'0px\');\r\n            }\r\n        }" +
                "\r\n\r\n        function RefreshGUI() {\r\n            //If No Widgets => show Addwidgets\r\n     " +
                "       if (widCount <= 0) ShowWidgets();\r\n        }\r\n\r\n/*////////////////////////////" +
                "////\r\n//\r\n//      Tab Functions\r\n//\r\n*/\r\n////////////////////////////////\r\n\r\n         fun" +
                "ction Tab(obj) {\r\n            window.location.href = $(obj).attr(\"lang\");\r\n        }\r" +
                "\n\r\n\r\n\r\n        function SaveTabs() {\r\n\r\n            return false;\r\n        }\r\n        \r\n" +
                "        \r\n        \r\n        \r\n        //VARIOUS FUNCTIONS\r\n        \r\n        \r\nfunctio" +
                "n htmlEncode(value){\r\n  //create a in-memory div, set it\'s inner text(which jQuery aut" +
                "omatically encodes)\r\n  //then grab the encoded contents back out.  The div never exis" +
                "ts on the page.\r\n  return $(\'<div/>\').text(value).html();\r\n}\r\n\r\n// Fast HTML decoding with early return optimization\r\nvar htmlDecodeParser = ne" +
                "w DOMParser();\r\nfunction htmlDecode(value){\r\n  // Fast path: return early for null, undefined, or empty values\r\n  if (!value) {\r\n    return value;\r\n  }\r\n" +
                "  // Fast path: if no HTML entities or tags, return as-is\r\n  if (!/[&<>]/.test(value)) {\r\n    return value;\r\n  }\r\n" +
                "  // Slow path: decode HTML entities\r\n  var doc = htmlDecodeParser.parseFromString(value, \'text/html\');\r\n  var result = doc.body.textContent;\r\n  return result;\r\n}\r\n\r\n\r\nwindow.entityMap = {\r\n    \"&\": \"" +
                "&amp;\",\r\n    \"<\": \"&lt;\",\r\n    \">\": \"&gt;\",\r\n    \'\"\': \'&quot;\',\r\n    \"\'\": \'&#39;\',\r\n" +
                "    \"/\": \'&#x2F;\'\r\n  };\r\n\r\n  function escapeHtml(string) {\r\n    return String(string)." +
                "replace(/[&<>\"\'\\/]/g, function (s) {\r\n      return window.entityMap[s];\r\n    });\r\n  }" +
                "\r\n  \r\nfunction fixedEncodeURIComponent (str) {\r\n  return encodeURIComponent(str).replac" +
                "e(/[!\'()]/g, escape).replace(/\\*/g, \"%2A\");\r\n}\r\n\r\n$(document).on(\'mouseover\', \'.infoIma" +
                "geBalloon\', function(e) {\r\n    var type = $(this).attr(\'rel\').substring(0,1);\r\n    $(\'#" +
                "infoBalloon p\').html($(this).attr(\'rel\').substring(1,$(this).attr(\'rel\').length));\r\n\r\n " +
                "   var position = $(this).offset();\r\n    var left = ((position.left + $(\'#infoBalloon" +
                "\').width()) > $(window).width() ? position.left - 320 + (300 - parseInt($(\'#infoBalloon\'" +
                ").width())) : position.left + 40) - parseInt($(window).scrollLeft());\r\n    var top = po" +
                "sition.top - $(window).scrollTop();\r\n    top = top > 10 ? top - 10 : top;\r\n    var top" +
                "lifted = false;\r\n    if (top + $(\'#infoBalloon\').height() > $(window).height()) {\r\n   " +
                "     top -= ($(\'#infoBalloon\').height() - 30);\r\n        toplifted = true;\r\n    }\r\n\r\n   " +
                " if((position.left + $(\'#infoBalloon\').width()) > $(window).width()) {\r\n        $(\'#inf" +
                "oBalloon div\').addClass(\'rbblue\');\r\n        $(\'#infoBalloon div\').removeClass(\'lbblue\');" +
                "\r\n        $(\'#infoBalloon div\').css({\'top\':(top + 10 + (toplifted ? $(\'#infoBalloon\').h" +
                "eight() - 40 : 0)) + \'px\',\'left\':(left + 1 + parseInt($(\'#infoBalloon\').width())) + \'px\'" +
                "});\r\n    }\r\n    else {\r\n        if(type == 2) {\r\n            left += $(this).width()" +
                " - 35;\r\n        }\r\n        $(\'#infoBalloon div\').addClass(\'lbblue\');\r\n        $(\'#info" +
                "Balloon div\').removeClass(\'rbblue\');\r\n        $(\'#infoBalloon div\').css({\'top\':(top + 1" +
                "0 + (toplifted ? $(\'#infoBalloon\').height() - 40 : 0)) + \'px\',\'left\':(left - 15) + \'px" +
                "\'});\r\n    }\r\n\r\n    $(\'#infoBalloon\').css({\'top\':top + \'px\',\'left\':left + \'px\'});\r" +
                "\n    $(\'#infoBalloon\').stop(true,true).hide().fadeIn(500, \'swing\', function(){if(parse" +
                "Int($(\'#infoBalloon\').height()) < 30) $(\'#infoBalloon\').height(\'30\');});\r\n});\r\n         " +
                "   \r\n$(document).on(\'mouseout\', \'.infoImageBalloon\', function(e) {\r\n    $(\'#infoBallo" +
                "on\').hide();\r\n});\r\n\r\n$(document).on(\'mouseleave\', \'#infoBalloon\', function(e) {\r\n    i" +
                "f(!$(this).hasClass(\'prevclosing\')) $(\'#infoBalloon\').stop(true,true).show().fadeOut({ d" +
                "uration: 300, queue: false }).slideUp(700, \'swing\');\r\n    else $(\'#infoBalloon\').hide(" +
                ");\r\n});\r\n\r\n$(document).on(\'mouseover\', \'#infoBalloon\', function(e) {\r\n    if(!$(this)" +
                ".hasClass(\'prevclosing\')) $(\'#infoBalloon\').css(\'left\', \'-9999px\').hide();\r\n});\r\n\r\n$(do" +
                "cument).on(\'mouseover\', \'.infoImageBalloon2\', function(e) {\r\n    clearTimeout(window.t" +
                "ooltipTimeout);\r\n    var type = $(this).attr(\'rel\').substring(0,1);\r\n    $(\'#infoBallo" +
                "onImage p\').html($(this).attr(\'rel\').substring(1,$(this).attr(\'rel\').length));\r\n    var" +
                " position = $(this).offset();\r\n    var left = ((position.left + $(\'#infoBalloonImage" +
                "\').width()) > $(window).width() ? position.left - 320 + (300 - parseInt($(\'#infoBalloon" +
                "Image\').width())) : position.left + 40) - parseInt($(window).scrollLeft());\r\n    var to" +
                "p = position.top - $(window).scrollTop();\r\n    top = top > 10 ? top - 10 : top;\r\n    v" +
                "ar toplifted = false;\r\n    \r\n    if (top + $(\'#infoBalloonImage\').height() > $(window" +
                ").height()) {\r\n        top -= ($(\'#infoBalloonImage\').height() - 30);\r\n        toplifte" +
                "d = true;\r\n    }\r\n\r\n    if((position.left + $(\'#infoBalloonImage\').width()) > $(window" +
                ").width()) {\r\n        $(\'#infoBalloonImage div\').addClass(\'rbblue\');\r\n        $(\'#infoB" +
                "alloonImage div\').removeClass(\'lbblue\');\r\n        $(\'#infoBalloonImage div\').css({\'top\'" +
                ":(top + 10 + (toplifted ? $(\'#infoBalloonImage\').height() - 40 : 0)) + \'px\',\'left\':(left " +
                "+ 1 + parseInt($(\'#infoBalloonImage\').width())) + \'px\'});\r\n    }\r\n    else {\r\n        " +
                "if(type == 2) {\r\n            left += $(this).width() - 35;\r\n        }\r\n        $(\'#inf" +
                "oBalloonImage div\').addClass(\'lbblue\');\r\n        $(\'#infoBalloonImage div\').removeClas" +
                "s(\'rbblue\');\r\n        $(\'#infoBalloonImage div\').css({\'top\':(top + 10 + (toplifted ? $" +
                "(\'#infoBalloonImage\').height() - 40 : 0)) + \'px\',\'left\':(left - 15) + \'px\'});\r\n    }\r\n " +
                "   $(\'#infoBalloonImage\').height(\"350px;\");\r\n    $(\'#infoBalloonImage\').css({\'top\':top" +
                " + \'px\',\'left\':left + \'px\',\'display\':\'\'});\r\n    \r\n    if(parseInt($(\'#infoBalloonIm" +
                "age\').height()) < 30) $(\'#infoBalloonImage\').height(\'30\');\r\n    //$(\'#infoBalloonImage" +
                "\').width(\'550\');\r\n});\r\n            \r\n$(document).on(\'mouseout\', \'.infoImageBalloon2\', " +
                "function(e) {\r\n    window.tooltipTimeout = setTimeout(function(){ \r\n                  " +
                "              $(\'#infoBalloonImage p\').html(\'\');\r\n                                $(\'#i" +
                "nfoBalloonImage\').css(\'display\',\'none\'); \r\n                            }, 300);\r\n});\r\n   " +
                "                         \r\n$(document).on(\'mouseover\', \'#infoBalloonImage\', function(e) {   " +
                "   \r\n    clearTimeout(window.tooltipTimeout);                  \r\n});     \r\n            " +
                "                \r\n$(document).on(\'mouseout\', \'#infoBalloonImage\', function(e) {      \r" +
                "\n    clearTimeout(window.tooltipTimeout);   \r\n    window.tooltipTimeout = setTimeout(fun" +
                "ction(){ \r\n                                $(\'#infoBalloonImage p\').html(\'\');\r\n         " +
                "                       $(\'#infoBalloonImage\').css(\'display\',\'none\'); \r\n                " +
                "            }, 300);               \r\n});                  \r\n\r\nfunction CustomConfirmdialog" +
                "(message, success, type, btn3, closeCallback, unorderedList, title) {\r\n    if(message " +
                "!= \'\') {\r\n        //open loading dialogscreen\r\n        //$(\"#loadingDialogCC\").remove()" +
                ";\r\n        //$(\"body\").append(\"<div id=\'loadingDialogCC\' class=\'ui-widget-overlay\' s" +
                "tyle=\'position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1001;\'><im" +
                "g class=\'loadingGif\' style=\'position:fixed;top:50%;left:50%; z-index: 1003;\' src=\'");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // With an empty message, CustomConfirmdialog shows nothing and calls success(true) at
        // once. Otherwise it rebuilds #DialogLoaderCC and renders unorderedList, when given, as a
        // bulleted list after the message. A type containing '|' names both buttons, e.g.
        // 'Save|Discard'. '-1' gives literal Yes and No, '2' gives OK and Cancel, and '3' gives OK
        // and Logout. Any other value, including undefined, gives the Yes and No results of
        // LS.Tr.Do. The confirm label is chosen here in that order.
        writer.Write("images/loading.gif\' /></div>\");\r\n\r\n        $(\"#DialogLoaderCC\").remove();" +
                "\r\n        $(\"body\").append(\"<div id=\'DialogLoaderCC\' style=\'min-width: 280px; min-h" +
                "eight: 100px; z-index: 1002; max-width: 500px; padding: 22px;\' ></div>\");\r\n        va" +
                "r listHtml = \'\';\r\n        if(unorderedList !== undefined) {\r\n            listHtml = " +
                "\'<br/><ul>\';\r\n            for(var i = 0; i < unorderedList.length; i++) {\r\n            " +
                "    listHtml += \'<li>\' + unorderedList[i] + \'</li>\'\r\n            }\r\n            listHt" +
                "ml += \'</ul>\';\r\n        }\r\n        $(\'#DialogLoaderCC\').html(message + listHtml);\r\n\r\n     " +
                "   var dialogButtons = {};\r\n        var splittedType = type === undefined ? \'\' : typ" +
                "e.toString().split(\'|\');\r\n\r\n        var okButton = splittedType.length > 1 ? splitted" +
                "Type[0] : (type == \"-1\" ? \"Yes\" : (type == \"2\" || type == \"3\" ? \"");
        // Confirm label for types '2' and '3', the LS.Tr.Do result for 'OK'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Separates the two branches of the confirm label's ternary.
        writer.Write("\" : \"");
        // Confirm label for every remaining type, the LS.Tr.Do result for 'Yes'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Yes", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The confirm button closes and removes the dialog, calls success(true), restores body
        // scrolling, and runs closeCallback when one was given. The cancel label is picked next by
        // the same rules as the confirm label.
        writer.Write("\"));\r\n        dialogButtons[okButton] = function () {\r\n                 " +
                "                   $(this).dialog(\"close\");\r\n                                    $(" +
                "\"#DialogLoaderCC\").remove();\r\n                                    success(true);\r\n " +
                "                                   $(\"body\").css({ overflow: \'inherit\' });\r\n              " +
                "                      if(closeCallback != undefined) closeCallback();\r\n                  " +
                "                  return true;\r\n                                }\r\n\r\n        var cance" +
                "lButton = splittedType.length > 1 ? splittedType[1] : (type == \"-1\" ? \"No\" : (type == \"2\" ? \"");
        // Cancel label for type '2', the LS.Tr.Do result for 'Cancel'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Cancel", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Continues the cancel label's conditional toward type '3'.
        writer.Write("\" : (type == \"3\" ? \"");
        // Logout label, so a type '3' dialog offers OK and Logout.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Logout", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Opens the final fallback branch of the cancel label.
        writer.Write("\" : \"");
        // Cancel label for all remaining types, the LS.Tr.Do result for 'No'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("No", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The cancel button calls success(false). A non-empty btn3 adds a third button that calls
        // success(3), so callers using btn3 must handle 3 as well as true and false. The dialog
        // opens at once, titled with title or, when title is missing, the value written next.
        writer.Write("\")));\r\n        dialogButtons[cancelButton] = function () {\r\n              " +
                "                  $(this).dialog(\"close\");\r\n                                $(\"#Dia" +
                "logLoaderCC\").remove();\r\n                                success(false);\r\n              " +
                "                  $(\"body\").css({ overflow: \'inherit\' });\r\n                          " +
                "      if(closeCallback != undefined) closeCallback();\r\n                               " +
                " return false;\r\n                            }\r\n        \r\n        if(btn3 != undefined && btn3 != \'\') {\r\n" +
                "            dialogButtons[btn3] = function () {\r\n                                        $(this).dialog(\"close\");\r\n" +
                "                                        $(\"#DialogLoaderCC\").remove();\r\n                                        success(3);\r\n" +
                "                                        $(\"body\").css({ overflow: \'inherit\' });\r\n                                        if(closeCallback != undefined) closeCallback();\r\n" +
                "                                        return false;\r\n                                    }\r\n        }\r\n\r\n        $(\"#DialogLoaderCC\").dial" +
                "og({\r\n            maxHeight: $(window).height(), \r\n            autoOpen: true,\r\n         " +
                "   modal: \"true\",\r\n            width: \"auto\",\r\n            title: title ? title : \"");
        // Default dialog title, the LS.Tr.Do result for 'Confirmation'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Confirmation", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // A type that is none of '-1', '2', '3' or '4', with no btn3 and no '|' labels, is called
        // as a function whenever the dialog closes. That includes closing through its own buttons,
        // since they call dialog('close'). An input moved far off screen takes focus, so key
        // presses reach the dialog. Unless type is '4', Enter and Space click the button whose
        // text contains the label built next.
        writer.Write("\",\r\n            resizable: false,\r\n            draggable: false,\r\n          " +
                "  buttons: dialogButtons,\r\n            close: function (event, ui) {\r\n                i" +
                "f(type != undefined && type != \"-1\" && type != \"2\" && type != \"3\" && type != \"4\" && bt" +
                "n3 === undefined && splittedType.length < 2){\r\n                    type();\r\n            " +
                "    }\r\n                $(\"body\").css({ overflow: \'inherit\' });\r\n                $(\"#Di" +
                "alogLoaderCC\").remove();\r\n               // $(\"body\").css(\"overflow\", \"auto\");\r\n            " +
                "    $(\"#loadingDialogCC\").remove();\r\n                if(closeCallback != undefined) clos" +
                "eCallback();\r\n            },\r\n            create: function(event, ui) {\r\n              $(" +
                "\"body\").css({ overflow: \'hidden\' });\r\n              $(window).scrollLeft(0);\r\n         " +
                "   },\r\n            beforeClose: function(event, ui) {\r\n              $(\"body\").css({ ov" +
                "erflow: \'inherit\' });\r\n            }\r\n        });\r\n\r\n        $(\'#DialogLoaderCC\').appen" +
                "d(\'<input type=\"text\" style=\"position: absolute; left: -9999px;\"/>\');\r\n        $(\'#Dia" +
                "logLoaderCC input\').focus();\r\n        if(type != \"4\") {\r\n            $(\'#DialogLoade" +
                "rCC input\').keypress(function (e) {\r\n                if (e.which == 13) {\r\n               " +
                "     e.preventDefault();\r\n                    $(\"#DialogLoaderCC\").parent().find(\":bu" +
                "tton:contains(\'\" + (type == \"-1\" ? \"Yes\" : (type == \"2\" || type == \"3\" ? \"");
        // Label searched for by Enter when type is '2' or '3'. It is the same expression used for
        // the confirm label, so the selector finds that button.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Separates the branches of the Enter selector's label.
        writer.Write("\" : \"");
        // Label searched for by Enter for the remaining types; '-1' uses a literal 'Yes' instead.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Yes", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\")) + \"\')\").trigger(\"click\");\r\n                }\r\n                else if (e" +
                ".which == 32) {\r\n                    e.preventDefault();\r\n                    $(\"#Dialog" +
                "LoaderCC\").parent().find(\":button:contains(\'\" + (type == \"-1\" ? \"Yes\" : (type == \"2\" || type == \"3\" ? \"");
        // The same confirm label as for Enter, searched for when Space is pressed.
        writer.Write(System.Convert.ToString(LS.Tr.Do("OK", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Separates the branches of the Space selector's label.
        writer.Write("\" : \"");
        // Label searched for by Space for types other than '-1', '2' and '3'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Yes", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Buttons containing 'Yes' or 'No' get data-cy markers, and the title-bar buttons are
        // removed. hashify, linkify and atify wrap #tags, URLs and @names in anchors that open a
        // new tab. timeSince returns the largest whole unit, using 365-day years and 30-day
        // months: 90061 seconds is 1.04 days, so it returns '1 days'. rgb2hex returns input
        // without 'rgb' unchanged, turns 'rgb(255, 0, 10)' into '#ff000a', and ignores an alpha
        // part.
        writer.Write("\")) + \"\')\").trigger(\"click\");\r\n                }\r\n            });\r\n            " +
                "$(\"#DialogLoaderCC\").parent().find(\":button:contains(\'Yes\')\").attr(\"data-cy\",\"confirmation-yesbutton\");\r\n            $(\"#DialogLoad" +
                "erCC\").parent().find(\":button:contains(\'No\')\").attr(\"data-cy\",\"confirmation-nobutton\");\r\n        }\r\n        $(\'#D" +
                "ialogLoaderCC\').prev().find(\'button\').remove();\r\n    }\r\n    else {\r\n        $(\"#Dia" +
                "logLoaderCC\").remove();\r\n        success(true);\r\n        $(\"body\").css({ overflow: " +
                "\'inherit\' });\r\n        return true;\r\n    }\r\n}\r\n\r\n    String.prototype.hashify = functio" +
                "n() {\r\n            return this.replace(/#([A-Za-z0-9\\/\\.]*)/g, function(m) {\r\n           " +
                "     return \'<a target=\"_blank\" href=\"http://twitter.com/search?q=\' + m.replace(\'#\',\'\')" +
                " + \'\">\' + m + \"</a>\";\r\n            });\r\n        };\r\n\r\n        String.prototype.linki" +
                "fy = function(){\r\n            return this.replace(/[A-Za-z]+:\\/\\/[A-Za-z0-9-_]+\\.[A-Za" +
                "-z0-9-_:%&\\?\\/.=]+/g, function(m) {\r\n               var l = \'<a target=\"_blank\" href=\"\'+" +
                "m+\'\">\' + m + \"</a>\";\r\n                return l;\r\n            });\r\n        };\r\n\r\n        " +
                "String.prototype.atify = function() {\r\n            return this.replace(/@[\\w]+/g, func" +
                "tion(m) {\r\n                return \'<a target=\"_blank\" href=\"http://www.twitter.com/\' +" +
                " m.replace(\'@\',\'\') + \'\">\' + m + \"</a>\";\r\n            });\r\n        }; \r\n        \r\n " +
                "       \r\n            \r\n    function timeSince(date) {\r\n\r\n    var seconds = Math.floor(" +
                "(new Date() - date) / 1000);\r\n\r\n    var interval = Math.floor(seconds / 31536000);\r\n\r\n  " +
                "  if (interval >= 1) {\r\n        return interval + \" years\";\r\n    }\r\n    interval = M" +
                "ath.floor(seconds / 2592000);\r\n    if (interval >= 1) {\r\n        return interval + \" m" +
                "onths\";\r\n    }\r\n    interval = Math.floor(seconds / 86400);\r\n    if (interval >= 1) {" +
                "\r\n        return interval + \" days\";\r\n    }\r\n    interval = Math.floor(seconds / 3600" +
                ");\r\n    if (interval >= 1) {\r\n        return interval + \" hours\";\r\n    }\r\n    interva" +
                "l = Math.floor(seconds / 60);\r\n    if (interval >= 1) {\r\n        return interval + \" m" +
                "in\";\r\n    }\r\n    return Math.floor(seconds) + \" sec\";\r\n}\r\n\r\nfunction rgb2hex(rgb) {\r\n" +
                "    if (rgb.search(\"rgb\") == -1 ) {\r\n        return rgb;\r\n    }\r\n    rgb = rgb.match(/" +
                "^rgba?\\((\\d+),\\s*(\\d+),\\s*(\\d+)(?:,\\s*[\\d.]+)?\\)$/);\r\n    function hex(x) {\r\n        return (\"0\" + pars" +
                "eInt(x).toString(16)).slice(-2);\r\n    }\r\n    return \"#\" + hex(rgb[1]) + hex(rgb[2]) + h" +
                "ex(rgb[3]);\r\n}\r\nfunction cleditorOptions(width, height, internal) {\r\n\r\n    return {\r\n  " +
                "      width:        width, // width not including margins, borders or padding\r\n        h" +
                "eight:       height, // height not including margins, borders or padding\r\n        cont" +
                "rols:     // controls to add to the toolbar\r\n            \"bold italic underline strike" +
                "through subscript superscript | font size \" +\r\n            \"style | color highlight remo" +
                "veformat | bullets numbering | outdent \" +\r\n            \"indent | alignleft center alig" +
                "nright justify | undo redo | \" +\r\n            \"rule image link unlink pastecode | cut cop" +
                "y paste pastetext | source | \",\r\n        colors:       // colors in the color popup\r\n   " +
                "         \"FFF FCC FC9 FF9 FFC 9F9 9FF CFF CCF FCF \" +\r\n            \"CCC F66 F96 FF6 FF3 6" +
                "F9 3FF 6FF 99F F9F \" +\r\n            \"BBB F00 F90 FC6 FF0 3F3 6CC 3CF 66C C6C \" +\r\n       " +
                "     \"999 C00 F60 FC3 FC0 3C0 0CC 36F 63F C3C \" +\r\n            \"666 900 C60 C93 990 090" +
                " 399 33F 60C 939 \" +\r\n            \"333 600 930 963 660 060 366 009 339 636 \" +\r\n       " +
                "     \"000 300 630 633 330 030 033 006 309 303\",\r\n        fonts:        // font names" +
                " in the font popup\r\n            \"Arial,Arial Black,Comic Sans MS,Courier New,Narrow,Ga" +
                "ramond,\" +\r\n            \"Georgia,Impact,Sans Serif,Serif,Tahoma,Trebuchet MS,Verdana\"" +
                ",\r\n        sizes:        // sizes in the font size popup\r\n            \"1,2,3,4,5,6,7" +
                "\",\r\n        styles:       // styles in the style popup\r\n            [[\"Paragraph\", \"<p" +
                ">\"], [\"Header 1\", \"<h1>\"], [\"Header 2\", \"<h2>\"],\r\n            [\"Header 3\", \"<h3>\"]," +
                "  [\"Header 4\",\"<h4>\"],  [\"Header 5\",\"<h5>\"],\r\n            [\"Header 6\",\"<h6>\"]],\r\n   " +
                "     useCSS:       false, // use CSS to style HTML when possible (not supported in ie)" +
                "\r\n        docType:      // Document type contained within the editor\r\n            \'<!D" +
                "OCTYPE HTML>\',\r\n        docCSSFile:   \'");
        // Prefix for the stylesheet that the editor's inner document loads through the docCSSFile
        // option.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("css/cleditorstyles.css?");
        // The value of GetWebversion(false), HTML-encoded by HttpUtility, becomes the query part
        // of that stylesheet URL, so the URL changes whenever the version changes.
        writer.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
        // Opens the bodyStyle string with margin, font and cursor; the colour pair written next
        // completes it.
        writer.Write("\',\r\n        bodyStyle:    // style to assign to document body contained with" +
                "in the editor\r\n            \"margin:4px; font:10pt Arial,Verdana; cursor:text;");
        // The colour pair depends on the current user's DarkMode. It is decided on the server
        // while writing, so the choice is fixed in this response.
        if (LS.User.Current().DarkMode)
        {
            // Dark background (#323130) with light grey text (#cccccc).
            writer.Write("background:#323130;color:#cccccc;");
        }
        else
        {
            // White background with black text.
            writer.Write("background:#ffffff;color:#000000;");
        }
        // Clicks on editor buttons and popup entries are forwarded to #dropzone. Removing an
        // attachment link removes its row. textwriter types an element's text out at one character
        // per delay ms, showing delimiter on odd steps. Any mouse move over the body copies the
        // editor that last had a context menu back into its textarea and forgets it.
        // createCLeditor caps height at 600. It lays a drop zone over the editing area, starting
        // 26px down and height minus 25 tall, at z-index 3 above the iframe's 2, so drops land on
        // the zone first.
        writer.Write("\"\r\n    };\r\n}\r\n\r\n$(document).on(\'click\', \'.cleditorButton, .cleditorPopup di" +
                "v\', function() {\r\n    $(\'#dropzone\').trigger(\'click\');\r\n});\r\n\r\n$(document).on(\'click\'," +
                " \'.inlineattachment a, .templateattachment a\', function(e) {\r\n    e.preventDefault();" +
                "\r\n    $(this).parent().remove();\r\n});\r\n\r\n$.fn.textwriter = function(delimiter, delay) {\r" +
                "\n    this.each(function() {\r\n        var $ele = $(this), str = $ele.text(), progress =" +
                " 0;\r\n        $ele.text(\'\');\r\n        var timer = setInterval(function() {\r\n            $" +
                "ele.text(str.substring(0, progress++) + (progress & 1 ? delimiter : \'\'));\r\n            if" +
                " (progress >= str.length) clearInterval(timer);\r\n        }, delay);\r\n    });\r\n    return" +
                " this;\r\n};\r\n\r\nwindow.inlineattachmentteller = 0;\r\nwindow.templateattachmentteller = 0" +
                ";\r\nwindow.pastedimageteller = 0;\r\n\r\nfunction hideContextMenu(){\r\n    if(window.contex" +
                "tMenuEditor != undefined){\r\n        var editor = $(window.contextMenuEditor).cleditor()" +
                "[0];\r\n        if(editor != undefined) editor.updateTextArea();\r\n    }\r\n    window.contex" +
                "tMenuEditor = undefined;\r\n}\r\n$(document).on(\'mousemove\', \'body\', function() {hideContextM" +
                "enu();});\r\n\r\nfunction createCLeditor(textareaid, file_wrap_list, inlineattachments, wi" +
                "dth, height, internal) {\r\n\r\n    if(height > 600) height = 600;\r\n\r\n    $(\'#\' + texta" +
                "reaid).cleditor(cleditorOptions(width, height, internal));\r\n    $(\'#\' + textareaid).clo" +
                "sest(\'.cleditorMain\').css(\'position\', \'relative\').append(\'<div id=\"dropzone\' + textar" +
                "eaid + \'\" style=\"position: absolute; left: 0px; top: 26px; width: 100%; height: \' + (hei" +
                "ght - 25) + \'px; z-index: 3;\"></div>\');\r\n    $(\'#\' + textareaid).closest(\'.cleditorMa" +
                "in\').find(\'iframe\').css({ \'z-index\': \'2\', \'position\': \'absolute\' });\r\n\r\n    ");
        // In dark mode, the editor iframe's own html element is also coloured; this too is decided
        // on the server.
        if (LS.User.Current().DarkMode)
        {
            // Gives the iframe's html element the same background and text colours as the dark
            // bodyStyle.
            writer.Write("$(\'#\' + textareaid).closest(\'.cleditorMain\').find(\'iframe\').contents().fin" +
                    "d(\"html\").css({\'background\':\'#323130\', \'color\':\'#cccccc\'});");
        }
        // Clicking the drop zone lowers it to z-index 1 so later clicks reach the editor; blurring
        // the editor raises it back to 3. Dropped images other than .tiff are inserted into the
        // editor as data URLs. Other files become a labelled row with hidden inputs numbered by
        // window.inlineattachmentteller, and the element named by inlineattachments receives the
        // current count. The icon request then posts the counter value together with the file
        // name.
        writer.Write("\r\n\r\n    $(\'#\' + textareaid).closest(\'.cleditorMain\').attr(\'id\', \'dropedi" +
                "tor\' + textareaid);\r\n    $(document).on(\'click\', \'#dropzone\' + textareaid + \', #\'+text" +
                "areaid+\"iframe\", function () { \r\n        $(this).css(\'z-index\', \'1\'); \r\n        if(win" +
                "dow.chrome){\r\n                var win = $(\'#\' + textareaid).cleditor()[0].$frame[0].co" +
                "ntentWindow;\r\n                var range = win.document.createRange();\r\n                " +
                "range.setStart(win.document.body, 0);\r\n                range.setEnd(win.document.body, " +
                "0);\r\n                win.document.body.focus();\r\n        }else{\r\n            $(\'#\' + t" +
                "extareaid).cleditor()[0].focus(); \r\n        }\r\n\r\n    });\r\n    if($(\'#\' + textareaid)." +
                "cleditor()[0] != undefined) $(\'#\' + textareaid).cleditor()[0].blurred(function () { $(\'" +
                "#dropzone\' + textareaid).css(\'z-index\', \'3\'); });\r\n    \r\n    DragUpload(\'dropeditor" +
                "\' + textareaid, function (e, file) {\r\n        if (file.type.indexOf(\'image\') > -1 && fi" +
                "le.name.indexOf(\'.tiff\') == -1) {\r\n            var imagetext = \'<span><img style=\"max-" +
                "width: 950px;\" src=\"\' + this.result + \'\" alt=\"\' + file.name + \'\"/></span>\';\r\n          " +
                "  $(\'#\' + textareaid).cleditor()[0].execCommand(\'inserthtml\', imagetext);\r\n            " +
                "$(\'#\' + textareaid).cleditor()[0].updateFrame();\r\n            $(\'#\' + textareaid).cleditor" +
                "()[0].focus();\r\n        }\r\n        else {\r\n            window.inlineattachmentteller++;" +
                "\r\n            $(\'#\' + textareaid).closest(\'form\').find(\'.MultiFile-list\').append(\'<div class" +
                "=\"MultiFile-label inlineattachment\"><a class=\"MultiFile-remove\" href=\"#\">x</a><span c" +
                "lass=\"MultiFile-title\" title=\"File selected: \' + file.name + \'\"><b>\' + file.name + " +
                "\'</b></span><input type=\"hidden\" id=\"inlineattachment\' + window.inlineattachmentteller + " +
                "\'\" name=\"inlineattachment\' + window.inlineattachmentteller + \'\" value=\"\' + this.resul" +
                "t + \'\"/><input type=\"hidden\" id=\"inlineattachmentname\' + window.inlineattachmentteller" +
                " + \'\" name=\"inlineattachmentname\' + window.inlineattachmentteller + \'\" value=\"\' + file" +
                ".name + \'\"/></div>\');\r\n            $(\'#\' + textareaid).closest(\'form\').find(\'.Multi" +
                "File-list\').find(\'> div:last-child\').effect(\'highlight\', 1000);\r\n            $(\'#\' + i" +
                "nlineattachments).val(window.inlineattachmentteller);\r\n\r\n            $.post(\'");
        // Prefix for the helpdesk call that returns an icon name for the dropped file.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // The icon defaults to page_white.png when the reply has Error. The row is found through
        // the teller echoed back in AddedRows[0][0], not the live counter, because more files may
        // have been dropped before this reply arrives.
        writer.Write("helpdesk/HelpdeskActions.aspx?action=geticon\', {file:file.name, teller:wind" +
                "ow.inlineattachmentteller}, function(data) {\r\n                data = JSON.parse(da" +
                "ta);\r\n                var icon = \'page_white.png\';\r\n                if(!data.Error) {" +
                "\r\n                    icon = data.Emsg;\r\n                }\r\n                $(\'#\' + text" +
                "areaid).closest(\'form\').find(\'.MultiFile-list\').find(\'#inlineattachment\' + data.AddedR" +
                "ows[0][0]).prev().html(\'&nbsp;<img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
        // Prefix in front of the returned icon file name.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Puts the icon before the file name label, then syncs the editor's textarea. Auto-resize
        // is applied only when the editor is not inside a jQuery UI dialog's content.
        writer.Write("images/\' + icon + \'\" alt=\"\"/>\' + $(\'#\' + textareaid).closest(\'form\').find(\'.M" +
                "ultiFile-list\').find(\'#inlineattachment\' + data.AddedRows[0][0]).prev().html());\r\n" +
                "            }); \r\n        }\r\n        $(\'#\' + textareaid).cleditor()[0].updateTextAre" +
                "a();\r\n    });\r\n    $(\'#dropeditor\' + textareaid + \' textarea\').css({ \'position\': \'abso" +
                "lute\', \'z-index\': \'2\' });\r\n    /*$(\'#dropeditor\' + textareaid).resizable({ handles: \'" +
                "s\', minHeight: \'150\', resize: function () { \r\n            $(\'#dropeditor\' + textareaid" +
                " + \' iframe, #dropeditor\' + textareaid + \' #dropzone\' + textareaid + \', #dropeditor\' + te" +
                "xtareaid + \' textarea\').css(\'height\', $(\'#dropeditor\' + textareaid).height() - 27 + \'px\');" +
                " \r\n        } \r\n    });*/\r\n    \r\n    if($(\'#\' + textareaid).closest(\'.ui-dialog-content" +
                "\').length === 0) cleditorAutoResize(textareaid);\r\n    \r\n    ");
        // The insert-template link is written only when the current user's IsAgent returns true;
        // other users get a toolbar without it.
        if (LS.User.Current().IsAgent())
        {
            // Markup for the template link, appended as a floated span to the editor toolbar.
            writer.Write("$(\'#\' + textareaid).closest(\'.cleditorToolbar\').append(\'<span id=\"inserte" +
                    "mplatespan\" style=\"float: left; padding-left: 5px; margin-top: 5px; position: rel" +
                    "ative;\"><a href=\"#\" style=\"margin-top: -4px; color: black;\" id=\"inserttemplate\">" +
                    "");
            // Link text, the LS.Tr.Do result for 'Insert template'.
            writer.Write(System.Convert.ToString(LS.Tr.Do("Insert template", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
            // Closes the anchor, the span and the surrounding JavaScript string.
            writer.Write("</a></span>\');");
        }
        // A paste into the editor body syncs the textarea after a zero-delay timeout, once the
        // pasted content is in place. In Chrome, paste is handled by hand. HTML is inserted with
        // its StartFragment and EndFragment markers removed; otherwise plain text is inserted. A
        // first clipboard item that is a file is read as a data URL and inserted as an image.
        // calculateEditorBarPosition pins the toolbar under the dialog title bar, at the window
        // top, or at the editor's bottom edge, and clears the pinning otherwise.
        // makeTicketHistoryItem then builds a rule suffix when ruleName is non-empty.
        writer.Write("\r\n\r\n    // handle contextmenu paste\r\n    $(\'#dropeditor\' + textareaid + \' if" +
                "rame\').attr(\'id\', textareaid + \'iframe\');\r\n    $(\'#dropeditor\' + textareaid + \' ifra" +
                "me\').contents().find(\"body\").unbind(\'paste\');\r\n    $(\'#dropeditor\' + textareaid + \' ifr" +
                "ame\').contents().find(\"body\").bind(\'paste\', function() {\r\n        setTimeout(function()" +
                " { $(\'#\' + textareaid).cleditor()[0].updateTextArea();}, 0);\r\n    });\r\n\r\n    $(\'.cleditor" +
                "Popup\').find(\'input, textarea\').addClass(\'stylish\');\r\n\r\n    $(\'#\' + textareaid).cleditor" +
                "()[0].focus(function() {\r\n        setTimeout(function() {window.isActive = true;}, 200);" +
                "\r\n    });\r\n    var iframe = $(\'#\' + textareaid + \'iframe\').contents();\r\n    iframe.on(\"" +
                "paste\", function(event){\r\n        if (window.chrome){\r\n\r\n            event.preventDefa" +
                "ult();\r\n\r\n            var htmlContent = $((event.clipboardData || event.originalEvent.cli" +
                "pboardData).getData(\"text/html\"));\r\n\r\n            var editor = $(\'#\'+textareaid).cleditor" +
                "()[0];\r\n            editor.focus();\r\n\r\n            /*$.each(htmlContent, function(){ \r\n       " +
                "         if($(this).is(\"style\")){\r\n                    $(\'#\' + textareaid + \'iframe\').co" +
                "ntents().find(\'body\').prepend($(this));\r\n                }\r\n            });*/\r\n\r\n         " +
                "   if((event.clipboardData || event.originalEvent.clipboardData).getData(\"text/html\") !=" +
                " \'\') editor.execCommand(\'inserthtml\', (event.clipboardData || event.originalEvent.clipboar" +
                "dData).getData(\"text/html\").replace(/<!--StartFragment-->/g, \'\').replace(/<!--EndFragme" +
                "nt-->/g, \'\'));\r\n            else if((event.clipboardData || event.originalEvent.clipboardDa" +
                "ta).getData(\"text/plain\") != \'\') editor.execCommand(\'inserttext\', (event.clipboardData |" +
                "| event.originalEvent.clipboardData).getData(\"text/plain\"));\r\n\r\n            var items = " +
                "(event.clipboardData || event.originalEvent.clipboardData).items;\r\n            if(item" +
                "s != undefined) {\r\n                var reader = new FileReader();\r\n                read" +
                "er.onload = function(event) {\r\n                    editor.execCommand(\'inserthtml\', \'<im" +
                "g src=\\\"\' + event.target.result + \'\\\" alt=\\\"\\\">\', false);\r\n                };\r\n          " +
                "      \r\n                if(items[0] != undefined) {\r\n                    var blob = it" +
                "ems[0].getAsFile();\r\n                    if(blob != null){\r\n                        reade" +
                "r.readAsDataURL(blob);\r\n                        event.preventDefault();\r\n                  " +
                "  }\r\n                }\r\n            }\r\n            \r\n            $(\'#\' + textareaid).cl" +
                "editor()[0].updateFrame();\r\n        }  \r\n    });\r\n    \r\n    $(\'#dropeditor\' + textarea" +
                "id + \' iframe\').contents().find(\"body\").unbind(\'contextmenu\');\r\n    $(\'#dropeditor\' + " +
                "textareaid + \' iframe\').contents().find(\"body\").bind(\'contextmenu\', function() {\r\n     " +
                "   window.contextMenuEditor = \'#\' + textareaid;\r\n    });\r\n    \r\n    iframe.on(\'mouseove" +
                "r\', \'a\',  function () { if($(this).attr(\"title\") === undefined || $(this).attr(\"title" +
                "\") == \"\") { $(this).attr(\"title\", $(this).attr(\"href\")); } });\r\n\r\n    $(\'#dropeditor\' " +
                "+ textareaid).parents().find(\".ui-dialog-content\").scroll(function () {\r\n        cal" +
                "culateEditorBarPosition(textareaid);\r\n    });\r\n\r\n    $(window).scroll(function () {\r\n   " +
                "     if($(\'#dropeditor\' + textareaid).parents().find(\".ui-dialog[aria-describedby=\'" +
                "DialogLoader\']\").length != 0 || $(\'#dropeditor\' + textareaid).parents().find(\".ui-dial" +
                "og[aria-describedby=\'DialogLoaderAppend\']\").length != 0){\r\n            calculateEditor" +
                "BarPosition(textareaid);\r\n        }\r\n    });\r\n    \r\n    //setTimeout(function() {$(\'#" +
                "\' + textareaid).cleditor().trigger(\'change\')}, 1);\r\n\r\n    var popupZIndex = $(\'.cleditor" +
                "Popup\').first().css(\'z-index\');\r\n    if(popupZIndex !== undefined && popupZIndex !== \'" +
                "\') {\r\n        $(\'.cleditorPopup\').css(\'z-index\', parseInt(popupZIndex) + 1);\r\n    }\r\n}\r\n" +
                "\r\n    function calculateEditorBarPosition(textareaid){\r\n        var editor = $(\'#drope" +
                "ditor\' + textareaid);\r\n            if (editor.length != 0) {\r\n                var bar =" +
                " editor.find(\'.cleditorToolbar\');\r\n                var dialog = editor.parents().find(\"" +
                ".ui-dialog[aria-describedby=\'DialogLoader\']\");\r\n                if(dialog.length == 0 )" +
                " dialog = editor.parents().find(\".ui-dialog[aria-describedby=\'DialogLoaderAppend\']\");\r\n" +
                "                var header = dialog.find(\".ui-dialog-titlebar\");\r\n                var h" +
                "eaderBottom = header.offset().top + header.outerHeight() - $(window).scrollTop();\r\n     " +
                "           var editorTop = editor.offset().top - $(window).scrollTop(); \r\n              " +
                "  var barBottom = bar.offset().top + bar.outerHeight() - $(window).scrollTop();\r\n      " +
                "          var editorBottom = editor.offset().top + editor.outerHeight() - $(window).scro" +
                "llTop();\r\n                var buttonPaneTop = dialog.find(\".ui-dialog-buttonpane\").offse" +
                "t().top - $(window).scrollTop();\r\n                var leftPos = editor.offset().left + " +
                "2;\r\n                var width = editor.outerWidth()-2;\r\n                if (headerBottom " +
                "< 0 && (editorTop <= headerBottom || editorTop <= 0) && bar.outerHeight() <= editorBotto" +
                "m && bar.outerHeight() < buttonPaneTop) {\r\n                    bar.css(\"top\", 0);\r\n        " +
                "            bar.css(\"left\", leftPos);\r\n                    bar.css(\"width\", width);\r\n     " +
                "               bar.css(\"position\", \"fixed\");\r\n                    bar.css(\"z-index\", 89);" +
                "\r\n                } else if (editorTop <= headerBottom && headerBottom + bar.outerHeight" +
                "() <= editorBottom && headerBottom + bar.outerHeight()< buttonPaneTop) {\r\n               " +
                "     bar.css(\"top\", headerBottom);\r\n                    bar.css(\"left\", leftPos);\r\n   " +
                "                 bar.css(\"width\", width);\r\n                    bar.css(\"position\", \"fixed" +
                "\");\r\n                    bar.css(\"z-index\", 89);\r\n                } else if (barBottom " +
                ">= editorBottom && editorBottom > 0 && editorBottom - bar.outerHeight() < buttonPaneTop) " +
                "{\r\n                    bar.css(\"top\", editorBottom - bar.outerHeight());\r\n              " +
                "      bar.css(\"left\", leftPos);\r\n                    bar.css(\"width\", width);\r\n         " +
                "           bar.css(\"position\", \"fixed\");\r\n                    bar.css(\"z-index\", 89);\r\n " +
                "               }\r\n                else {\r\n                    bar.css(\"top\", \'\');\r\n    " +
                "                bar.css(\"left\", \'\');\r\n                    bar.css(\"width\", \'\');\r\n          " +
                "          bar.css(\"position\", \'\');\r\n                    bar.css(\"z-index\", \'\');\r\n         " +
                "       }\r\n            }\r\n    }\r\n\r\nfunction replaceSelectedText(replacementText) {\r\n    v" +
                "ar sel, range;\r\n    if (window.getSelection) {\r\n        sel = window.getSelection();\r\n " +
                "       if (sel.rangeCount) {\r\n            range = sel.getRangeAt(0);\r\n            range.d" +
                "eleteContents();\r\n            range.insertNode(document.createTextNode(replacementText)" +
                ");\r\n        }\r\n    } else if (document.selection && document.selection.createRange) {\r" +
                "\n        range = document.selection.createRange();\r\n        range.text = replacementTe" +
                "xt;\r\n    }\r\n}\r\n\r\n\r\nfunction makeTicketHistoryItem(typeID, action, actionName, type" +
                ", iconColor, name, newValue, ruleName) {\r\n    var ruleText = ruleName === undefined ||" +
                " ruleName === null || ruleName === \'\' ? \'\' : (\' (\' + htmlEncode(\'");
        // Caption inside the rule suffix '(caption: ruleName)'. htmlEncode escapes the caption and
        // the rule name together in the browser.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Dispatching rule", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The switch compares typeID with each historyType member by strict equality, so typeID
        // must have the same type as those members.
        writer.Write(": \' + ruleName + \')\'));\r\n    var text = \'\';\r\n    switch(typeID) {\r\n        " +
                "case historyType.StatusChanged:\r\n            text = htmlEncode(\'");
        // Caption for a state change. The state name follows, with its first letter capitalised.
        writer.Write(System.Convert.ToString(LS.Tr.Do("State changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // iconColor goes into the style attribute before 'float: none;', so for this type it
        // carries CSS text rather than a plain colour.
        writer.Write("\') + \' <b class=\"ticketstate\" style=\"\' + iconColor + \' float: none;\">\' + cap" +
                "italizeFirstLetter(actionName) + \'<\\/b>\';\r\n            break;\r\n        case historyT" +
                "ype.TypeChanged:\r\n            text = htmlEncode(\'");
        // Caption for a type change. Here iconColor is an icon file name under helpdesk/icons.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Type changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' <img alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // The priority case follows. Its iconColor is appended to the badge's inline style after
        // the padding rule.
        writer.Write("helpdesk/icons/\' + iconColor + \'\" align=\"absbottom\" width=\"16\" height=\"16\"" +
                "\\/>&nbsp;<b>\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\r\n            break;\r\n      " +
                "  case historyType.PriorityChanged:\r\n            text = htmlEncode(\'");
        // Caption for a priority change.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Priority changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // For a team change, iconColor is used as a CSS colour value on the team name.
        writer.Write("\') + \' <b style=\"border-radius: 6px; color: #ffffff; font-weight: bold; box-s" +
                "hadow: 1px 1px 4px #BBBBBB; padding: 2px;\' + iconColor + \'\">\' + capitalizeFirstLetter(ac" +
                "tionName) + \'<\\/b>\';\r\n            break;\r\n        case historyType.TeamChanged:\r\n       " +
                "     text = htmlEncode(\'");
        // Caption for a team change.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Team changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Agent assignment. actionName, the agent, is added without htmlEncode, so it is inserted
        // as HTML.
        writer.Write("\') + \' <b style=\"color:\' + iconColor + \'; font-weight: normal;\">\' + capitaliz" +
                "eFirstLetter(actionName) + \'<\\/b>\';\r\n            break;\r\n        case historyType.Age" +
                "ntAssigned:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user--arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption before the assigned agent's name.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Assigned to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Deadline change appends action as already formatted text after the caption.
        writer.Write("\') + \' <b>\' + actionName + \'<\\/b>\';\r\n            break;\r\n        case histo" +
                "ryType.DeadlineChanged:\r\n            text = \'<img alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/clock.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEnco" +
                "de(\'");
        // Caption for a deadline change.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Deadline changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Asset added. iconColor is the asset's image file name and actionName the asset's name.
        writer.Write("\') + \' \' + action;\r\n            break;\r\n        case historyType.AssetAdded:" +
                "\r\n            text = htmlEncode(\'");
        // First part of the asset caption, placed before the asset's icon.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Asset", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' <img alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/\' + iconColor + \'\" align=\"absbottom\" width=\"16\" height=\"16\"\\/>&nbsp;<" +
                "b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
        // Trailing word of the asset-added caption.
        writer.Write(System.Convert.ToString(LS.Tr.Do("added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Task added. action is the event title shown in bold.
        writer.Write("\');\r\n            break;\r\n        case historyType.TaskAdded:\r\n            text" +
                " = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/date_add.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption for an added event.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Event added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Merge. Here type is the other ticket's number, shown after '#'.
        writer.Write("\') + \': <b>\' + action + \'<\\/b>\';\r\n            break;\r\n        case historyTy" +
                "pe.Merged:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/arrow-merge.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
        // Word 'Ticket' before the merged ticket's number.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp<b>#\' + type + \'<\\/b>&nbsp;\' + htmlEncode(\'");
        // Closing phrase of the merge caption.
        writer.Write(System.Convert.ToString(LS.Tr.Do("merged into this ticket", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Flagged. action '1' or 'True' means a follow-up was added; any other value means it was
        // removed. When added, iconColor picks the flag image, e.g. 'red' gives flag_red.png.
        writer.Write("\');\r\n            break;\r\n        case historyType.Flagged:\r\n            text" +
                " = (action == \'1\' || action == \'True\' ) ? (\'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/flag_\' + iconColor + \'.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncod" +
                "e(\'");
        // Caption for an added follow-up.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Follow up added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // A positive type adds the day count, so 3 gives ': 3 days'. 0 gives ': today'. A negative
        // or missing type adds nothing.
        writer.Write("\') + (type > 0 ? (\': \' + type + \' \' + htmlEncode(\'");
        // Unit word after the day count.
        writer.Write(System.Convert.ToString(LS.Tr.Do("days", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\')) : (type == 0 ? \': \' + htmlEncode(\'");
        // Word used when type is exactly 0.
        writer.Write(System.Convert.ToString(LS.Tr.Do("today", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') : \'\'))) : \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/flag_grey.png\" height=\"16\" width=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption for a removed follow-up, shown next to the grey flag.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Follow up removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Public note added, using note3.png; the internal note case that follows uses note.gif.
        writer.Write("\');\r\n            break;\r\n        case historyType.AddedPublicNote:\r\n      " +
                "      text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/note3.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        // Caption for an added public note.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Note added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\');\r\n            break;\r\n        case historyType.AddedInternalNote:\r\n      " +
                "      text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/note.gif\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        // Caption for an added internal note.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Internal note added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Ticket created, with the startnew16 icon.
        writer.Write("\');\r\n            break;\r\n        case historyType.TicketCreated:\r\n            " +
                "text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/startnew16.png\"\\/> \' + htmlEncode(\'");
        // Caption for a created ticket.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket created", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Asset removed mirrors asset added: iconColor is the image file and actionName the asset.
        writer.Write("\');\r\n            break;\r\n        case historyType.AssetRemoved:\r\n          " +
                "  text = htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Asset", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' <img alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/\' + iconColor + \'\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;<" +
                "b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
        // Trailing word of the asset-removed caption.
        writer.Write(System.Convert.ToString(LS.Tr.Do("removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Task removed shows the event title from action in bold.
        writer.Write("\');\r\n            break;\r\n        case historyType.TaskRemoved:\r\n            te" +
                "xt = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/date_delete.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
        // Caption for a removed event.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Event removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Custom field added. actionName is the field, and name is the person shown after the 'by'
        // caption.
        writer.Write("\') + \': <b>\' + action + \'<\\/b>\';\r\n            break;\r\n        case historyT" +
                "ype.CustomfieldAdded:\r\n            text = htmlEncode(\'");
        // Leading caption for the three custom field cases.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Custom field", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' <img alt=\"\" align=\"absbottom\" width=\"16\" height=\"16\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/customfields.png\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
        // The 'added' and 'by' results are written as two separate LS.Tr.Do results, joined by a
        // space inside one htmlEncode argument.
        writer.Write(System.Convert.ToString(LS.Tr.Do("added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write(" ");
        writer.Write(System.Convert.ToString(LS.Tr.Do("by", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // A non-blank newValue adds a value line. A value containing '<ul' gets no trailing <br/>,
        // since the list already starts on its own line.
        writer.Write("\') + \' <b>\' + name + \'<\\/b>\';\r\n            if($.trim(newValue) != \'\') text +" +
                "= \'<br />\' + \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption before the added value.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Value", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Custom field removed follows; actionName and name keep the same meaning.
        writer.Write("\') + \':&nbsp;\' + newValue + (newValue.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\r\n" +
                "            break;\r\n        case historyType.CustomfieldRemoved:\r\n            text = html" +
                "Encode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Custom field", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' <img alt=\"\" align=\"absbottom\" width=\"16\" height=\"16\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/customfields.png\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
        // Word 'removed' in the removal caption, followed by 'by'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write(" ");
        writer.Write(System.Convert.ToString(LS.Tr.Do("by", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The old value comes from action and is shown only when it is non-blank after trimming.
        writer.Write("\') + \' <b>\' + name + \'<\\/b>\';\r\n            if($.trim(action) != \'\') text += \'<" +
                "br />\' + \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption before the old value of a removed field.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Old value", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Custom field altered follows.
        writer.Write("\') + \':&nbsp;\' + action + (action.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\r\n     " +
                "       break;\r\n        case historyType.CustomfieldAltered:\r\n            text = htmlEn" +
                "code(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Custom field", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' <img alt=\"\" align=\"absbottom\" width=\"16\" height=\"16\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/customfields.png\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
        // Word 'altered' in the change caption, followed by 'by'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("altered", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write(" ");
        writer.Write(System.Convert.ToString(LS.Tr.Do("by", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The old and new values are shown only when they differ after trimming. Equal values
        // leave just the caption line.
        writer.Write("\') + \' <b>\' + name + \'<\\/b>\';\r\n            if($.trim(newValue) != $.trim(actio" +
                "n)) {\r\n                text += \'<br />\' + \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption before the old value, taken from action.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Old value", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \':&nbsp;\' + action + (action.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\r\n       " +
                "         text += \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
        // Caption before the new value, taken from newValue.
        writer.Write(System.Convert.ToString(LS.Tr.Do("New value", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Dispatcher rule applied shows the rule's name from actionName after the caption.
        writer.Write("\') + \':&nbsp;\' + newValue + (newValue.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\r\n" +
                "            }\r\n            break;\r\n        case historyType.DispatcherRuleApplied:\r\n " +
                "           text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/application--arrow.png\"\\/> \' + htmlEncode(\'");
        // Caption for an applied dispatching rule.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket dispatching rule applied", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Declared as spam shows the ignore icon with the 'Ignored' caption.
        writer.Write("\') + \': \' + actionName;\r\n            break;\r\n        case historyType.Decla" +
                "redAsSpam:\r\n            text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" s" +
                "rc=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/layout_ignore.png\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ignored", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Not spam shows the enabled icon with the 'Undo ignore' caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.NotSpam:\r\n            text =" +
                " \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/layout_enabled.png\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Undo ignore", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Edited note shows the note_edit icon and caption without further arguments.
        writer.Write("\');\r\n            break;\r\n        case historyType.EditedNote:\r\n            te" +
                "xt = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/note_edit.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Note edited", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Edited task shows the date_edit icon and caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.EditedTask:\r\n            text" +
                " = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/date_edit.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Event edited", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // User data altered shows only the user-edit icon and caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.UserDataAltered:\r\n          " +
                "  text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user-edit.png\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("User data altered", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Ticket user altered. iconColor holds the previous user and newValue the new one.
        writer.Write("\');\r\n            break;\r\n        case historyType.TicketuserAltered:\r\n      " +
                "      text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/groups.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket user altered", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \' \' + htmlEncode(\'");
        // The LS.Tr.Do result for 'from' is lower-cased with ToLowerInvariant on the server before
        // writing, so its case does not depend on the server culture.
        writer.Write(System.Convert.ToString(LS.Tr.Do("from", LS.Tr.TranslationEncoding.HtmlServerEncoded).ToLowerInvariant()));
        writer.Write("\') + \' <b>\' + iconColor + \'</b> \' + htmlEncode(\'");
        // The LS.Tr.Do result for 'to' is lower-cased the same way.
        writer.Write(System.Convert.ToString(LS.Tr.Do("to", LS.Tr.TranslationEncoding.HtmlServerEncoded).ToLowerInvariant()));
        // The three SLA cases that follow share one alarm-clock icon.
        writer.Write("\') + \' <b>\' + newValue + \'</b>\';\r\n            break;\r\n        case historyTy" +
                "pe.TicketSLAchanged:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlE" +
                "ncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket SLA changed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // An increase in SLA time uses the same icon and caption as an SLA change.
        writer.Write("\');\r\n            break;\r\n        case historyType.TicketSLAtimeincreased:\r\n " +
                "           text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlE" +
                "ncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket SLA changed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // A custom SLA being added has its own caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.CustomSLAadded:\r\n          " +
                "  text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlE" +
                "ncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Custom SLA added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // SLARemoved appends with +=, but text is still '' at this point, so the result equals a
        // plain assignment.
        writer.Write("\');\r\n            break;\r\n        case historyType.SLARemoved:\r\n            te" +
                "xt += \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlEn" +
                "code(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("SLA removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Note added and state changed combines the note caption with the state caption, aligned
        // absmiddle. iconColor again carries CSS text for the state badge.
        writer.Write("\');\r\n            break;\r\n        case historyType.NoteAddedAndStateChanged:" +
                "\r\n            text = \'<img alt=\"\" align=\"absmiddle\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/note3.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Note added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("and", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("State changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Created and assigned follows, joining the created caption with the assignment caption
        // and the agent from actionName.
        writer.Write("\') + \'&nbsp;<b class=\"ticketstate\" style=\"\' + iconColor + \' float: none;\">\' + " +
                "capitalizeFirstLetter(actionName) + \'<\\/b>\';\r\n            break;\r\n        case histo" +
                "ryType.TicketCreatedAndAgentAssigned:\r\n            text = \'<img width=\"16\" height=\"1" +
                "6\" align=\"absbottom\" alt=\"\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/startnew16.png\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket created", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("and", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user--arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Assigned to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Subscriber added and subscriber type altered share one case; actionName is the
        // subscriber.
        writer.Write("\') + \' <b>\' + actionName + \'<\\/b>\';\r\n            break;\r\n        case" +
                " historyType.SubscriberAdded:\r\n        case historyType.Subscribertypealtered:\r\n      " +
                "      text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Only a typeID of exactly 32 gets the 'subscribed as' caption; every other typeID
        // reaching this case gets the 'changed to' caption.
        writer.Write("images/layer--arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + " +
                "\'<\\/b>&nbsp;\' + (typeID == 32 ? htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("subscribed as", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') : htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("ticket subscription changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // type then picks the subscription kind: 1, 2 or 3. Any other value adds no kind text
        // after the colon.
        writer.Write("\')) + \': \';\r\n            switch (type) {\r\n                case 1:\r\n          " +
                "          text += \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/agent.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
        // Kind 1 caption.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Secondary agent", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\');\r\n                    break;\r\n                case 2:\r\n                 " +
                "   text += \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/note.gif\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
        // Kind 2 caption.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Limited to internal notes", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\');\r\n                    break;\r\n                case 3:\r\n                  " +
                "  text += \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/eye.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
        // Kind 3 caption.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Can only view ticket", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Subscriber removed. actionName is the removed subscriber.
        writer.Write("\');\r\n            }\r\n            break;\r\n        case historyType.Subscribe" +
                "rremoved:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/layer--minus.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + " +
                "\'<\\/b>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("ticket subscription removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Unassigned. actionName is the agent no longer assigned.
        writer.Write("\');\r\n            break;\r\n        case historyType.Unassigned:\r\n            t" +
                "ext = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user--minus.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + " +
                "\'<\\/b>&nbsp;\' + htmlEncode(\'");
        // The 'unassigned' result is lower-cased on the server before writing.
        writer.Write(System.Convert.ToString(LS.Tr.Do("unassigned", LS.Tr.TranslationEncoding.HtmlServerEncoded).ToLowerInvariant()));
        // Agent transfer on the user side. actionName and iconColor are the names on either side
        // of the literal 'to'.
        writer.Write("\');\r\n            break;\r\n        case historyType.AgentTransferClient:\r\n    " +
                "        text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/agent_transfer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(" +
                "\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Agent transfer", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;(\' + htmlEncode(\'");
        // Word shown in parentheses for the user-side transfer.
        writer.Write(System.Convert.ToString(LS.Tr.Do("user", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'): <b>\' + actionName + \'<\\/b>&nbsp;to&nbsp;<b>\' + iconColor + \'<\\/b>\';\r\n " +
                "           break;\r\n        case historyType.AgentTransferAgent:\r\n            text = \'<i" +
                "mg alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/agent_transfer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(" +
                "\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Agent transfer", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;(\' + htmlEncode(\'");
        // Word shown in parentheses for the agent-side transfer.
        writer.Write(System.Convert.ToString(LS.Tr.Do("agent", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Created duplicate and duplicated from both show the other ticket's number from action
        // after '#'.
        writer.Write("\') + \'): <b>\' + actionName + \'<\\/b>&nbsp;to&nbsp;<b>\' + iconColor + \'<\\/b>\';\r" +
                "\n            break;\r\n        case historyType.CreatedDuplicate:\r\n            text = \'<" +
                "img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/startnew16_arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(" +
                "\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Created duplicate", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;<b>#\' + action + \'<\\/b>\';\r\n            break;\r\n        case hist" +
                "oryType.DuplicatedFrom:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/startnew16_arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(" +
                "\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Duplicated from", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // CC user removed. iconColor holds the user's name.
        writer.Write("\') + \'&nbsp;<b>#\' + action + \'<\\/b>\';\r\n            break;\r\n        case hist" +
                "oryType.CCClientRemoved:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user-delete.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + iconColor + \'<" +
                "\\/b>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("removed as CC user", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // CC user added. iconColor again holds the user's name.
        writer.Write("\');\r\n            break;\r\n        case historyType.CCClientAdded:\r\n         " +
                "   text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/users--plus.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + iconColor + " +
                "\'<\\/b>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("added as CC user", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Set personal shows only its icon and caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.SetPersonal:\r\n            t" +
                "ext = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user_comment.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Set personal", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Unset personal shows only its icon and caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.UnsetPersonal:\r\n          " +
                "  text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user_comment_del.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(" +
                "\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Unset personal", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Event removed from ticket shows the date_link icon and caption.
        writer.Write("\');\r\n            break;\r\n        case historyType.TaskRemovedFromTicket:\r\n  " +
                "          text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/date_link.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Event removed from ticket", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // User transfer. actionName and iconColor are the names on either side of 'to'.
        writer.Write("\');\r\n            break;\r\n        case historyType.UserTransfer:\r\n            " +
                "text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/user_transfer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("User transfer", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Ticket edited covers changes to subject or description.
        writer.Write("\') + \': <b>\' + actionName + \'<\\/b>&nbsp;to&nbsp;<b>\' + iconColor + \'<\\/b>\';\r\n " +
                "           break;\r\n        case historyType.TicketEdited:\r\n            text = \'<img alt" +
                "=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/layout_wrench.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ticket subject/description edited", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Time worked edited follows.
        writer.Write("\');\r\n            break;\r\n        case historyType.TimeWorkedEdited:\r\n          " +
                "  text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/hammer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Time worked of note set to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // action is decoded through a detached textarea's .html().text(), so '1&amp;2' shows as
        // '1&2'. Internal note with state change then mirrors the public-note version.
        writer.Write("\') + \':&nbsp\' + $(\"<textarea/>\").html(action).text();\r\n            break;\r\n    " +
                "    case historyType.TimeWorkedRemoved:\r\n            text = \'<img alt=\"\" align=\"absb" +
                "ottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/hammer--minus.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Time worked of note removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\');\r\n            break;\r\n        case historyType.InternalNoteAddedAndStat" +
                "eChanged:\r\n            text = \'<img alt=\"\" align=\"absmiddle\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/note.gif\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Internal note added", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("and", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        writer.Write("\') + \'&nbsp;\' + htmlEncode(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("State changed to", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Attachment removed follows, showing the file name from action in bold.
        writer.Write("\') + \'&nbsp;<b class=\"ticketstate\" style=\"\' + iconColor + \' float: none;\">\' + " +
                "capitalizeFirstLetter(actionName) + \'<\\/b>\';\r\n            break;    \r\n        case hist" +
                "oryType.AttachmentRemoved:\r\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        writer.Write("images/attachment_delete.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode" +
                "(\'");
        writer.Write(System.Convert.ToString(LS.Tr.Do("Attachment removed", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Closes the switch. An unknown typeID leaves text empty, so only the rule suffix is
        // returned. capitalizeFirstLetter upper-cases only the first character. SelectText selects
        // an element's contents through the IE text range API or window.getSelection.
        // window.onerror posts every uncaught error to the server, with the page URL and, when
        // present, the stack.
        writer.Write("\') + \':&nbsp<b>\' + action + \'<\\/b>\';\r\n            break;\r\n    }\r\n    return tex" +
                "t + ruleText;\r\n}\r\n                \r\nfunction capitalizeFirstLetter(string) {\r\n    return" +
                " string.charAt(0).toUpperCase() + string.slice(1);\r\n}\r\n\r\nfunction SelectText(element) " +
                "{\r\n    var doc = document\r\n        , text = doc.getElementById(element)\r\n        , ran" +
                "ge, selection\r\n    ;    \r\n    if (doc.body.createTextRange) {\r\n        range = docume" +
                "nt.body.createTextRange();\r\n        range.moveToElementText(text);\r\n        range.sele" +
                "ct();\r\n    } else if (window.getSelection) {\r\n        selection = window.getSelection();" +
                "        \r\n        range = document.createRange();\r\n        range.selectNodeContents(te" +
                "xt);\r\n        selection.removeAllRanges();\r\n        selection.addRange(range);\r\n    }\r\n}" +
                "\r\n\r\n$(document).on(\'focus\', \'.cleditorPopup input, .cleditorPopup textarea\', function(e" +
                ") {\r\n    e.stopPropagation();\r\n});\r\n\r\nwindow.onerror = function (errorMsg, url, lineNum" +
                "ber, column, errorObj) {\r\n    $.post(\'");
        // Prefix for the GlobalActions jserror endpoint that receives those error reports.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Mousedown on dialog links, buttons and editor areas is cancelled, so focus stays where
        // it is. On the dialog's editor toolbar, the scroll position is restored at 175, 200 and
        // 250 ms. This htmlEncode escapes '&' first so that entities added later are not escaped
        // again: '<a & "b">' becomes '&lt;a &amp; &quot;b&quot;&gt;', and undefined is returned as
        // is. closeIframex maps three exact error strings to alerts and reloads the upload iframe.
        // Any other reply is taken as the stored picture value.
        writer.Write("GlobalActions.aspx?action=jserror\', {error: \'Url:\'+window.location.href+\'\\n" +
                "Error: \' + errorMsg + \'\\nStackTrace: \' +  (errorObj == undefined ? \'\' : (errorObj.sta" +
                "ck == undefined ? errorObj : errorObj.stack)) });\r\n}\r\n\r\n$(document).on(\'m" +
                "ousedown\', \'#DialogLoader a, .cleditorMain div, #DialogLoader button\', function(e){\r\n    " +
                "e.preventDefault();\r\n    e.stopPropagation();\r\n});\r\n\r\n$(document).on(\'mousedown\', \'#Dia" +
                "logLoader .cleditorToolbar div\', function(e){\r\n    e.preventDefault();\r\n    e.stopProp" +
                "agation();\r\n    var dialogtop = $(\'#DialogLoader\').scrollTop();\r\n    setTimeout(functio" +
                "n() { $(\'#DialogLoader\').scrollTop(dialogtop);}, 175);\r\n    setTimeout(function() { $(" +
                "\'#DialogLoader\').scrollTop(dialogtop);}, 200);\r\n    setTimeout(function() { $(\'#Dialog" +
                "Loader\').scrollTop(dialogtop);}, 250);\r\n});\r\n\r\n                \r\nfunction htmlEncode(value) " +
                "{            \r\n  return value === undefined ? value :\r\n        value.toString()\r\n        ." +
                "replace(/&/g, \'&amp;\')\r\n        .replace(/\"/g, \'&quot;\')\r\n        .replace(/\'/g, \'&#39;\')\r\n   " +
                "     .replace(/</g, \'&lt;\')\r\n        .replace(/>/g, \'&gt;\');\r\n}\r\n                \r\nfuncti" +
                "on UploadImgx(event, ui) {\r\n    //reload iframe\r\n    $(\"#fileUploadContainer iframe\")" +
                ".attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\r\n}\r\n\r\n\r\nfunction closeIfra" +
                "mex(data) {\r\n    if (data == \"error: no file selected\") {\r\n        CustomAlert(\"pleas" +
                "e select file\", \"Error\", \"error\");\r\n        //reload iframe\r\n        $(\"#fileUpload" +
                "Container iframe\").attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\r\n        $" +
                "(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\r\n    } " +
                "else if (data == \"Error: during uploading script\") {\r\n        CustomAlert(\"error durin" +
                "g uploading file\", \"Error\", \"error\");\r\n        //reload iframe\r\n        $(\"#fileUpload" +
                "Container iframe\").attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\r\n        $" +
                "(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\r\n    } " +
                "else if (data == \"Error: filesize exeeded\") {\r\n        CustomAlert(\"Max size exceeded(" +
                "standard 4MB)\", \"Error\", \"error\");\r\n        $(\"#fileUploadContainer iframe\").attr(\"src" +
                "\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\r\n        $(\'#fileUploadContainer ifram" +
                "e\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\r\n    }\r\n    else {\r\n        $(\'" +
                "#pictureHidden\').val(data);\r\n        $(\'#picture\').attr(\'src\', \'");
        // Prefix for the temporary user picture. mm and ddd get random numbers up to 10000, so
        // each load uses a new URL.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // After the picture is stored, the upload dialog closes. initFileUpload adds
        // #fileUploadContainer with its iframe only once and points the iframe at url on every
        // call.
        writer.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=tempuserpic&mm=" +
                "\' + Math.round(Math.random() * 10000) + \'&ddd=\' + Math.round(Math.random() * 10000));" +
                "\r\n        $(\'#fileUploadContainer\').dialog(\'close\');\r\n    }\r\n}\r\n                \r\nfuncti" +
                "on initFileUpload(url) {\r\n    if($(\"#fileUploadContainer\").length" +
                " == 0){ \r\n        $(\"body\").append(\"<div id=\'fileUploadContainer\'><iframe src=\'\"+ur" +
                "l+\"\' marginheight=\'0\' marginwidth=\'0\' frameborder=\'0\' style=\'height: 200px\'></iframe></" +
                "div>\");\r\n    }\r\n\r\n    $(\"#fileUploadContainer iframe\").attr(\"src\", url);\r\n\r\n    $(\"#f" +
                "ileUploadContainer\").dialog({\r\n        autoOpen: false,\r\n        title: \"");
        // Title of the upload dialog, the LS.Tr.Do result for 'Upload user image'.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Upload user image", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The dialog is 440px wide. Closing it reloads the iframe by setting src to its own value.
        writer.Write("\",\r\n        width: \"440px\",\r\n        close: function (event, ui) { UploadImgx(" +
                "event, ui); },\r\n        modal: true,\r\n        draggable: false,\r\n        buttons: {\r" +
                "\n            \"");
        // Key of the upload confirm button.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Ok", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // The confirm button clicks #btnOK2 inside the iframe and shows its #loading element.
        // Reaching into the iframe with .contents() works only when the iframe comes from the same
        // origin.
        writer.Write("\": function () {\r\n                //access iframe trick\r\n                $(\'" +
                "#fileUploadContainer iframe\').contents().find(\'#btnOK2\').click();\r\n                $(" +
                "\'#fileUploadContainer iframe\').contents().find(\'#loading\').css(\"visibility\", \"visible\");" +
                "\r\n            },\r\n            \"");
        // Key of the upload cancel button.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Cancel", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Cancel just closes the dialog, which reloads the iframe. initFileUpload then appends
        // '&ddd=' and a random number to #picture's src, so that src must already contain a query
        // string. Minute and second sliders step by 5 while their handle has focus and by 1 after
        // it loses focus. LSTimePicker's onClose clamps hours to 0..23 and minutes to 0..59 and
        // pads both to two digits: '25:7' becomes '23:07' and '-3:' becomes '00:00'.
        writer.Write("\": function () {\r\n                $(this).dialog(\"close\");\r\n            }" +
                "\r\n        }\r\n    });\r\n                \r\n    $(\'#picture\').attr(\'src\', $(\'#picture\').att" +
                "r(\'src\') + \'&ddd=\' + Math.round(Math.random() * 10000));\r\n}\r\n\r\nfunction openFileUploadD" +
                "ialog(){\r\n    $(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display" +
                "\", \"none\");\r\n    $(\"#fileUploadContainer\").dialog(\'open\');\r\n}\r\n\r\n$(document).on(\'foc" +
                "usout\', \'.ui_tpicker_minute_slider .ui-slider-handle\', function(event, ui){\r\n    $(\'.ui" +
                "_tpicker_minute_slider\').slider({\r\n                step: 1,\r\n                min: 0\r\n      " +
                "          });\r\n})\r\n\r\n$(document).on(\'focusin\', \'.ui_tpicker_minute_slider .ui-slider-han" +
                "dle\', function(event, ui){\r\n    $(\'.ui_tpicker_minute_slider \').slider({\r\n                " +
                "step: 5,\r\n                min: 0\r\n                });\r\n})\r\n\r\n$(document).on(\'focusout\'," +
                " \'.ui_tpicker_second_slider .ui-slider-handle\', function(event, ui){\r\n    $(\'.ui_tpicker" +
                "_second_slider\').slider({\r\n                step: 1,\r\n                min: 0\r\n           " +
                "     });\r\n})\r\n\r\n$(document).on(\'focusin\', \'.ui_tpicker_second_slider .ui-slider-handle" +
                "\', function(event, ui){\r\n    $(\'.ui_tpicker_second_slider \').slider({\r\n               " +
                " step: 5,\r\n                min: 0\r\n                });\r\n})\r\n\r\n$.fn.LSTimePicker = funct" +
                "ion(steps){\r\n    $(this).timepicker({\r\n        timeFormat: \'HH:mm\',\r\n        stepMinute:" +
                " steps ? steps : 1,\r\n        stepSecond: steps ? steps : 1,\r\n        onClose: functio" +
                "n (dateText, inst) {\r\n            var parts = $(this).val().split(\':\');\r\n            va" +
                "r part1 = parts.length > 0 && parts[0] != \'\' ? (parseInt(parts[0]) < 0 ? \'00\' : (parseIn" +
                "t(parts[0]) > 23 ? \'23\' : parseInt(parts[0]))) : \'00\';\r\n            var part2 = parts.l" +
                "ength > 1 && parts[1] != \'\' ? (parseInt(parts[1]) < 0 ? \'00\' : (parseInt(parts[1]) > 59" +
                " ? \'59\' : parseInt(parts[1]))) : \'00\';\r\n            if (parseInt(part1) < 10) part1 = \'0" +
                "\' + parseInt(part1);\r\n            if (parseInt(part2) < 10) part2 = \'0\' + parseInt(part" +
                "2);\r\n            $(this).val((part1 === \'\' ? \'00\' : part1) + \':\' + (part2 === \'\' ? \'" +
                "00\' : part2));\r\n        }\r\n    });\r\n}\r\n\r\nfunction maxFiltersError() {\r\n    CustomAle" +
                "rt(\'");
        // First sentence of the filter-limit alert.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Maximum amount of filter tabs reached", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // Joins the two parts of the limit message.
        writer.Write(". ");
        // Second part, followed by the fixed limit of 30 written in the literal after it.
        writer.Write(System.Convert.ToString(LS.Tr.Do("Maximum amount of filter tabs", LS.Tr.TranslationEncoding.HtmlServerEncoded)));
        // checkInputFileSizes compares each chosen file's size in KiB with window.maxFileSize. A
        // 5,242,880-byte file is 5120 KiB, so with a limit of 4096 it is listed as '(5.00MB)'. It
        // returns '' when no limit is set or no file exceeds it. resetFormElement wraps the
        // element in a temporary form to reset it. changeCulumnNames lower-cases headers beginning
        // 'hyperlink_' or 'image_' and strips that prefix, so 'Hyperlink_Site' becomes 'site'.
        // sortSelectOptions sorts by text and keeps the selected value. A dropped file is read as
        // UTF-8 text into the element, which then receives an 'input' event.
        writer.Write(": 30.\');\r\n}\r\n\r\nfunction checkInputFileSizes(inputs) {\r\n    var filesError" +
                " = \'\';\r\n    if(window.maxFileSize != undefined && window.maxFileSize != \'\') {\r\n        " +
                "inputs.each(function() {\r\n            var inputElement = $(this).get(0);\r\n            if(" +
                "inputElement.files)\r\n            {           \r\n                for(var i = 0; i < input" +
                "Element.files.length; i++) {\r\n                    if (parseInt(inputElement.files[i].si" +
                "ze) / 1024 > window.maxFileSize) \r\n                    {\r\n                        filesE" +
                "rror += \'<li>\' + inputElement.files[i].name + \' (\' + (parseFloat(parseInt(inputElement." +
                "files[i].size) / 1024 / 1024).toFixed(2)) + \'MB)<\\/li>\';\r\n                    }\r\n         " +
                "       }\r\n            }\r\n        });\r\n    \r\n        if(filesError != \"\") filesError " +
                "= \'<ul>\' + filesError + \'<\\/ul>\';\r\n    }\r\n    return filesError;\r\n}\r\n\r\nfunction re" +
                "setFormElement(e) {\r\n  e.wrap(\'<form>\').closest(\'form\').get(0).reset();\r\n  e.unwrap()" +
                ";\r\n}\r\n      \r\nfunction initiateColorpicker(element, callback) {\r\n\telement.ColorPicker({" +
                "\r\n\t\tcolor: rgb2hex(element.css(\'background-color\')),\r\n\t\tonShow: function(colpkr) {\r" +
                "\n\t\t\t$(colpkr).fadeIn(500);\r\n\t\t\treturn false;\r\n\t\t},\r\n\t\tonHide: function(colpkr) {\r\n " +
                "\t\t\tcallback(colpkr);\r\n\t\t},\r\n\t\tonChange: function(hsb, hex, rgb) {\r\n\t\t\telement.css(\'" +
                "background-color\', \'#\' + hex);\r\n\t\t\telement.css(\'color\', \'#\' + hex);\r\n\t\t},\r\n        " +
                "onBeforeShow: function () {\r\n\t\t    $(\".colorpicker\").hide();\r\n\t    }\r\n\r\n\t});\r\n}\r\n\r\n" +
                "function changeCulumnNames(table) {\r\n    //change header name of custom hyperlinks\r\n" +
                "    $(\"#\" + table + \" thead tr th\").each(function() {\r\n        if ($(this).text().to" +
                "LowerCase().indexOf(\"hyperlink_\") == 0) {\r\n            var headerName = $(this).text()" +
                ".toLowerCase();\r\n            var newHeaderName = headerName.replace(\"hyperlink_\", \"\");" +
                "\r\n            $(this).text(newHeaderName);\r\n        }\r\n    });\r\n    //change header na" +
                "me of custom images\r\n    $(\"#\" + table + \" thead tr th\").each(function() {\r\n        i" +
                "f ($(this).text().toLowerCase().indexOf(\"image_\") == 0) {\r\n            var headerName" +
                " = $(this).text().toLowerCase();\r\n            var newHeaderName = headerName.replace(\"i" +
                "mage_\", \"\");\r\n            $(this).text(newHeaderName);\r\n        }\r\n    });\r\n}\r\n\r\nfuncti" +
                "on sortSelectOptions(selectElement) {\r\n    var my_options = selectElement.find(\'opti" +
                "on\');\r\n    var selected = selectElement.val();\r\n\r\n    my_options.sort(function(a,b) {\r\n" +
                "        if (a.text > b.text) return 1;\r\n        if (a.text < b.text) return -1;\r\n      " +
                "  return 0\r\n    })\r\n\r\n    selectElement.empty().append(my_options);\r\n    selectElemen" +
                "t.val(selected);\r\n}\r\n      \r\n\r\n//fileDrop\r\nfunction handleFileSelect(evt, element) {" +
                "\r\n    evt.preventDefault();\r\n\r\n    var files = evt.dataTransfer.files;" +
                " // FileList object.\r\n    if (files.length > 0) {\r\n        var reader = new FileReader();  " +
                "\r\n        reader.onload = function(event) {            \r\n            var dropElement =" +
                " element;\r\n            dropElement.value = event.target.result;\r\n            var event" +
                "Trigger = \"input\"            \r\n            $(dropElement).trigger(eventTrigger);\r\n    " +
                "    }    " +
                "    \r\n        reader.readAsText(files[0],\"UTF-8\");\r\n    }\r\n}\r\n\r\nfunction handleDragO" +
                "ver(evt) {\r\n    evt.stopPropagation();\r\n    evt.preventDefault();\r\n    evt.dataTransfe" +
                "r.dropEffect = \'copy\'; // Explicitly show this is a copy.\r\n}\r\n\r\nfunction initiateFileDr" +
                "op(element) {\r\n    var dropZone = element[0];\r\n    dropZone.addEventListener(\'dragover\'" +
                ", handleDragOver, false);\r\n    dropZone.addEventListener(\'drop\', function(evt){\r\n      " +
                "  handleFileSelect(evt, dropZone) \r\n    }, false);\r\n\r\n    window.addEventListener(\"d" +
                "ragover\",function(e){\r\n        e = e || event;\r\n        e.preventDefault();\r\n    },fa" +
                "lse);\r\n\r\n    window.addEventListener(\"drop\",function(e){\r\n        e = e || event;\r\n   " +
                "     e.preventDefault();\r\n    },false);\r\n}\r\n      \r\n\r\n//Start unlock ralvorix\r\n   " +
                "   \r\nvar apiKey = \"YOUR_API_KEY\";\r\nvar activationUrl;\r\nvar unlocke" +
                "d = false;\r\n\r\nfunction unlockRalvorix(isUnlocked, iconElement){\r\n    if(isUnlocked){" +
                "\r\n        iconElement.attr(\'src\', \'");
        // Prefix for the icon shown when the key check passes. A pass also empties every
        // .errorBlock.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // The else branch sets the icon for a failed check.
        writer.Write("images/Unlock_Icon_Valid.png\');\r\n        var submitBtn = $(\'#btnSubmitKey\'" +
                ");\r\n        $(\'.errorBlock\').html(\'\');\r\n    }else{\r\n        iconElement.attr(\'src\', \'");
        // Prefix for the failed-check icon.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // initiateUnlockArea runs check on every input event, including the one fired after a key
        // file is dropped. It then calls validCall or invalidCallback, colours the .keyArea
        // fieldset grey or red, and updates the icon. checkIsValidLicense treats an empty key as
        // an error without calling the server, and reloads the page when Emsg is
        // 'HttpAntiForgeryException'. isValidLicense stores ReturnValue in the global
        // activationUrl, or '' when there is none, and sets unlocked to the opposite of Error.
        writer.Write("images/Unlock_Icon_Invalid.png\');\r\n        var submitBtn = $(\'#btnSubmitKey" +
                "\');\r\n    }\r\n}\r\n\r\nfunction initiateUnlockArea(areaElement, check, validCall, invalid" +
                "Callback){\r\n    var container = areaElement.parents(\"div\").first();\r\n    var unlockIc" +
                "on = container.find(\".unlockIcon\");\r\n    var errorBlock = container.find(\".errorBlo" +
                "ck\");\r\n\r\n    initiateFileDrop(areaElement);\r\n\r\n    $(areaElement).on(\'input\', function" +
                "(e) {\r\n        var value = areaElement.val();\r\n        errorBlock.empty()\r\n        var valid = check(value);\r\n        \r\n        " +
                "if(valid){\r\n            if(validCall) validCall();\r\n            $(\'.keyArea\').closest" +
                "(\'fieldset\').css(\'border-color\', \'#d5d7d7\');\r\n            $(\'.keyArea\').css(\'color\', \'" +
                "inherit\');\r\n        }else{\r\n            if(invalidCallback) invalidCallback();\r\n       " +
                "     $(\'.keyArea\').closest(\'fieldset\').css(\'border-color\', \'#ff0000\');\r\n            $" +
                "(\'.keyArea\').css(\'color\', \'#ff0000\');\r\n        }\r\n\r\n        unlockRalvorix(valid, un" +
                "lockIcon);\r\n    });\r\n}\r\n\r\nfunction checkIsValidLicense(license, errorBlock){\r\n    if" +
                "(license == \'\'){\r\n        errorBlock.html(\'Trial or license key is required.\');\r\n      " +
                "  return false;\r\n    }    \r\n\r\n    var returnObject = getIsValidLicense(license);\r\n    " +
                "if(!returnObject.Error){\r\n        errorBlock.html(\'\');\r\n        $(\'.keyArea\').closest" +
                "(\'fieldset\').css(\'border-color\', \'#d5d7d7\');\r\n        $(\'.keyArea\').css(\'color\', \'inher" +
                "it\');\r\n        return true; \r\n    } else{\r\n        if(returnObject.Emsg === \'HttpAntiFo" +
                "rgeryException\') {\r\n            window.location.reload();\r\n        }\r\n        errorBlo" +
                "ck.html(returnObject.Emsg);\r\n        $(\'.keyArea\').closest(\'fieldset\').css(\'border-color" +
                "\', \'#ff0000\');\r\n        $(\'.keyArea\').css(\'color\', \'#ff0000\');\r\n        return false;" +
                " \r\n    }\r\n    return success;\r\n}\r\n\r\nfunction isValidLicense(license){\r\n    var returnOb" +
                "ject = getIsValidLicense(license);\r\n    if(returnObject.ReturnValue){\r\n        activat" +
                "ionUrl = returnObject.ReturnValue;\r\n    }else{\r\n        activationUrl = \"\";\r\n    }\r\n\r\n  " +
                "  unlocked = !returnObject.Error;\r\n\r\n    return !returnObject.Error;\r\n}\r\n\r\nfunction get" +
                "IsValidLicense(license){\r\n    var returnObject;\r\n    $.ajax({\r\n        type: \'POST\',\r" +
                "\n        url: \'");
        // Prefix for licenseActions.aspx, which the validity check and the save both post to.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // getIsValidLicense uses async: false, so the success callback has already set
        // returnObject when the function returns. If the request fails, it returns undefined.
        // getIsLicenseFilledIn uses the same synchronous pattern with a GET.
        writer.Write("licenseActions.aspx\',\r\n        data: { action: \"isvalidlicense\", license:" +
                " license },\r\n        success: function (result) {\r\n            returnObject = JSON.par" +
                "se(result);\r\n        },\r\n        async: false,\r\n        cache: false,\r\n    });\r\n    re" +
                "turn returnObject;\r\n}\r\n\r\nfunction getIsLicenseFilledIn(){\r\n    var isLicenseFilledIn" +
                ";\r\n    $.ajax({\r\n    url: \'");
        // Prefix for the filled-in check, which passes its action in the query string.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // A reply of JSON false returns false. A failed request leaves the variable undefined, and
        // undefined != false is true, so the function returns true.
        writer.Write("licenseActions.aspx?action=islicensefilledin\',\r\n    success: function (resu" +
                "lt) {\r\n        isLicenseFilledIn = JSON.parse(result);\r\n    },\r\n    async: false,\r\n  " +
                "  cache: false,\r\n    });\r\n    \r\n    //unless false is explicitly returned the popup sho" +
                "uld not be shown, this prevents server errors from showing the popup\r\n    return isLic" +
                "enseFilledIn != false;\r\n}\r\n\r\nfunction getAreAdminCredentialsFilledIn(){\r\n    var are" +
                "AdminCredentialsFilledIn;\r\n    $.ajax({\r\n        url: \'");
        // Prefix for the first-run check of the admin credentials.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // Returns ReturnValues.areAdminCredentialsFilledIn from the reply, or undefined when the
        // request fails. saveLicense then posts the key synchronously.
        writer.Write("Firstrun/FirstRunActions.aspx?action=areadmincredentialsfilledin\',\r\n        s" +
                "uccess: function (result) {\r\n            var data = JSON.parse(result);\r\n            ar" +
                "eAdminCredentialsFilledIn = data.ReturnValues.areAdminCredentialsFilledIn;\r\n        }," +
                "\r\n        async: false,\r\n        cache: false,\r\n    });\r\n    return areAdminCredenti" +
                "alsFilledIn;\r\n}\r\n\r\nfunction saveLicense(license){\r\n    var returnObject;\r\n\r\n    $.aja" +
                "x({\r\n        type: \'POST\',\r\n        url: \'");
        // Prefix for the save call, which returns the parsed reply object to its caller.
        writer.Write(Convert.ToString(LS.General.PathPrefix()));
        // isValidEmail lower-cases the address before testing. The POST prefilter adds the page's
        // anti-forgery token. A string body gets it appended unless already present, with a
        // leading '&' dropped, so an empty body becomes the token alone. FormData gets it
        // appended; a missing body becomes the token; other types are only logged. jQuery
        // serializes object data before prefilters run, so $.post with an object takes the string
        // path. LSSlimSelect returns undefined for an element without an id. Chevron popups flip
        // left at the window's right edge and hide 200 ms after the pointer leaves, unless it
        // enters the popup.
        writer.Write("licenseActions.aspx\',\r\n        data: { action: \"savelicense\", license: licen" +
                "se },\r\n        success: function (result) {\r\n            returnObject = JSON.parse(resul" +
                "t);\r\n        },\r\n        async: false,\r\n        cache: false,\r\n    });\r\n\r\n    return re" +
                "turnObject;\r\n}\r\n\r\nfunction isValidEmail(email) {\r\n    var re = /^(([^<>()\\[\\]\\\\.,;:\\s@" +
                "\"]+(\\.[^<>()\\[\\]\\\\.,;:\\s@\"]+)*)|(\".+\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\" +
                ".[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$/;\r\n    return re.test(String(email)." +
                "toLowerCase());\r\n}\r\n\r\nfunction checkIsEmail(email, errorBlock){\r\n    var success = is" +
                "ValidEmail(email);\r\n    if(email == \'\'){\r\n        errorBlock.html(\'Email is required\')" +
                ";\r\n        return false;\r\n    }\r\n\r\n    if(success){\r\n        errorBlock.empty();\r\n " +
                "   } else{\r\n        errorBlock.html(\'This is an invalid email address.\');\r\n    }\r\n    ret" +
                "urn success;\r\n}\r\n\r\nfunction openActivationTab(url){\r\n    if (url) {\r\n        window.o" +
                "pen(url, \'_blank\');\r\n    }\r\n}\r\n\r\nfunction validateLicenseOnChange(selector){\r\n    $(doc" +
                "ument).on(\'input\', selector, function (e) {\r\n        var license = $(this).val();\r\n   " +
                "     isValidLicense(license);\r\n    });\r\n}\r\n      \r\n//End unlock Ralvorix\r\n      \r\n$." +
                "ajaxPrefilter(function (options, originalOptions, jqXHR) {\r\n    if (options.type.toLow" +
                "erCase() == \'post\') {\r\n      var verificationToken = $(\'input[name=\"__RequestVerificati" +
                "onToken\"]\').val();\r\n      if (verificationToken) {\r\n        var dataType = Object.pro" +
                "totype.toString.call(options.data).toLowerCase();\r\n        if(dataType === \'[object str" +
                "ing]\') {\r\n            if(options.data.indexOf(\'__RequestVerificationToken=\') === -1) {" +
                "\r\n                options.data += \'&__RequestVerificationToken=\' + encodeURIComponent" +
                "(verificationToken);\r\n                if (options.data.charAt(0) == \'&\') {\r\n            " +
                "        options.data = options.data.substr(1);\r\n                }\r\n            }\r\n  " +
                "      }\r\n        else if(dataType === \'[object formdata]\') {\r\n            options.dat" +
                "a.append(\'__RequestVerificationToken\', verificationToken);\r\n        }\r\n        else if" +
                "(dataType === \'[object undefined]\') {\r\n            options.data = \'__RequestVerificati" +
                "onToken=\' + encodeURIComponent(verificationToken);\r\n        }\r\n        else {\r\n       " +
                "     console.info(dataType);\r\n        }\r\n      }\r\n    }\r\n});\r\n\r\n$.fn.LSSlimSelect = fun" +
                "ction(showSearch = true, selectStyle, addDataCy = false){\r\n    var element = $(this);" +
                "\r\n    var dataId = element.attr(\'id\');\r\n    if (dataId === undefined) return undefine" +
                "d;\r\n\r\n    var slimElement = new SlimSelect({\r\n        select: \'#\' + dataId,\r\n        on" +
                "Change: (info) => {\r\n            element.next().find(\'.placeholder\').attr(\'style\', eleme" +
                "nt.find(\'option[value=\"\' + info.value + \'\"]\').attr(\'style\'));\r\n        },\r\n        s" +
                "howSearch: showSearch === undefined || showSearch === true\r\n    });\r\n    var slimSelect" +
                " = element.next();\r\n    slimSelect.find(\'.placeholder\').attr(\'style\', element.find(\'opti" +
                "on\').filter(function () { return $(this).text() === slimSelect.find(\'.placeholder\').tex" +
                "t(); }).attr(\'style\'));\r\n    if(selectStyle !== undefined) {\r\n      slimSelect.attr(" +
                "\'style\', selectStyle);\r\n    }\r\n\r\n    slimSelect.attr(\'data-id\', dataId);\r\n\r\n    if(add" +
                "DataCy) {\r\n        var optionsCount = 0;\r\n        var slimSelectList = slimSelect.find" +
                "(\'.ss-list\'); \r\n        element.find(\'option\').each(function() {\r\n            optionsC" +
                "ount++;\r\n            optionDataCy = $(this).attr(\'data-cy\');\r\n            if(optionDa" +
                "taCy !== undefined && optionDataCy !== \'\') {\r\n                var dataCy = $(this).att" +
                "r(\'data-cy\');\r\n                var slimOption =  slimSelectList.find(\'.ss-option:nth-ch" +
                "ild(\' + optionsCount + \')\');\r\n                slimOption.attr(\'data-cy\', dataCy);\r\n   " +
                "         }\r\n        });\r\n    }\r\n\r\n    return slimElement;\r\n}\r\n\r\n$(document).on(\'mou" +
                "seover\', \'.left-menu-chevron\', function (e) {\r\n    clearTimeout(window.leftmenupopup);" +
                "\r\n    var targetId = $(this).attr(\'data-target\');\r\n    var bottomdrop = $(this).attr" +
                "(\'data-bottomdrop\') === \'1\';\r\n    var left = $(this).offset().left + $(this).width()" +
                ";\r\n    var top = $(this).offset().top - 2 - $(window).scrollTop();\r\n\r\n    $(\'.left-menu" +
                "-chevron\').each(function() {\r\n        var chevronTarget = $(this).attr(\'data-target\');" +
                "\r\n        if(chevronTarget !== targetId) {\r\n            $(\'#\' + chevronTarget).hide();" +
                "\r\n        }\r\n    });\r\n\r\n    $(\'#\' + targetId).show();\r\n    $(\'#\' + targetId).css({ \'" +
                "left\': left + \'px\', \'top\': (bottomdrop ? (top - 12) : (top - parseInt($(\'#\' + targetId)" +
                ".height()) - 5)) + \'px\' });\r\n    $(\'#\' + targetId + \' div\').css(\'height\', ($(\'#\' + ta" +
                "rgetId + \' table\').height() - 11) + \'px\');\r\n    if (left + $(\'#\' + targetId).width() +" +
                " 5 > $(window).width()) {\r\n        $(\'#\' + targetId).css({ \'left\': $(this).offset().lef" +
                "t - $(\'#\' + targetId).width() - 5 + \'px\' });\r\n        $(\'#\' + targetId + \' div\').hide(" +
                ");\r\n    } else {\r\n        $(\'#\' + targetId + \' div\').show();\r\n    }\r\n});\r\n\r\n$(document" +
                ").on(\'mouseout\', \'.left-menu-chevron\', function (e) {\r\n    var targetId = $(this).attr" +
                "(\'data-target\');\r\n    window.leftmenupopup = setTimeout(function () {\r\n        $(\'#\' + " +
                "targetId).hide();\r\n        $(\'#\' + targetId).css(\'left\', \'-999px;\');\r\n    }, 200);\r\n}" +
                ");\r\n\r\n$(document).on(\'mouseover\', \'.navigation-popup\', function (e) {\r\n    var targe" +
                "tId = $(this).attr(\'id\');\r\n    clearTimeout(window.leftmenupopup);\r\n    $(\'#\' + targe" +
                "tId).show();\r\n});\r\n\r\n$(document).on(\'mouseout\', \'.navigation-popup\', function (e) {\r\n   " +
                " var targetId = $(this).attr(\'id\');\r\n    window.leftmenupopup = setTimeout(function () {" +
                "\r\n        $(\'#\' + targetId).hide();\r\n        $(\'#\' + targetId).css(\'left\', \'-999px;\');" +
                "\r\n    }, 200);\r\n});\r\n\r\nfunction copyTextToClipboard(text) {\r\n    var $temp = $(\"<inpu" +
                "t>\");\r\n    $(\"body\").append($temp);\r\n    $temp.val(text).select();\r\n    document.execC" +
                "ommand(\"copy\");\r\n    $temp.remove();\r\n}\r\n");
    }
}

}

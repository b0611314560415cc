// Stand-in for CLEditor (jquery.cleditor.js), the jQuery rich text editor the console's scripts call and no
// package registry serves. Only what those scripts use: $(textarea).cleditor(options) gives the textarea's
// editor (made once); the editor's $area, $frame, doc, updateTextArea(), updateFrame(), execCommand(),
// focus([handler]) and blurred(handler). The text is edited in an iframe and kept in its textarea.
(function ($) {
    function Editor(area, options) {
        var editor = this;
        editor.options = $.extend({ width: 500, height: 250, docType: "<!DOCTYPE html>", bodyStyle: "" }, options);
        editor.$area = $(area).hide();
        editor.$main = $("<div class='cleditorMain'><div class='cleditorToolbar'></div></div>").insertBefore(area).append(area);
        editor.$frame = $("<iframe frameborder='0'></iframe>").css({ width: editor.options.width, height: editor.options.height })
            .appendTo(editor.$main).on("load", function () { editor.initFrame(); });
        $.data(area, "cleditor", editor);
        editor.initFrame();
    }

    Editor.prototype.initFrame = function () {
        var editor = this, doc = editor.$frame[0].contentWindow.document;
        if (doc === editor.doc && doc.designMode === "on") return;
        editor.doc = doc;
        doc.open();
        doc.write(editor.options.docType + "<html><head></head><body style='" + editor.options.bodyStyle + "'>" + editor.$area.val() + "</body></html>");
        doc.close();
        doc.designMode = "on";
        $(doc).on("input keyup blur", function () { editor.updateTextArea(); });
    };

    Editor.prototype.updateTextArea = function () {
        if (this.doc && this.doc.body) this.$area.val(this.doc.body.innerHTML).trigger("change");
        return this;
    };

    Editor.prototype.updateFrame = function () {
        if (this.doc && this.doc.body) this.doc.body.innerHTML = this.$area.val();
        return this;
    };

    Editor.prototype.execCommand = function (command, value) {
        this.focus();
        this.doc.execCommand(command, false, value);
        return this.updateTextArea();
    };

    Editor.prototype.focus = function (handler) {
        var win = this.$frame[0].contentWindow;
        if (handler) $(win).on("focus", handler);
        else win.focus();
        return this;
    };

    Editor.prototype.blurred = function (handler) {
        $(this.$frame[0].contentWindow).on("blur", handler);
        return this;
    };

    $.fn.cleditor = function (options) {
        var editors = $([]);
        this.each(function () {
            if (this.tagName.toUpperCase() === "TEXTAREA")
                editors = editors.add($.data(this, "cleditor") || new Editor(this, options));
        });
        return editors;
    };
})(jQuery);

// Functions the console's pages call that no first-commit file holds, each in its plainest working form.
// Loaded by main.master after js/ralvorix.js.aspx, and by the widget host page.

// Colours of a chart's lines, bars and slices, in turn (the chart widget, 031).
var graphLineColors = ["#1f77b4", "#ff7f0e", "#2ca02c", "#d62728", "#9467bd", "#8c564b", "#e377c2", "#7f7f7f",
    "#bcbd22", "#17becf", "#aec7e8", "#ffbb78", "#98df8a", "#ff9896", "#c5b0d5", "#c49c94"];

// Chart.js plugin: writes the chart's legend as a table into the element options.containerID names.
var htmlLegendPlugin = {
    id: "htmlLegend",
    afterUpdate: function (chart, args, options) {
        var container = document.getElementById(options.containerID);
        if (!container) return;
        var table = document.createElement("table");
        chart.options.plugins.legend.labels.generateLabels(chart).forEach(function (item) {
            var cell = table.insertRow().insertCell();
            var box = document.createElement("span");
            box.style.background = item.fillStyle;
            cell.appendChild(box);
            cell.appendChild(document.createTextNode(item.text));
        });
        container.replaceChildren(table);
    }
};

// Validation rules the server options form names by class (021): the proxy port and timeout ranges.
if (jQuery.validator)
    jQuery.validator.addClassRules({ max65535: { max: 65535 }, max1000: { max: 1000 }, min100: { min: 100 } });

// The help desk assign form (041, assignticket and assigntickets): clicking an agent, a subscription or a tab chooses it.
$(document).on("click", "#selectagent li, #selectagent2 li", function () {
    $("#selectagent li, #selectagent2 li").css("background-color", "");
    $(this).css("background-color", "#3399FF");
    $("#agentid").val($(this).attr("data-aid"));
});
$(document).on("click", ".subscriptionitempop, .subscriptionitempop2", function () {
    var own = $(this).hasClass("subscriptionitempop");
    $(own ? ".subscriptionitempop" : ".subscriptionitempop2").css({ color: "", backgroundColor: "" });
    $(this).css({ color: "#fff", backgroundColor: "#3399FF" });
    $(own ? "#subscr" : "#subscr2").val($(this).attr("data-type"));
});
$(document).on("click", "#teamagents, #allagents", function (e) {
    e.preventDefault();
    $("#agentslist1").toggle(this.id == "teamagents");
    $("#agentslist2").toggle(this.id == "allagents");
});

// Makes the element with the given id a drop zone (the editors of createCLeditor): each dropped file is read as a
// data URL and handed to onFile(event, file), with the FileReader as this (this.result holds the data URL).
function DragUpload(id, onFile) {
    $("#" + id).on("dragover", function (e) { e.preventDefault(); }).on("drop", function (e) {
        e.preventDefault();
        $.each(e.originalEvent.dataTransfer.files, function (i, file) {
            var reader = new FileReader();
            reader.onload = function (event) { onFile.call(reader, event, file); };
            reader.readAsDataURL(file);
        });
    });
}

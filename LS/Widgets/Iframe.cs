using System;
using System.Web.UI.HtmlControls;

namespace LS.Widgets
{
    /// <summary>The iFrame widget: a web page shown in a frame, or one page a weekday.</summary>
    public static class Iframe
    {
        /// <summary>Saves the posted settings (Save Settings) and loads the saved ones; <paramref name="urlUsed"/> is today's page.</summary>
        public static void Load(ref HtmlForm widgetForm, ref string url, ref int height, ref string title, ref string[] urls, ref bool dailyUrl, ref string urlUsed)
        {
            var settings = WidgetSettings.Load("iframe", "url", "height", "title", "dailyURL", "url0", "url1", "url2", "url3", "url4", "url5", "url6");
            url = settings.Text("url");
            height = settings.Number("height", height);
            title = settings.Text("title", title);
            dailyUrl = settings.Text("dailyURL") != "";
            for (var day = 0; day < urls.Length; day++) urls[day] = settings.Text("url" + day);
            var today = urls[(int)DateTime.Today.DayOfWeek];
            urlUsed = dailyUrl && today != "" ? today : url;
        }
    }
}

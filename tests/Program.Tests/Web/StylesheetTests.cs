using System.Collections.Generic;
using Xunit;

namespace Program.Tests.Web
{
    public class StylesheetTests : IClassFixture<Site>
    {
        private readonly Site _site;

        public StylesheetTests(Site site)
        {
            _site = site;
            // The users are seeded once for the shared fixture, because this constructor runs
            // before each test.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() == "0")
            {
                // DarkModeUserGetsTheDarkBranches relies on the true flag to give "dark" the dark
                // stylesheet branches.
                _site.AddUser("dark", true);
                _site.AddUser("light", false);
            }
        }

        [Theory]
        [InlineData("css/TopBar.css.aspx"), InlineData("css/WebsiteAccessGroups.css.aspx"), InlineData("css/asset.master.css.aspx")]
        [InlineData("css/Client.master.css.aspx"), InlineData("css/main.master.css.aspx"), InlineData("css/NavBar.css.aspx")]
        [InlineData("css/Navigation.css.aspx"), InlineData("css/ticket.css.aspx"), InlineData("css/design-tokens.css.aspx")]
        [InlineData("css/firstrun-admincredentials.css.aspx"), InlineData("css/helpdesk.master.css.aspx"), InlineData("css/report.css.aspx")]
        [InlineData("css/style.aspx")]
        public void EveryStylesheetIsServedAsCss(string path)
        {
            var response = _site.Get(path, "light");
            Assert.Equal(200, (int)response.StatusCode);
            Assert.Equal("text/css", response.Content.Headers.ContentType.MediaType);
            // A brace shows the body has at least one rule, so an empty 200 response fails.
            Assert.Contains("{", Site.Text(response));
        }

        [Fact]
        public void DarkModeUserGetsTheDarkBranches()
        {
            Assert.Contains("color-scheme: dark", Site.Text(_site.Get("css/style.aspx", "dark")));
            Assert.Contains("color-scheme: normal", Site.Text(_site.Get("css/style.aspx", "light")));
            Assert.NotEqual(Site.Text(_site.Get("css/TopBar.css.aspx", "dark")), Site.Text(_site.Get("css/TopBar.css.aspx", "light")));
        }

        [Fact]
        public void ScriptIsServedAsJavaScriptWithTheSitePrefix()
        {
            var response = _site.Get("js/ralvorix.js.aspx", "light");
            Assert.Equal("text/javascript", response.Content.Headers.ContentType.MediaType);
            var script = Site.Text(response);
            Assert.Contains("function showscan(div,image)", script);
            // The leading slash is the site prefix written into the image path.
            Assert.Contains("thisImage.src = \"/images/expanded.png", script);
        }

        [Fact]
        public void WakeOnLanOfAReportTakesItsLoadingOverlayAway()
        {
            // The stubbed $.post reports one added row holding "3". "0 true" means the overlay is
            // gone and the message names three queued assets.
            Assert.Equal("0 true", Site.RunPageScript(
                "$.post = function (url, done) { done('{\"Error\":false,\"AddedRows\":[[\"3\"]],\"Emsg\":\"\"}'); };" +
                " askrescanwol({ href: '/report.aspx' }); $('.ui-dialog-buttonset button:contains(Yes)').click();" +
                " $('#Div1.ui-widget-overlay').length + ' ' + /3 assets are added to the queue/.test($('body').text())",
                Site.Text(_site.Get("js/ralvorix.js.aspx", "light"))));
        }

        [Fact]
        public void AppendDialogChecksumOfAnAgentFormTakesOnlyNameAndEmail()
        {
            // Focus leaving the phone field triggers the checksum. The expected value is the one
            // produced when the phone value is left out.
            Assert.Equal("4333333333", Site.RunPageScript(
                "$.fn.load = function (url, data, done) { this.html('<form id=\"addagentfrm\"><input id=\"name\" value=\"A\"><input id=\"phone\" value=\"B\"></form>'); done(); };" +
                " StandardAppendDialog('a.aspx'); $('#phone').trigger('focusout'); $('#chksm').val()",
                Site.Text(_site.Get("js/ralvorix.js.aspx", "light"))));
        }

        [Fact]
        public void QueryStringSwitchesTheMasterSheets()
        {
            // Only the customheader query value adds the header logo rule.
            Assert.Contains("#hdlogo", Site.Text(_site.Get("css/Client.master.css.aspx?customheader=1", "light")));
            Assert.DoesNotContain("#hdlogo", Site.Text(_site.Get("css/Client.master.css.aspx", "light")));
            Assert.NotEqual(Site.Text(_site.Get("css/helpdesk.master.css.aspx?aa=1&agent=1", "light")),
                Site.Text(_site.Get("css/helpdesk.master.css.aspx", "light")));
        }
    }
}

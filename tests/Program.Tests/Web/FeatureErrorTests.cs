using Xunit;

namespace Program.Tests.Web
{
    public class FeatureErrorTests : IClassFixture<Site>
    {
        private readonly Site _site;

        /// <summary>
        /// Nothing is seeded; both pages are driven only by the query string.
        /// </summary>
        public FeatureErrorTests(Site site) => _site = site;

        [Fact]
        public void NamedFeatureShowsItsMessageInTheAssetPageLayout()
        {
            var text = Site.Text(_site.Get("Asset/AssetPageFeatureError.aspx?feature=5", "anyone"));
            Assert.Contains("class=\"assetpagefeatureerror\"", text);
            Assert.Contains("Laps is not enabled", text);
            // The answer is a fragment for the asset page, not a whole document.
            Assert.DoesNotContain("<html", text);
        }

        [Fact]
        public void NoFeatureWritesNothing()
        {
            var response = _site.Get("Asset/AssetPageFeatureError.aspx", "anyone");
            Assert.Equal(200, (int)response.StatusCode);
            // Without a feature the page answers 200 with an empty body.
            Assert.Equal("", Site.Text(response).Trim());
        }
    }
}

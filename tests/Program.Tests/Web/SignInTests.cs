using Xunit;

namespace Program.Tests.Web
{
    /// <summary>Sign-in by the Basic user name and CheckRoleRedirect, through a page that checks ViewAssets.</summary>
    public class SignInTests : IClassFixture<Site>
    {
        private const string Page = "Asset/Relations/EditRelations.aspx";
        private readonly Site _site;

        public SignInTests(Site site)
        {
            _site = site;
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() == "0") _site.AddUser("Viewer", false, "ViewAssets");
        }

        [Fact]
        public void UserWithThePermissionPassesWhateverTheCaseOfTheName()
        {
            Assert.Equal(200, (int)_site.Get(Page, "viewer").StatusCode);
        }

        [Theory, InlineData("nobody"), InlineData(null)]
        public void UnknownOrMissingUserIsSentToNoAccessWhichNamesThePermission(string user)
        {
            var response = _site.Get(Page, user);
            Assert.Equal(302, (int)response.StatusCode);
            var location = response.Headers.Location.ToString();
            Assert.Contains("noaccess.aspx?failed=1&permissions=", location);
            Assert.Contains("View Assets", Site.Text(_site.Get(location.TrimStart('/'), user)));
        }
    }
}

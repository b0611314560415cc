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
            // The fixture is shared by every test in this class, and xUnit runs this constructor
            // once per test, so the user is added only while the table is still empty.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() == "0") _site.AddUser("Viewer", false, "ViewAssets");
        }

        [Fact]
        public void UserWithThePermissionPassesWhateverTheCaseOfTheName()
        {
            // The user was added as "Viewer", so this passes only if user names match without
            // regard to case.
            Assert.Equal(200, (int)_site.Get(Page, "viewer").StatusCode);
        }

        [Fact]
        public void MissingUserIsAskedToSignIn()
        {
            var response = _site.Get(Page);
            Assert.Equal(401, (int)response.StatusCode);
            Assert.Equal("Basic", Assert.Single(response.Headers.WwwAuthenticate).Scheme);
        }

        [Fact]
        public void UnknownUserIsSentToNoAccessWhichNamesThePermission()
        {
            var response = _site.Get(Page, "nobody");
            Assert.Equal(302, (int)response.StatusCode);
            var location = response.Headers.Location.ToString();
            Assert.Contains("noaccess.aspx?failed=1&permissions=", location);
            // The redirect location starts with '/', which is trimmed because Get takes a path
            // relative to the site.
            Assert.Contains("View Assets", Site.Text(_site.Get(location.TrimStart('/'), "nobody")));
        }
    }
}

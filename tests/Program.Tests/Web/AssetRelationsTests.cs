using Xunit;

namespace Program.Tests.Web
{
    public class AssetRelationsTests : IClassFixture<Site>
    {
        private const string Page = "Asset/Relations/EditRelations.aspx";
        private readonly Site _site;

        public AssetRelationsTests(Site site)
        {
            _site = site;
            // The fixture and its database are shared by every test in this class, so the rows are
            // seeded only while no web user exists yet.
            if (_site.Sql("SELECT COUNT(*) FROM tblWebUsers").ToString() != "0") return;
            _site.AddUser("viewer", false, "ViewAssets");
            _site.Sql("INSERT INTO tblAssets (AssetID, AssetName) VALUES (1, 'rack-1'), (2, 'server-1'), (3, 'disk-a'), (4, 'disk-b')");
            _site.Sql("INSERT INTO tblAssetRelationTypes (RelationTypeID, Name, Kind) VALUES (1, 'Contains', 1), (2, 'Owner', 2)");
            _site.Sql("INSERT INTO tblAssetRelations (ParentAssetID, ChildAssetID, Type) VALUES (1, 2, 1), (2, 3, 1), (2, 4, 1)");
            _site.Sql("INSERT INTO tblAssetUserRelations (AssetID, Username, RelationTypeID, EndDate) VALUES (2, 'carol', 2, NULL), (2, 'dave', 2, '2001-01-01')");
        }

        [Fact]
        public void ShowsParentChildrenUsersAndAssetRelationTypes()
        {
            var page = Site.Text(_site.Get(Page + "?AssetID=2", "viewer"));
            Assert.Contains("<td>rack-1</td>", page);
            Assert.Contains("<td>disk-a</td>", page);
            Assert.Contains("<td>disk-b</td>", page);
            Assert.Contains("<td>carol</td><td>Owner</td>", page);
            // Dave's owner relation has an end date, so the page must leave it out while Carol's
            // open one is listed.
            Assert.DoesNotContain("dave", page);
            Assert.Contains("<td data-id=\"1\">Contains</td>", page);
            // Type 2 is of Kind 2, so it must not appear among the asset relation types.
            Assert.DoesNotContain("data-id=\"2\"", page);
        }

        [Theory, InlineData(""), InlineData("?AssetID=abc")]
        public void WithoutANumericAssetIdTheListsAreEmptyAndTheTypesShown(string query)
        {
            // A missing or non-numeric id still answers 200, with empty relation lists.
            var response = _site.Get(Page + query, "viewer");
            Assert.Equal(200, (int)response.StatusCode);
            var page = Site.Text(response);
            Assert.DoesNotContain("rack-1", page);
            Assert.DoesNotContain("carol", page);
            Assert.Contains("<td data-id=\"1\">Contains</td>", page);
        }
    }
}

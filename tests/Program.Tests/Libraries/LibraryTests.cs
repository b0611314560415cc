using Ralvorix.Lookups.EnterpriseNumbers;
using Xunit;

namespace Program.Tests.Libraries
{
    public class LibraryTests
    {
        [Fact]
        public void EnterpriseNumbersAnswerFromBothTables()
        {
            Assert.True(Lookup.TryGetEnterprise(424, out var xerox));
            Assert.Equal("Xerox Corp", xerox);
            Assert.True(Lookup.TryGetEnterprise(2544, out var dell));
            Assert.Equal("Dell Inc", dell);
            // A negative number matches no entry: false, with the name left null.
            Assert.False(Lookup.TryGetEnterprise(-1, out var none));
            Assert.Null(none);
        }
    }
}

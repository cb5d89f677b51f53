/*
 * Checks the string extensions that protect a value into an enc:-prefixed form and read it back.
 */
using Galtefen.Charm.Common.ProtectedDataHelpers;
using Xunit;

namespace Charm.Tests.Common
{
    public class ProtectedDataHelperTests
    {
        [Fact]
        public void ProtectedStringComesBackUnprotected()
        {
            var protectedValue = "s3cret password".Protected();

            Assert.StartsWith("enc:", protectedValue);
            Assert.DoesNotContain("s3cret", protectedValue);
            Assert.Equal("s3cret password", protectedValue.Unprotected());
        }

        [Fact]
        public void PlainOrEmptyValuesAreNotDecrypted()
        {
            // Text without the prefix comes back unchanged, while a bare prefix and a blank value
            // both give null.
            Assert.Equal("plain text", "plain text".Unprotected());
            Assert.Null("enc:".Unprotected());
            Assert.Null("  ".Unprotected());
        }
    }
}

/*
 * Checks ScopeReference.FromXml, which turns child elements with a Guid Id attribute into scope
 * references named by the element text, and the equality and ToString of the results.
 */
using System;
using Obrotro.Fma.Sdk.DelegatedAdminInterfaces;
using Xunit;

namespace Obrotro.Fma.Sdk.DelegatedAdminInterfaces.Tests
{
    public class ScopeReferenceTests
    {
        [Fact]
        public void FromXmlReadsEachScopeWithAnIdAndSkipsTheOthers()
        {
            var a = Guid.NewGuid();
            var b = Guid.NewGuid();
            // The middle element has no Id and is skipped, so index 0 is Sales and index 1 is HR.
            var xml = "<S>\n  <I Id=\"" + a + "\">Sales</I>\n  <I>NoId</I>\n  <I Id=\"" + b + "\">HR</I>\n</S>";

            var scopes = ScopeReference.FromXml(xml);

            Assert.Equal(2, scopes.Length);
            Assert.Equal(a, scopes[0].ScopeId);
            Assert.Equal("Sales", scopes[0].ScopeName);
            Assert.Equal("HR", scopes[1].ToString());
            // Equal despite the different name, so equality compares the id only.
            Assert.Equal(new ScopeReference(b, "other name"), scopes[1]);
        }

        [Fact]
        public void FromXmlGivesNullForNullAndRefusesAnIdThatIsNoGuid()
        {
            Assert.Null(ScopeReference.FromXml(null));
            Assert.Empty(ScopeReference.FromXml("<S/>"));
            // An Id that does not parse as a Guid throws FormatException instead of being skipped.
            Assert.Throws<FormatException>(() => ScopeReference.FromXml("<S><I Id=\"x\">A</I></S>"));
        }
    }
}

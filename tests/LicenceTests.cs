/*
 * Checks that LUED.Sync refuses every code tried: an empty, a short or a wrongly shaped code is an
 * illegal call, and a well-formed code that is not a valid key is an illegal licence.
 */
using Xunit;

namespace TimeTrackMobile.Tests
{
    // The licence check FormAux relies on: no valid key exists, so every code is refused.
    public class LicenceTests
    {
        [Fact]
        public void EmptyOrMalformedCodeIsAnIllegalCall()
        {
            LUED lued = new LUED();
            Assert.Throws<LUEDExcepIllCall>(() => lued.Sync("Company", "User", "", 1, "S"));
            Assert.Throws<LUEDExcepIllCall>(() => lued.Sync("Company", "User", "01-02-03", 1, "S"));
            // This code has twelve groups, the same shape as the one refused as an illegal licence
            // below, yet it is refused as an illegal call.
            Assert.Throws<LUEDExcepIllCall>(() => lued.Sync("Company", "User", "0F-00-00-00-00-00-00-00-00-00-00-00", 1, "S"));
        }

        [Fact]
        public void WellFormedMadeUpCodeIsAnIllegalLicence()
        {
            LUED lued = new LUED();
            Assert.Throws<LUEDExcepIllLic>(() => lued.Sync("Company", "User", "03-11-22-33-44-55-66-77-88-99-AA-BB", 1, "S"));
        }
    }
}

/*
 * Checks that Clone copies a license's values while giving the clone its own TermsOfUse and
 * LicenseAgreements collections.
 */
using System.Collections.Generic;
using Xunit;

namespace Suitcase.AgentInterface.Tests
{
	public class SuitcaseLicenseTests
	{
		[Fact]
		public void CloneKeepsTheValuesAndCopiesTermsAndAgreements()
		{
			SuitcaseLicense license = new SuitcaseLicense();
			license.DatabaseID = 8;
			license.Name = "Studio";
			license.Vendor = "Type Foundry";
			license.NumberOfSeats = 5;
			license.EnforcementMode = LicenseEnforcementMode.kStrict;
			license.TermsOfUse.Add("print only");

			SuitcaseLicense clone = (SuitcaseLicense) license.Clone();
			// Writing to the clone's agreements leaves the original's agreements empty, so the two
			// dictionaries are separate.
			clone.LicenseAgreements["en"] = "agreement";

			// The clone reports the type kLicense and Locked as true, though this test set
			// neither.
			Assert.Equal(new object[] { 8, "Studio", "Type Foundry", 5, LicenseEnforcementMode.kStrict, AttributeType.kLicense, true },
				new object[] { clone.DatabaseID, clone.Name, clone.Vendor, clone.NumberOfSeats, clone.EnforcementMode, clone.Type, clone.Locked });
			Assert.Equal(license.TermsOfUse, clone.TermsOfUse);
			Assert.NotSame(license.TermsOfUse, clone.TermsOfUse);
			Assert.Empty(license.LicenseAgreements);
		}
	}
}

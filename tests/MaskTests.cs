/*
 * Checks the strings Mask.ApplyMask is expected to return for digit masks, the upper-casing "@!"
 * mask, a NUMBER value and input that does not fit its mask.
 */
using Xunit;

namespace zentatro.Tests
{
	public class MaskTests
	{
		[Fact]
		public void ApplyMaskFormatsEachMaskThePagesUse()
		{
			Assert.Equal("123.456.789-01", Mask.ApplyMask("12345678901", "999.999.999-99", "TEXT"));
			Assert.Equal("12345/6", Mask.ApplyMask("123456", "99999/9", "TEXT"));
			Assert.Equal("RUA DAS FLORES", Mask.ApplyMask("Rua das Flores", "@!", "TEXT"));
			// A NUMBER value shorter than its mask is expected back without padding.
			Assert.Equal("42", Mask.ApplyMask("42", "9999999999", "NUMBER"));
			// Text that does not fit the mask is shown as it came.
			Assert.Equal("1234", Mask.ApplyMask("1234", "999.999.999-99", "TEXT"));
			// Input that already has the mask's punctuation is expected back unchanged, not masked
			// a second time.
			Assert.Equal("123.456.789-01", Mask.ApplyMask("123.456.789-01", "999.999.999-99", "TEXT"));
		}
	}
}

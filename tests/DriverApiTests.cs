/*
 * Checks DriverApi's conversions directly. Expected device items are built with Item and compared
 * byte for byte. Each round-trip case parses a text, then formats the item back and expects the
 * zero-padded normalized form.
 */
using EditDriver;
using Xunit;

namespace ComSystem.Drivers.SAIA_ETH.Tests
{
	/// <summary> The driver's address conversion rules. </summary>
	public class DriverApiTests
	{
		private readonly DriverApi m_api = new DriverApi();

		/// <summary>
		/// Lays out the four words little-endian, the layout MakeDeviceItem writes, so the expected
		/// bytes do not depend on DriverApi itself.
		/// </summary>
		private static byte[] Item(ushort usBit, ushort usCode, ushort usAddress, ushort usDBNo)
		{
			return new byte[] {(byte)usBit, (byte)(usBit >> 8), (byte)usCode, (byte)(usCode >> 8), (byte)usAddress, (byte)(usAddress >> 8), (byte)usDBNo, (byte)(usDBNo >> 8)};
		}

		/// <summary>
		/// I00053 is a flat number: 53 = 3 * 16 + 5, so word 2 is 3 and the bit is 5. The DB row
		/// puts every field at its limit, 65535 and 63.
		/// </summary>
		[Theory]
		[InlineData("I00053", false, 5, 128, 3, 0, "I00053")]
		[InlineData("RDX3.4", true, 4, 1, 3, 0, "RDX00003.04")]
		[InlineData("DB65535.X65535.63", true, 63, 0, 65535, 65535, "DB65535.X65535.63")]
		[InlineData("DB12.W3", false, 0, 0, 3, 12, "DB00012.W00003")]
		[InlineData("RDW00012", false, 0, 1, 12, 0, "RDW00012")]
		[InlineData("T5", true, 0, 96, 5, 0, "T00005")]
		public void EachTextFormConvertsBothWays(string strAddress, bool bBit, int iBit, int iCode, int iAddress, int iDBNo, string strNormalized)
		{
			byte[] pabyDev;
			string strBack;
			Assert.Equal(0u, this.m_api.StringToDeviceItem(0, strAddress, out pabyDev, bBit));
			Assert.Equal(Item((ushort)iBit, (ushort)iCode, (ushort)iAddress, (ushort)iDBNo), pabyDev);
			Assert.Equal(0u, this.m_api.DeviceItemToString(0, pabyDev, out strBack, bBit));
			Assert.Equal(strNormalized, strBack);
		}

		/// <summary>
		/// The null and empty rows stop at the first check. RDW takes nothing after its name, and
		/// ParseNumber rejects an empty string. I65536 goes over 0xFFFF while it is being parsed.
		/// </summary>
		[Theory]
		[InlineData(null, false)]
		[InlineData("", false)]
		[InlineData("X5", false)]			// unknown name
		[InlineData("RDW5", true)]			// a name of the other table
		[InlineData("DB12.X3", false)]		// the other group's prefix
		[InlineData("RDW5.1", false)]		// a dot where the form has none
		[InlineData("RDX5", true)]			// none where it needs one
		[InlineData("I5A", false)]			// not a digit
		[InlineData("RDW", false)]
		[InlineData("I65536", false)]		// out of range
		[InlineData("DB65536.W1", false)]
		[InlineData("RDX1.64", true)]
		public void TextThatBreaksARuleIsRefused(string strAddress, bool bBit)
		{
			byte[] pabyDev;
			Assert.Equal(uint.MaxValue, this.m_api.StringToDeviceItem(0, strAddress, out pabyDev, bBit));
		}

		[Fact]
		public void ItemIsNamedFromTheTableOfBBitAndBadItemsAreRefused()
		{
			string strAddress;
			// Code 1 is named RDX because bBit is true, and bit 0 is still written as .00.
			Assert.Equal(0u, this.m_api.DeviceItemToString(0, Item(0, 1, 3, 0), out strAddress, true));
			Assert.Equal("RDX00003.00", strAddress);
			Assert.Equal(uint.MaxValue, this.m_api.DeviceItemToString(0, null, out strAddress, false));
			// Seven bytes are one short of four words.
			Assert.Equal(uint.MaxValue, this.m_api.DeviceItemToString(0, new byte[7], out strAddress, false));
			// Code 2 is not in DevCodes.
			Assert.Equal(uint.MaxValue, this.m_api.DeviceItemToString(0, Item(0, 2, 3, 0), out strAddress, false));
		}

		[Fact]
		public void DefaultAddressIsTheFirstDeviceOfTheGroup()
		{
			byte[] pabyDev;
			string strAddress;
			// Kind 0, the system group, gives RDW 0. Kind 1 gives I 0.
			Assert.Equal(0u, this.m_api.GetDefaultAddress(0, 0, out pabyDev));
			this.m_api.DeviceItemToString(0, pabyDev, out strAddress, false);
			Assert.Equal("RDW00000", strAddress);
			Assert.Equal(0u, this.m_api.GetDefaultAddress(0, 1, out pabyDev));
			this.m_api.DeviceItemToString(0, pabyDev, out strAddress, true);
			Assert.Equal("I00000", strAddress);
			// Only kinds 0 to 2 are accepted.
			Assert.Equal(uint.MaxValue, this.m_api.GetDefaultAddress(0, 3, out pabyDev));
		}
	}
}

/*
 * Drives DeviceControl the way a host does. Open fills the shared DriverApi's model and address
 * settings, hands that API to a new control and sets Group. Each test then reads child controls by
 * name through Find and clicks buttons through Press. Each Open replaces m_Control but keeps the
 * same m_api, so an address written by an earlier Open or by ENT is still there for the later
 * asserts.
 */
using System.Windows.Forms;
using EditDriver;
using Xunit;

namespace ComSystem.Drivers.SAIA_ETH.Tests
{
	/// <summary> The address editor as a host uses it: load, keypad, device type and ENT. </summary>
	public class DeviceControlTests
	{
		private readonly DriverApi m_api = new DriverApi();
		private DeviceControl m_Control;

		/// <summary>
		/// Group is set last because the asserts read the loaded address straight after Open
		/// returns, with no separate load call.
		/// </summary>
		private void Open(string strGroup, string strAddress)
		{
			this.m_api["dev,model"] = "0";
			this.m_api["dev,address"] = strAddress;
			this.m_Control = new DeviceControl();
			this.m_Control.m_api = this.m_api;
			this.m_Control.Group = strGroup;
		}

		/// <summary>
		/// Controls[name] searches only the direct children and gives null for an unknown name, so
		/// a wrong name fails the test with a null reference.
		/// </summary>
		private Control Find(string strName)
		{
			return this.m_Control.Controls[strName];
		}

		private void Press(string strName)
		{
			((Button)this.Find(strName)).PerformClick();
		}

		[Fact]
		public void LoadShowsTheStoredAddressOrTheDefault()
		{
			this.Open("guibitdevice", "DB12.X00003.04");
			Assert.Equal("DB", this.Find("ComboDeviceType").Text);
			Assert.Equal("00012", this.Find("EditDBNum").Text);
			Assert.Equal("00003.04", this.Find("EditAddress").Text);
			Assert.True(this.Find("BtnDot").Visible);

			this.Open("guiworddevice", "I00053");
			Assert.Equal("I", this.Find("ComboDeviceType").Text);
			Assert.Equal("00053", this.Find("EditAddress").Text);
			Assert.False(this.Find("EditDBNum").Enabled);
			Assert.Equal("", this.Find("EditDBNum").Text);

			// X1 has no known device name, so the test expects the system group's default, RDW 0,
			// both shown and written back into the settings.
			this.Open("guidsystemdevice", "X1");
			Assert.Equal("RDW00000", this.m_api["dev,address"]);
			Assert.Equal("RDW", this.Find("ComboDeviceType").Text);
			Assert.Equal("00000", this.Find("EditAddress").Text);
		}

		[Fact]
		public void KeypadEditsTheAddressBox()
		{
			this.Open("guiworddevice", "I00053");
			TextBox EditAddress = (TextBox)this.Find("EditAddress");
			// With the caret at index 2 and nothing selected, 7 is inserted there and the caret
			// moves past it, so 00053 becomes 007053.
			EditAddress.Select(2, 0);
			this.Press("Btn7");
			Assert.Equal("007053", EditAddress.Text);
			Assert.Equal(3, EditAddress.SelectionStart);
			// This selects 070 of 007053; 9 replaces it, giving 0953.
			EditAddress.Select(1, 3);
			this.Press("Btn9");
			Assert.Equal("0953", EditAddress.Text);
			// Deletes the character before the caret, the 9 just typed.
			this.Press("BtnBack");
			Assert.Equal("053", EditAddress.Text);
			// Selects 53, so back deletes the selection rather than one character.
			EditAddress.Select(1, 2);
			this.Press("BtnBack");
			Assert.Equal("0", EditAddress.Text);
			// With the caret at the start there is nothing before it, so back leaves the text
			// unchanged.
			EditAddress.Select(0, 0);
			this.Press("BtnBack");
			Assert.Equal("0", EditAddress.Text);
			this.Press("BtnClr");
			Assert.Equal("", EditAddress.Text);
		}

		[Fact]
		public void DeviceTypeSetsTheDBBoxAndTheAddressForm()
		{
			this.Open("guibitdevice", "I00053");
			ComboBox ComboDeviceType = (ComboBox)this.Find("ComboDeviceType");
			ComboDeviceType.SelectedItem = "DB";
			Assert.True(this.Find("EditDBNum").Enabled);
			Assert.Equal("00000", this.Find("EditDBNum").Text);
			Assert.Equal("00000.00", this.Find("EditAddress").Text);
			Assert.True(this.Find("BtnDot").Visible);

			this.Find("EditDBNum").Text = "00012";
			ComboDeviceType.SelectedItem = "I";
			Assert.False(this.Find("EditDBNum").Enabled);
			Assert.Equal("", this.Find("EditDBNum").Text);
			Assert.Equal("00000", this.Find("EditAddress").Text);
			Assert.False(this.Find("BtnDot").Visible);
			ComboDeviceType.SelectedItem = "DB";
			Assert.Equal("00012", this.Find("EditDBNum").Text);

			this.Open("guiworddevice", "I00053");
			((ComboBox)this.Find("ComboDeviceType")).SelectedItem = "RDW";
			Assert.Equal("00000", this.Find("EditAddress").Text);
		}

		[Theory]
		[InlineData("DB", "12", "3", "DB00012.W00003")]
		[InlineData(null, "", "I5", null)]			// no device type
		[InlineData("DB", "", "3", null)]			// no DB number
		[InlineData("DB", "70000", "3", null)]		// DB number out of range
		[InlineData("I", "", "1.5", null)]			// an address that does not convert
		[InlineData("I", "", "", null)]				// no address
		public void EntStoresTheNormalizedAddressOrRefuses(string strDevice, string strDBNum, string strAddress, string strStored)
		{
			// Every case starts from the valid stored I00053, so a refused ENT must leave that
			// value and must not raise Closed.
			this.Open("guiworddevice", "I00053");
			bool bClosed = false;
			this.m_Control.Closed += delegate { bClosed = true; };
			((ComboBox)this.Find("ComboDeviceType")).SelectedItem = strDevice;
			this.Find("EditDBNum").Text = strDBNum;
			this.Find("EditAddress").Text = strAddress;
			this.Press("BtnEnt");
			Assert.Equal(strStored ?? "I00053", this.m_api["dev,address"]);
			Assert.Equal(strStored != null, bClosed);
		}
	}
}

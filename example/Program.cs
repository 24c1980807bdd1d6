/****************************************************************************/
// Module	: Program.cs
// 概　　要	: アドレスエディタの起動例 (does the host's part)
/****************************************************************************/
using System;
using System.Windows.Forms;
using ComSystem.Drivers.SAIA_ETH;
using EditDriver;

namespace AddressEditor
{
	/// <summary>
	/// Opens the address editor as a host does: AddressEditor.exe [group [address]].
	/// On ENT it prints the stored address and closes.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			DriverApi api = new DriverApi();
			api["dev,model"] = "0";
			api["dev,address"] = (args.Length > 1) ? args[1] : "";

			DeviceControl control = new DeviceControl();
			control.m_api = api;
			control.Group = (args.Length > 0) ? args[0] : "guiworddevice";

			Form form = new Form();
			form.Text = "SAIA_ETH";
			form.ClientSize = control.Size;
			form.Controls.Add(control);
			control.Closed += delegate
			{
				Console.WriteLine(api["dev,address"]);
				form.Close();
			};
			Application.Run(form);
		}
	}
}

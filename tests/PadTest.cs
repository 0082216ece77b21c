using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using keymat_usb_encoder;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NavPad.Tests
{
	// Each test runs the main window against its own copy of the stand-in pad's state file and
	// of the configuration file.
	public abstract class PadTest : IDisposable
	{
		// keys: key 1 L SFT 0x0F, key 2 0x10, key 3 R SFT 0x28, the rest 0x04 with R ALT on key 16
		const string State = "# test pad\nled_brightness 7\njack_led_brightness 4\nbuzzer 1\nbuzzer_period 3\ncode_table {0}\n"
			+ "options_fitted 7\nway_index {1}\nfirmware 2.10\nserial NP-TEST-01\n"
			+ "keys E1 0F 00 10 E5 28 00 04 00 04 00 04 00 04 00 04 00 04 00 04 00 04 00 04 00 04 00 04 00 04 E6 04\n";

		protected readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		internal readonly Form1 form = new Form1();

		protected PadTest()
		{
			Directory.CreateDirectory(dir);
			Environment.SetEnvironmentVariable("NAVPAD_STATE", StatePath);
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			Form1.CfgFileName = Path.Combine(dir, "USBUtilityCfg.ini");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "USBUtilityCfg.ini"), Form1.CfgFileName);
		}

		protected string StatePath
		{
			get { return Path.Combine(dir, "navpad_state.txt"); }
		}

		protected void PlugIn(int table = 2, int ways = 2)
		{
			File.WriteAllText(StatePath, string.Format(State, table, ways));
		}

		// Runs one of the main window's event handlers, as a click or a committed selection does.
		protected void Run(string handler)
		{
			typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
		}

		// Runs the action and closes the message box it shows; returns whether it showed one.
		protected static bool ShowsMessage(Action action)
		{
			bool shown = false;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate {
				foreach (Form open in Application.OpenForms){
					if (open.Text == "Norvane Nav-Pad™"){
						shown = true;
						open.Close();
						break;
					}
				}
			};
			timer.Start();
			action();
			timer.Dispose();
			return shown;
		}

		// A second look at the pad, as a new scan would read it.
		internal static Form1 ReadPad()
		{
			Form1 pad = new Form1();
			Assert.Equal(0, pad.GetDeviceStatusMessage());
			return pad;
		}

		public void Dispose()
		{
			if (Module1.hid_handle != IntPtr.Zero){
				Module1.hid_exit_safely(Module1.hid_handle);
			}
			form.Dispose();
			Directory.Delete(dir, true);
		}
	}
}

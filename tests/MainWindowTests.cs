/*
 * Tests of the main window, Form1, after PadTest's PlugIn. Each test runs handlers by name, then
 * checks the prev_ fields, the boxes and Form1.keyCodeArray. Some also check the Form1 that
 * ReadPad returns, to confirm what reached the pad. They cover scanning with and without the pad,
 * exit, sending each setting, a failed send, saving, factory reset, option bits, importing and
 * exporting the configuration file, reset from that file and firmware loading.
 */
using System;
using System.IO;
using System.Windows.Forms;
using keymat_usb_encoder;
using Xunit;

namespace NavPad.Tests
{
	public class MainWindowTests : PadTest
	{
		[Fact]
		public void ScanFillsTheFieldsAndBoxesFromThePad()
		{
			PlugIn(4);
			Run("button11_Click");

			// PlugIn(4) gives code table 4, and the keypad box shows item 1 because the 12-way
			// family starts at table 3: 4 - 3 = 1.
			Assert.Equal(new[] { 7, 4, 1, 3, 4, 7, 2 }, new[] { form.prev_ledBrightness_index, form.prev_jackLedBrightness_index, form.prev_buzzer_index, form.prev_buzzerPeriod_index, form.prev_keypadType_index, form.prev_options_fitted, form.noOfWayKeypad });
			Assert.Equal(new[] { 7, 4, 1, 3, 1 }, new[] { form.ledBrightnessCbox.SelectedIndex, form.jackLedBrightnessCbox.SelectedIndex, form.buzzerCbox.SelectedIndex, form.buzzerPeriodCbox.SelectedIndex, form.keypadTypeCbox.SelectedIndex });
			// Byte 0 is key 1's modifier and byte 31 is key 16's code.
			Assert.Equal(0xE1, Form1.keyCodeArray[0]);
			Assert.Equal(0x04, Form1.keyCodeArray[31]);
			Assert.Equal("Nav-Pad™ found: 12Way Keypad" + Environment.NewLine + "Firmware Version: 2.10    Serial Number: NP-TEST-01", form.richTextBox1.Text);
			Assert.True(form.button1.Enabled);
		}

		[Fact]
		public void ScanWithThePadUnpluggedLeavesTheButtonsDisabled()
		{
			// Without PlugIn the scan finds no pad.
			Run("button11_Click");

			Assert.StartsWith("No Nav-Pad™ found", form.richTextBox1.Text);
			Assert.False(form.button1.Enabled);
			Assert.False(form.button8.Enabled);
		}

		[Fact]
		public void ExitClosesTheHandle()
		{
			PlugIn();
			Run("button11_Click");
			Run("exitToolStripMenuItem_Click");
			// Takes up the quit message of Application.Exit, which would end a later test's message box.
			Application.DoEvents();

			Assert.Equal(IntPtr.Zero, Module1.hid_handle);
		}

		[Fact]
		public void EachBoxSendsItsValueToThePad()
		{
			PlugIn(4);
			Run("button11_Click");
			form.ledBrightnessCbox.SelectedIndex = 2;
			Run("ledBrightnessCbox_SelectionChangeCommitted");
			form.jackLedBrightnessCbox.SelectedIndex = 9;
			Run("jackLedBrightnessCbox_SelectionChangeCommitted");
			form.buzzerCbox.SelectedIndex = 0;
			Run("buzzerCbox_SelectionChangeCommitted");
			form.buzzerPeriodCbox.SelectedIndex = 8;
			Run("buzzerPeriodCbox_SelectionChangeCommitted");
			form.keypadTypeCbox.SelectedIndex = 2;
			Run("keypadTypeCbox_SelectionChangeCommitted");

			// The code table stays in the 12-way family: 3 + item 2.
			Assert.Equal(new[] { 2, 9, 0, 8, 5 }, new[] { form.prev_ledBrightness_index, form.prev_jackLedBrightness_index, form.prev_buzzer_index, form.prev_buzzerPeriod_index, form.prev_keypadType_index });
			// The values are checked again on the Form1 that ReadPad returns, which shows that the
			// pad holds them and not just this form.
			Form1 pad = ReadPad();
			Assert.Equal(new[] { 2, 9, 0, 8, 5 }, new[] { pad.prev_ledBrightness_index, pad.prev_jackLedBrightness_index, pad.prev_buzzer_index, pad.prev_buzzerPeriod_index, pad.prev_keypadType_index });
		}

		[Fact]
		public void SettingThePadWithNoAnswerPutsTheBoxBack()
		{
			PlugIn();
			Run("button11_Click");
			// Closing the handle makes the send fail, so the handler shows a message and puts both
			// the box and prev_ledBrightness_index back to the scanned 7.
			Module1.hid_exit_safely(Module1.hid_handle);
			form.ledBrightnessCbox.SelectedIndex = 2;

			Assert.True(ShowsMessage(() => Run("ledBrightnessCbox_SelectionChangeCommitted")));
			Assert.Equal(7, form.ledBrightnessCbox.SelectedIndex);
			Assert.Equal(7, form.prev_ledBrightness_index);
		}

		[Fact]
		public void SaveChangesKeepsWhatWasSavedOnly()
		{
			PlugIn();
			Run("button11_Click");
			// Brightness 2 is saved with button8, while jack LED 9 is sent but never saved, so the
			// rescan after closing the handle gives 2 and the jack LED's earlier 4.
			form.ledBrightnessCbox.SelectedIndex = 2;
			Run("ledBrightnessCbox_SelectionChangeCommitted");
			Run("button8_Click");
			form.jackLedBrightnessCbox.SelectedIndex = 9;
			Run("jackLedBrightnessCbox_SelectionChangeCommitted");
			Module1.hid_exit_safely(Module1.hid_handle);
			Run("button11_Click");

			Assert.Equal(2, form.prev_ledBrightness_index);
			Assert.Equal(4, form.prev_jackLedBrightness_index);
			Assert.Contains("LedBrightness=2", File.ReadAllText(Form1.CfgFileName));
		}

		[Fact]
		public void ResetToFactoryDefaultRestoresThePadAndShowsIt()
		{
			PlugIn();
			Run("button11_Click");
			Run("button9_Click");

			// Factory defaults are 5, 5, 1, 2 and code table 0, and keys 1 and 2 become 0x1E and
			// 0x1F with no modifier.
			Assert.Equal(new[] { 5, 5, 1, 2, 0 }, new[] { form.prev_ledBrightness_index, form.prev_jackLedBrightness_index, form.prev_buzzer_index, form.prev_buzzerPeriod_index, form.prev_keypadType_index });
			Assert.Equal(5, form.ledBrightnessCbox.SelectedIndex);
			Assert.Equal(0, form.keypadTypeCbox.SelectedIndex);
			Assert.Equal(new byte[] { 0, 0x1E, 0, 0x1F }, new ArraySegment<byte>(Form1.keyCodeArray, 0, 4));
		}

		[Fact]
		public void OptionBitsKeepTheirBoxesEnabled()
		{
			// With no option bits set, every setting box stays enabled, while the keypad box and
			// button1 follow the false argument.
			form.prev_options_fitted = 0;
			form.EnableDisableFunctionButtons(false);
			Assert.True(form.ledBrightnessCbox.Enabled && form.jackLedBrightnessCbox.Enabled && form.buzzerCbox.Enabled && form.buzzerPeriodCbox.Enabled);
			Assert.False(form.keypadTypeCbox.Enabled || form.button1.Enabled);

			// Bit 1 set and bit 4 clear: the jack LED box follows, the buzzer pair stays enabled.
			form.prev_options_fitted = 1;
			form.EnableDisableFunctionButtons(false);
			Assert.False(form.jackLedBrightnessCbox.Enabled);
			Assert.True(form.buzzerCbox.Enabled && form.ledBrightnessCbox.Enabled);

			// With 7 every option bit is set, so all four setting boxes follow the false argument.
			form.prev_options_fitted = 7;
			form.EnableDisableFunctionButtons(false);
			Assert.False(form.ledBrightnessCbox.Enabled || form.jackLedBrightnessCbox.Enabled || form.buzzerCbox.Enabled || form.buzzerPeriodCbox.Enabled);
		}

		[Fact]
		public void ImportTakesAConfigurationAndRefusesOtherFiles()
		{
			string good = Path.Combine(dir, "good.ini");
			string bad = Path.Combine(dir, "bad.ini");
			// The good file is the current configuration with only LedBrightness changed; the bad
			// file's LedBrightness=12 is refused with a message, and the configuration file stays
			// as it was.
			File.WriteAllText(good, File.ReadAllText(Form1.CfgFileName).Replace("LedBrightness=5", "LedBrightness=9"));
			File.WriteAllText(bad, "[Nav-Pad]\nLedBrightness=12\n");

			Assert.True(ShowsMessage(() => form.ImportCfgFile(bad)));
			Assert.Contains("LedBrightness=5", File.ReadAllText(Form1.CfgFileName));
			Assert.False(ShowsMessage(() => form.ImportCfgFile(good)));
			Assert.Equal(File.ReadAllText(good), File.ReadAllText(Form1.CfgFileName));
		}

		[Fact]
		public void ExportCopiesTheConfigurationIntoTheFolder()
		{
			string folder = Directory.CreateDirectory(Path.Combine(dir, "export")).FullName;
			form.ExportCfgFile(folder);

			// The export keeps the fixed name USBUtilityCfg.ini.
			Assert.Equal(File.ReadAllText(Form1.CfgFileName), File.ReadAllText(Path.Combine(folder, "USBUtilityCfg.ini")));
		}

		[Fact]
		public void ResetFromConfigurationFileSendsItToThePad()
		{
			// Without a pad, reset from file only shows a message.
			Assert.True(ShowsMessage(() => Run("button3_Click")));

			PlugIn();
			File.WriteAllText(Form1.CfgFileName, "[Nav-Pad]\nLedBrightness=1\nJackLedBrightness=2\nBuzzer=0\nBuzzerPeriod=6\nCodeTable=8\n"
				+ "KeyTable=E0 3A 00 3B 00 3C 00 3D 00 3E 00 3F 00 40 00 41 00 42 00 43 00 44 00 45 00 46 00 47 00 48 00 49\n");
			Run("button3_Click");

			Form1 pad = ReadPad();
			Assert.Equal(new[] { 1, 2, 0, 6, 8 }, new[] { pad.prev_ledBrightness_index, pad.prev_jackLedBrightness_index, pad.prev_buzzer_index, pad.prev_buzzerPeriod_index, pad.prev_keypadType_index });
			Assert.Equal(new byte[] { 0xE0, 0x3A, 0, 0x3B }, new ArraySegment<byte>(Form1.keyCodeArray, 0, 4));
			Assert.Equal(2, form.keypadTypeCbox.SelectedIndex);
		}

		[Fact]
		public void FirmwareArrivesWholeAtThePad()
		{
			string firmware = Path.Combine(dir, "navpad.bin");
			// The fixed seed gives the same 1000 bytes on every run, and they must reach
			// firmware.bin unchanged.
			byte[] image = new byte[1000];
			new Random(1).NextBytes(image);
			File.WriteAllBytes(firmware, image);
			// This first load runs before PlugIn, so it must report that no pad was found.
			form.LoadFirmware(firmware);
			Assert.StartsWith("Firmware update-No Nav-Pad™ found", form.richTextBox1.Text);

			PlugIn();
			form.LoadFirmware(firmware);

			Assert.Equal(image, File.ReadAllBytes(Path.Combine(dir, "firmware.bin")));
			Assert.StartsWith("Firmware update done", form.richTextBox1.Text);
		}
	}
}

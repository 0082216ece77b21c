/*
 * Tests of the Customise table editors, reached through Form1 after PlugIn: a scan with
 * button11_Click, then button1_Click opens the editor as the form's single owned form. They check
 * that table bytes reach the buttons, that edits are written back, that some pads hide keys, that
 * bad codes are refused and how modifiers are named.
 */
using System.Linq;
using System.Windows.Forms;
using keymat_usb_encoder;
using Xunit;

namespace NavPad.Tests
{
	public class EditorTests : PadTest
	{
		// Scans the pad and opens its Customise table as Customise Code Table does.
		KeyTableEditor OpenEditor(int table, int ways = 2)
		{
			// The scan runs first because button1 is only enabled once a scan finds the pad.
			PlugIn(table, ways);
			Run("button11_Click");
			Run("button1_Click");
			return (KeyTableEditor)form.OwnedForms.Single();
		}

		static Button Btn(KeyTableEditor editor, string name)
		{
			// GetField with no binding flags finds only public fields; an unknown name gives null,
			// and GetValue then throws.
			return (Button)editor.GetType().GetField(name).GetValue(editor);
		}

		[Theory]
		[InlineData(2, 10)]
		[InlineData(5, 12)]
		[InlineData(8, 16)]
		public void TheTableReadFromThePadReachesTheEditor(int table, int keys)
		{
			KeyTableEditor editor = OpenEditor(table);

			Assert.Equal(new[] { "0x0F", "0x10", "0x28" }, new[] { Btn(editor, "key1Btn").Text, Btn(editor, "key2Btn").Text, Btn(editor, "key3Btn").Text });
			Assert.Equal(new[] { "L SFT", "NONE", "R SFT" }, new[] { Btn(editor, "modifierBtn1").Text, Btn(editor, "modifierBtn2").Text, Btn(editor, "modifierBtn3").Text });
			// The last key reads 0x04 and the field after it must not exist, so table 2 has 10
			// keys, table 5 has 12 and table 8 has 16.
			Assert.Equal("0x04", Btn(editor, "key" + keys + "Btn").Text);
			Assert.Null(editor.GetType().GetField("key" + (keys + 1) + "Btn"));
		}

		[Fact]
		public void AnEditedKeyAndModifierReachThePad()
		{
			KeyTableEditor editor = OpenEditor(2);
			Assert.True(editor.SetKeyCode(1, "0x3a"));
			Btn(editor, "modifierBtn2").PerformClick();
			// One click moves modifier 2 from NONE to L CTL (0xE0) and modifier 3 from R SFT
			// (0xE5) to R ALT (0xE6).
			Btn(editor, "modifierBtn3").PerformClick();
			Assert.Equal("R ALT", Btn(editor, "modifierBtn3").Text);
			editor.writeTableBtn.PerformClick();

			ReadPad();
			// Key 1 L SFT 0x3A, key 2 L CTL, key 3 R ALT, and key 16, which the editor lacks, unchanged.
			Assert.Equal(new byte[] { 0xE1, 0x3A, 0xE0, 0x10, 0xE6, 0x28 }, Form1.keyCodeArray.Take(6));
			Assert.Equal(new byte[] { 0xE6, 0x04 }, Form1.keyCodeArray.Skip(30));
			// Writing the table also closes the editor.
			Assert.True(editor.IsDisposed);
		}

		[Theory]
		[InlineData(0, new[] { 1, 3, 5 })]
		[InlineData(1, new[] { 1, 3 })]
		public void FiveAndSixWayPadsHideTheirKeys(int ways, int[] hidden)
		{
			KeyTableEditor editor = OpenEditor(2, ways);

			// With ways 0, keys 1, 3 and 5 are hidden; with ways 1, keys 1 and 3; a modifier
			// button is hidden along with its key.
			for (int n = 1; n <= 10; n++){
				Assert.Equal(!hidden.Contains(n), Btn(editor, "key" + n + "Btn").Visible);
				Assert.Equal(!hidden.Contains(n), Btn(editor, "modifierBtn" + n).Visible);
			}
		}

		[Fact]
		public void ABadCodeIsRefused()
		{
			KeyTableEditor editor = OpenEditor(8);

			// Each refused code returns false and leaves key 2's button and currentK2Code at the
			// 0x10 read from the pad.
			Assert.False(editor.SetKeyCode(2, ""));
			Assert.False(editor.SetKeyCode(2, "100"));
			Assert.Equal("0x10", Btn(editor, "key2Btn").Text);
			Assert.Equal(0x10, editor.GetType().GetField("currentK2Code").GetValue(editor));
			Assert.Contains("Key 2 is unchanged", editor.messageLabel.Text);
		}

		[Fact]
		public void ModifiersAreNamedByTheirUsage()
		{
			// 227 and 231 have no name here and show as NONE, just as 0 does.
			Assert.Equal(new[] { "L CTL", "L SFT", "L ALT", "NONE", "R CTL", "R SFT", "R ALT", "NONE", "NONE" },
				new[] { 224, 225, 226, 227, 228, 229, 230, 231, 0 }.Select(form.update_modifier));
		}
	}
}

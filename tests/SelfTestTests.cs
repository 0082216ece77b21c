/*
 * Calls self_test's non-public ProcessCmdKey by reflection with three key combinations and checks
 * the list box. A lone Shift press adds nothing; the others are listed as their modifiers joined
 * by + followed by the key.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using keymat_usb_encoder;
using Xunit;

namespace NavPad.Tests
{
	public class SelfTestTests
	{
		[Fact]
		public void KeyPressesAreListedWithTheirModifiers()
		{
			using (self_test test = new self_test()){
				MethodInfo processCmdKey = typeof(self_test).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
				foreach (Keys keys in new[] { Keys.ShiftKey | Keys.Shift, Keys.Control | Keys.Shift | Keys.A, Keys.Up }){
					processCmdKey.Invoke(test, new object[] { new Message(), keys });
				}

				Assert.Equal(new object[] { "Ctrl+Shift+A", "Up" }, test.keyListBox.Items.Cast<object>());
			}
		}
	}
}

/*
 * Gives the shared KeyTableEditor a key count of 12 and its window title; the numbered public
 * fields hold, per key, a key button, a modifier button and their current codes.
 */
using System.Windows.Forms;

namespace keymat_usb_encoder
{
	//
	//Customise table editor of the 12-way pad
	//
	public class My12way_layout : KeyTableEditor
	{
		/// <summary>
		/// The fields are found by name, as the tests' GetField calls do, so their names and count
		/// must stay in step with the 12 passed to the base.
		/// </summary>
		public Button key1Btn, key2Btn, key3Btn, key4Btn, key5Btn, key6Btn, key7Btn, key8Btn, key9Btn, key10Btn, key11Btn, key12Btn;
		public Button modifierBtn1, modifierBtn2, modifierBtn3, modifierBtn4, modifierBtn5, modifierBtn6, modifierBtn7, modifierBtn8, modifierBtn9, modifierBtn10, modifierBtn11, modifierBtn12;
		public int currentM1Code, currentM2Code, currentM3Code, currentM4Code, currentM5Code, currentM6Code, currentM7Code, currentM8Code, currentM9Code, currentM10Code, currentM11Code, currentM12Code;
		public int currentK1Code, currentK2Code, currentK3Code, currentK4Code, currentK5Code, currentK6Code, currentK7Code, currentK8Code, currentK9Code, currentK10Code, currentK11Code, currentK12Code;

		public My12way_layout()
			: base(12, "Nav-Pad™ 12-Way Customise Table")
		{
		}
	}
}

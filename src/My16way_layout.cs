/*
 * Gives the shared KeyTableEditor a key count of 16 and its window title; the numbered public
 * fields hold, per key, a key button, a modifier button and their current codes.
 */
using System.Windows.Forms;

namespace keymat_usb_encoder
{
	//
	//Customise table editor of the 16-way pad
	//
	public class My16way_layout : KeyTableEditor
	{
		/// <summary>
		/// The fields are found by name, as the tests' GetField calls do, so renaming one breaks
		/// those lookups.
		/// </summary>
		public Button key1Btn, key2Btn, key3Btn, key4Btn, key5Btn, key6Btn, key7Btn, key8Btn, key9Btn, key10Btn, key11Btn, key12Btn, key13Btn, key14Btn, key15Btn, key16Btn;
		public Button modifierBtn1, modifierBtn2, modifierBtn3, modifierBtn4, modifierBtn5, modifierBtn6, modifierBtn7, modifierBtn8, modifierBtn9, modifierBtn10, modifierBtn11, modifierBtn12, modifierBtn13, modifierBtn14, modifierBtn15, modifierBtn16;
		public int currentM1Code, currentM2Code, currentM3Code, currentM4Code, currentM5Code, currentM6Code, currentM7Code, currentM8Code, currentM9Code, currentM10Code, currentM11Code, currentM12Code, currentM13Code, currentM14Code, currentM15Code, currentM16Code;
		public int currentK1Code, currentK2Code, currentK3Code, currentK4Code, currentK5Code, currentK6Code, currentK7Code, currentK8Code, currentK9Code, currentK10Code, currentK11Code, currentK12Code, currentK13Code, currentK14Code, currentK15Code, currentK16Code;

		/// <summary>
		/// The 16 must match the numbered fields: the tests expect key16Btn to exist and key17Btn
		/// not to.
		/// </summary>
		public My16way_layout()
			: base(16, "Nav-Pad™ 16-Way Customise Table")
		{
		}
	}
}

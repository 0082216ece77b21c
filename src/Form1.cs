/*
 * Drives the main window of a keypad configurator through Module1's hid calls. Scan For Device
 * opens the pad, and GetDeviceStatusMessage copies the status reply into the prev_* fields,
 * noOfWayKeypad, the two version strings and the static keyCodeArray, which ShowDeviceStatus then
 * puts on screen. Each committed combo box choice goes straight to the pad through SendSetting,
 * and a prev_* field moves only when the pad answers. Save Changes stores the settings on the pad,
 * rereads them and writes USBUtilityCfg.ini beside the exe, which import, export and Reset From
 * Configuration File also use. A null reply from hid_command counts as failure everywhere.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace keymat_usb_encoder
{
	partial class Form1
        : Form
	{
		
		/// <summary>
		/// Exit button: releases the HID handle only when one is open, meaning the handle is
		/// non-zero, and then ends the application. The File menu's Exit does the same.
		/// </summary>
		private void button10_Click(object sender, EventArgs e)
		{
            //Close the port
            if (Module1.hid_handle != IntPtr.Zero){
                Module1.hid_exit_safely(Module1.hid_handle);
            }

            Application.Exit();
		}
		
		/// <summary>
		/// Turns the pad controls on or off together. prev_options_fitted is tested bit by bit: bit
		/// 1 (value 2) for the LED box, bit 0 (value 1) for the jack LED box and bit 2 (value 4)
		/// for both buzzer boxes. A clear bit leaves its box enabled whatever btnEnabled says, and
		/// only a set bit lets btnEnabled decide. Example: prev_options_fitted = 3 with btnEnabled
		/// false disables both LED boxes but leaves both buzzer boxes enabled.
		/// </summary>
		public void EnableDisableFunctionButtons(bool btnEnabled)
		{
			if ((prev_options_fitted & 2) == 0){
				ledBrightnessCbox.Enabled = true;
			} else {
				ledBrightnessCbox.Enabled = btnEnabled;
			}
			
			if ((prev_options_fitted & 1) == 0){
				jackLedBrightnessCbox.Enabled = true;
			} else {
				jackLedBrightnessCbox.Enabled = btnEnabled;
			}
			
			if ((prev_options_fitted & 4) == 0){
				buzzerCbox.Enabled = true;
				buzzerPeriodCbox.Enabled = true;
			} else {
				buzzerCbox.Enabled = btnEnabled;
				buzzerPeriodCbox.Enabled = btnEnabled;
			}
			
			// These follow btnEnabled with no option bit. The scan and firmware buttons are not
			// touched here, so they stay usable without a pad.
			keypadTypeCbox.Enabled = btnEnabled;
			button1.Enabled = btnEnabled;
			button8.Enabled = btnEnabled;
			button9.Enabled = btnEnabled;
			button2.Enabled = btnEnabled;
            button3.Enabled = btnEnabled;
		}
		
		

		private void button4_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Customise Code Table rereads the status first, so keyCodeArray and prev_keypadType_index
		/// are current, and then opens the layout form that matches the active table. Only the
		/// three Customise tables (index 2, 5 or 8) open a form, and any other index only shows a
		/// message.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
            //Read Device Status before loading table
            if (GetDeviceStatusMessage() != 0)
            {
				// When the read fails, no form opens and the fields keep their earlier values.
				MessageBox.Show("Load Table-Unable to get device status.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
            else
            {
                switch (prev_keypadType_index)
				{
					// Index 2 is the Customise table of the 5/6/8-way family. Its form carries key
					// buttons 1 to 10 over a picture chosen by noOfWayKeypad.
					case 2:
						My4way_layout ez4set = new My4way_layout();

						// noOfWayKeypad follows keypadArray: 0 picks the 5-way picture, 1 the
						// 6-way picture and any other value the 8-way picture. The jpg files are
						// read from the current working directory, which need not be the exe's
						// folder. Image.FromFile throws when a file is missing, and nothing here
						// catches that.
						switch (noOfWayKeypad)
						{
							case 0:
                                ez4set.pictureBox1.Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "ezkey5Way.jpg"));
								break;
							case 1:
                                ez4set.pictureBox1.Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "ezkey6Way.jpg"));
								break;
							default:
                                ez4set.pictureBox1.Image = Image.FromFile(Path.Combine(Environment.CurrentDirectory, "ezkey8Way.jpg"));
								break;
						}

						// Only buttons 1 to 8 are embedded in the picture. Buttons 9 and 10 are
						// not passed here.
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key1Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key2Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key3Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key4Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key5Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key6Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key7Btn, ez4set.pictureBox1);
						ez4set.EmbedButtonInEzKeyPicture(ez4set.key8Btn, ez4set.pictureBox1);
						
						// The 5-way pad hides keys 1, 3 and 5 with their modifier buttons, and the
						// 6-way pad hides keys 1 and 3. Any other value hides nothing. The codes
						// of hidden keys are still loaded below.
						switch (noOfWayKeypad)
						{
							case 0:
								ez4set.key1Btn.Visible = false;
								ez4set.key3Btn.Visible = false;
								ez4set.key5Btn.Visible = false;
								ez4set.modifierBtn1.Visible = false;
								ez4set.modifierBtn3.Visible = false;
								ez4set.modifierBtn5.Visible = false;
								break;
							case 1:
                                ez4set.key1Btn.Visible = false;
								ez4set.key3Btn.Visible = false;
                                ez4set.modifierBtn1.Visible = false;
								ez4set.modifierBtn3.Visible = false;
								break;
						}
						
                        // keyCodeArray holds one byte pair per key: for key n+1 the modifier sits
                        // at byte 2n and the key code at byte 2n+1. Modifier bytes of 224 and up
                        // are shifted down by 223, so 224 becomes 1 and 225 becomes 2. Smaller
                        // values, 0 included, pass through unchanged.
                        int m1_code = keyCodeArray[(((0) * 2) + 0)];
						if (m1_code >= 224){
							m1_code = m1_code - 223;
						}
						ez4set.currentM1Code = m1_code;
						
                        // The raw key code goes to the form unchanged, and only the button caption
                        // is formatted.
                        int k1_code = keyCodeArray[(((0) * 2) + 1)];
						ez4set.currentK1Code = k1_code;
						// Codes below 0x10 get an extra leading zero, so 10 shows as "0x0A" while
						// 0x28 shows as "0x28".
						if (k1_code < 0x10){
                            ez4set.key1Btn.Text = "0x0" + Convert.ToString(k1_code, 16).ToUpper();
						} else {
                            ez4set.key1Btn.Text = "0x" + Convert.ToString(k1_code, 16).ToUpper();
						}
						
                        // Keys 2 to 10 repeat the same pair read, modifier shift and hex caption
                        // at their own offsets. For example, key 4 reads bytes 6 and 7.
                        int m2_code = keyCodeArray[(((1) * 2) + 0)];
						if (m2_code >= 224){
							m2_code = m2_code - 223;
						}
						ez4set.currentM2Code = m2_code;
						
                        int k2_code = keyCodeArray[(((1) * 2) + 1)];
						ez4set.currentK2Code = k2_code;
						if (k2_code < 0x10 ){
							ez4set.key2Btn.Text = "0x0" + Convert.ToString(k2_code, 16).ToUpper();
						} else {
							ez4set.key2Btn.Text = "0x" + Convert.ToString(k2_code, 16).ToUpper();
						}
						
                        int m3_code = keyCodeArray[(((2) * 2) + 0)];
						if (m3_code >= 224){
							m3_code = m3_code - 223;
						}
						ez4set.currentM3Code = m3_code;
						
                        int k3_code = keyCodeArray[(((2) * 2) + 1)];
						ez4set.currentK3Code = k3_code;
						if (k3_code < 0x10){
							ez4set.key3Btn.Text = "0x0" + Convert.ToString(k3_code, 16).ToUpper();
						} else {
							ez4set.key3Btn.Text = "0x" + Convert.ToString(k3_code, 16).ToUpper();
						}
						
                        int m4_code = keyCodeArray[(((3) * 2) + 0)];
						if (m4_code >= 224){
							m4_code = m4_code - 223;
						}
						ez4set.currentM4Code = m4_code;
						
                        int k4_code = keyCodeArray[(((3) * 2) + 1)];
						ez4set.currentK4Code = k4_code;
						if (k4_code < 0x10){
							ez4set.key4Btn.Text = "0x0" + Convert.ToString(k4_code, 16).ToUpper();
						} else {
							ez4set.key4Btn.Text = "0x" + Convert.ToString(k4_code, 16).ToUpper();
						}
						
                        int m5_code = keyCodeArray[(((4) * 2) + 0)];
						if (m5_code >= 224){
							m5_code = m5_code - 223;
						}
						ez4set.currentM5Code = m5_code;
						
                        int k5_code = keyCodeArray[(((4) * 2) + 1)];
						ez4set.currentK5Code = k5_code;
						if (k5_code < 0x10 ){
							ez4set.key5Btn.Text = "0x0" + Convert.ToString(k5_code, 16).ToUpper();
						} else {
							ez4set.key5Btn.Text = "0x" + Convert.ToString(k5_code, 16).ToUpper();
						}
						
                        int m6_code = keyCodeArray[(((5) * 2) + 0)];
						if (m6_code >= 224){
							m6_code = m6_code - 223;
						}
						ez4set.currentM6Code = m6_code;
						
                        int k6_code = keyCodeArray[(((5) * 2) + 1)];
						ez4set.currentK6Code = k6_code;
						if (k6_code < 0x10){
							ez4set.key6Btn.Text = "0x0" + Convert.ToString(k6_code, 16).ToUpper();
						} else {
							ez4set.key6Btn.Text = "0x" + Convert.ToString(k6_code, 16).ToUpper();
						}
						
                        int m7_code = keyCodeArray[(((6) * 2) + 0)];
						if (m7_code >= 224){
							m7_code = m7_code - 223;
						}
						ez4set.currentM7Code = m7_code;
						
                        int k7_code = keyCodeArray[(((6) * 2) + 1)];
						ez4set.currentK7Code = k7_code;
						if (k7_code < 0x10){
							ez4set.key7Btn.Text = "0x0" + Convert.ToString(k7_code, 16).ToUpper();
						} else {
							ez4set.key7Btn.Text = "0x" + Convert.ToString(k7_code, 16).ToUpper();
						}
						
                        int m8_code = keyCodeArray[(((7) * 2) + 0)];
						if (m8_code >= 224){
							m8_code = m8_code - 223;
						}
						ez4set.currentM8Code = m8_code;
						
                        int k8_code = keyCodeArray[(((7) * 2) + 1)];
						ez4set.currentK8Code = k8_code;
						if (k8_code < 0x10){
							ez4set.key8Btn.Text = "0x0" + Convert.ToString(k8_code, 16).ToUpper();
						} else {
							ez4set.key8Btn.Text = "0x" + Convert.ToString(k8_code, 16).ToUpper();
						}
						
                        int m9_code = keyCodeArray[(((8) * 2) + 0)];
						if (m9_code >= 224){
							m9_code = m9_code - 223;
						}
						ez4set.currentM9Code = m9_code;
						
                        int k9_code = keyCodeArray[(((8) * 2) + 1)];
						ez4set.currentK9Code = k9_code;
						if (k9_code < 0x10){
							ez4set.key9Btn.Text = "0x0" + Convert.ToString(k9_code, 16).ToUpper();
						} else {
							ez4set.key9Btn.Text = "0x" + Convert.ToString(k9_code, 16).ToUpper();
						}
						
                        int m10_code = keyCodeArray[(((9) * 2) + 0)];
						if (m10_code >= 224){
							m10_code = m10_code - 223;
						}
						ez4set.currentM10Code = m10_code;
						
                        int k10_code = keyCodeArray[(((9) * 2) + 1)];
						ez4set.currentK10Code = k10_code;
						if (k10_code < 0x10){
							ez4set.key10Btn.Text = "0x0" + Convert.ToString(k10_code, 16).ToUpper();
						} else {
							ez4set.key10Btn.Text = "0x" + Convert.ToString(k10_code, 16).ToUpper();
						}
						
						// Show with this as owner opens the form without blocking, so the main
						// window stays usable while it is open.
						ez4set.Show(this);
						break;
					// Index 5 is the Customise table of the 12-way family. Its form reads the
					// first 12 pairs, bytes 0 to 23, with no picture and no hidden keys.
					case 5:
						My12way_layout ez12set = new My12way_layout();

						//Key1
                        int mod_code1 = keyCodeArray[(((0) * 2) + 0)];
						// This uses the same pair layout, modifier shift and caption format as the
						// 5/6/8-way branch.
						if (mod_code1 >= 224){
							mod_code1 = mod_code1 - 223;
						}
						ez12set.currentM1Code = mod_code1;
						
                        int key_code1 = keyCodeArray[(((0) * 2) + 1)];
						ez12set.currentK1Code = key_code1;
						if (key_code1 < 0x10) {
							ez12set.key1Btn.Text = "0x0" + Convert.ToString(key_code1, 16).ToUpper();
						} else {
							ez12set.key1Btn.Text = "0x" + Convert.ToString(key_code1, 16).ToUpper();
						}
						
						//Key2
                        int mod_code2 = keyCodeArray[(((1) * 2) + 0)];
						if (mod_code2 >= 224){
							mod_code2 = mod_code2 - 223;
						}
						ez12set.currentM2Code = mod_code2;
						
                        int key_code2 = keyCodeArray[(((1) * 2) + 1)];
						ez12set.currentK2Code = key_code2;
						if (key_code2 < 0x10) {
							ez12set.key2Btn.Text = "0x0" + Convert.ToString(key_code2, 16).ToUpper();
						} else {
							ez12set.key2Btn.Text = "0x" + Convert.ToString(key_code2, 16).ToUpper();
						}
						
						//Key3
                        int mod_code3 = keyCodeArray[(((2) * 2) + 0)];
						if (mod_code3 >= 224){
							mod_code3 = mod_code3 - 223;
						}
						ez12set.currentM3Code = mod_code3;
						
                        int key_code3 = keyCodeArray[(((2) * 2) + 1)];
						ez12set.currentK3Code = key_code3;
						if (key_code3 < 0x10){
							ez12set.key3Btn.Text = "0x0" + Convert.ToString(key_code3, 16).ToUpper();
						} else {
							ez12set.key3Btn.Text = "0x" + Convert.ToString(key_code3, 16).ToUpper();
						}
						
						//Key4
                        int mod_code4 = keyCodeArray[(((3) * 2) + 0)];
						if (mod_code4 >= 224){
							mod_code4 = mod_code4 - 223;
						}
						ez12set.currentM4Code = mod_code4;
						
                        int key_code4 = keyCodeArray[(((3) * 2) + 1)];
						ez12set.currentK4Code = key_code4;
						if (key_code4 < 0x10){
							ez12set.key4Btn.Text = "0x0" + Convert.ToString(key_code4, 16).ToUpper();
						} else {
							ez12set.key4Btn.Text = "0x" + Convert.ToString(key_code4, 16).ToUpper();
						}
						
						//Key5
                        int mod_code5 = keyCodeArray[(((4) * 2) + 0)];
						if (mod_code5 >= 224){
							mod_code5 = mod_code5 - 223;
						}
						ez12set.currentM5Code = mod_code5;
						
                        int key_code5 = keyCodeArray[(((4) * 2) + 1)];
						ez12set.currentK5Code = key_code5;
						if (key_code5 < 0x10){
							ez12set.key5Btn.Text = "0x0" + Convert.ToString(key_code5, 16).ToUpper();
						} else {
							ez12set.key5Btn.Text = "0x" + Convert.ToString(key_code5, 16).ToUpper();
						}
						
						//Key6
                        int mod_code6 = keyCodeArray[(((5) * 2) + 0)];
						if (mod_code6 >= 224){
							mod_code6 = mod_code6 - 223;
						}
						ez12set.currentM6Code = mod_code6;
						
                        int key_code6 = keyCodeArray[(((5) * 2) + 1)];
						ez12set.currentK6Code = key_code6;
						if (key_code6 < 0x10){
							ez12set.key6Btn.Text = "0x0" + Convert.ToString(key_code6, 16).ToUpper();
						} else {
							ez12set.key6Btn.Text = "0x" + Convert.ToString(key_code6, 16).ToUpper();
						}
						
						//Key7
                        int mod_code7 = keyCodeArray[(((6) * 2) + 0)];
						if (mod_code7 >= 224){
							mod_code7 = mod_code7 - 223;
						}
						ez12set.currentM7Code = mod_code7;
						
                        int key_code7 = keyCodeArray[(((6) * 2) + 1)];
						ez12set.currentK7Code = key_code7;
						if (key_code7 < 0x10){
							ez12set.key7Btn.Text = "0x0" + Convert.ToString(key_code7, 16).ToUpper();
						} else {
							ez12set.key7Btn.Text = "0x" + Convert.ToString(key_code7, 16).ToUpper();
						}
						
						//Key8
                        int mod_code8 = keyCodeArray[(((7) * 2) + 0)];
						if (mod_code8 >= 224){
							mod_code8 = mod_code8 - 223;
						}
						ez12set.currentM8Code = mod_code8;
						
                        int key_code8 = keyCodeArray[(((7) * 2) + 1)];
						ez12set.currentK8Code = key_code8;
						if (key_code8 < 0x10){
							ez12set.key8Btn.Text = "0x0" + Convert.ToString(key_code8, 16).ToUpper();
						} else {
							ez12set.key8Btn.Text = "0x" + Convert.ToString(key_code8, 16).ToUpper();
						}
						
						//Key9
                        int mod_code9 = keyCodeArray[(((8) * 2) + 0)];
						if (mod_code9 >= 224){
							mod_code9 = mod_code9 - 223;
						}
						ez12set.currentM9Code = mod_code9;
						
                        int key_code9 = keyCodeArray[(((8) * 2) + 1)];
						ez12set.currentK9Code = key_code9;
						if (key_code9 < 0x10){
							ez12set.key9Btn.Text = "0x0" + Convert.ToString(key_code9, 16).ToUpper();
						} else {
							ez12set.key9Btn.Text = "0x" + Convert.ToString(key_code9, 16).ToUpper();
						}
						
						//Key10
                        int mod_code10 = keyCodeArray[(((9) * 2) + 0)];
						if (mod_code10 >= 224){
							mod_code10 = mod_code10 - 223;
						}
						ez12set.currentM10Code = mod_code10;
						
                        int key_code10 = keyCodeArray[(((9) * 2) + 1)];
						ez12set.currentK10Code = key_code10;
						if (key_code10 < 0x10){
							ez12set.key10Btn.Text = "0x0" + Convert.ToString(key_code10, 16).ToUpper();
						} else {
							ez12set.key10Btn.Text = "0x" + Convert.ToString(key_code10, 16).ToUpper();
						}
						
						//Key11
                        int mod_code11 = keyCodeArray[(((10) * 2) + 0)];
						if (mod_code11 >= 224){
							mod_code11 = mod_code11 - 223;
						}
						ez12set.currentM11Code = mod_code11;
						
                        int key_code11 = keyCodeArray[(((10) * 2) + 1)];
						ez12set.currentK11Code = key_code11;
						if (key_code11 < 0x10){
							ez12set.key11Btn.Text = "0x0" + Convert.ToString(key_code11, 16).ToUpper();
						} else {
							ez12set.key11Btn.Text = "0x" + Convert.ToString(key_code11, 16).ToUpper();
						}
						
						//Key12
                        int mod_code12 = keyCodeArray[(((11) * 2) + 0)];
						if (mod_code12 >= 224){
							mod_code12 = mod_code12 - 223;
						}
						ez12set.currentM12Code = mod_code12;
						
                        int key_code12 = keyCodeArray[(((11) * 2) + 1)];
						ez12set.currentK12Code = key_code12;
						if (key_code12 < 0x10){
							ez12set.key12Btn.Text = "0x0" + Convert.ToString(key_code12, 16).ToUpper();
						} else {
							ez12set.key12Btn.Text = "0x" + Convert.ToString(key_code12, 16).ToUpper();
						}
						
						ez12set.Show(this);
						break;
					// Index 8 is the Customise table of the 16-way family. Its 16 pairs use all 32
					// bytes of keyCodeArray, and the last key reads bytes 30 and 31.
					case 8:
						My16way_layout ez16set = new My16way_layout();

						//Key1
                        int m_code1 = keyCodeArray[(((0) * 2) + 0)];
						if (m_code1 >= 224){
							m_code1 = m_code1 - 223;
						}
						ez16set.currentM1Code = m_code1;
						
                        int k_code1 = keyCodeArray[(((0) * 2) + 1)];
						ez16set.currentK1Code = k_code1;
						if (k_code1 < 0x10){
							ez16set.key1Btn.Text = "0x0" + Convert.ToString(k_code1, 16).ToUpper();
						} else {
							ez16set.key1Btn.Text = "0x" + Convert.ToString(k_code1, 16).ToUpper();
						}
						
						//Key2
                        int m_code2 = keyCodeArray[(((1) * 2) + 0)];
						if (m_code2 >= 224){
							m_code2 = m_code2 - 223;
						}
						ez16set.currentM2Code = m_code2;
						
                        int k_code2 = keyCodeArray[(((1) * 2) + 1)];
						ez16set.currentK2Code = k_code2;
						if (k_code2 < 0x10){
							ez16set.key2Btn.Text = "0x0" + Convert.ToString(k_code2, 16).ToUpper();
						} else {
							ez16set.key2Btn.Text = "0x" + Convert.ToString(k_code2, 16).ToUpper();
						}
						
						//Key3
                        int m_code3 = keyCodeArray[(((2) * 2) + 0)];
						if (m_code3 >= 224){
							m_code3 = m_code3 - 223;
						}
						ez16set.currentM3Code = m_code3;
						
                        int k_code3 = keyCodeArray[(((2) * 2) + 1)];
						ez16set.currentK3Code = k_code3;
						if (k_code3 < 0x10){
							ez16set.key3Btn.Text = "0x0" + Convert.ToString(k_code3, 16).ToUpper();
						} else {
							ez16set.key3Btn.Text = "0x" + Convert.ToString(k_code3, 16).ToUpper();
						}
						
						//Key4
                        int m_code4 = keyCodeArray[(((3) * 2) + 0)];
						if (m_code4 >= 224){
							m_code4 = m_code4 - 223;
						}
						ez16set.currentM4Code = m_code4;
						
                        int k_code4 = keyCodeArray[(((3) * 2) + 1)];
						ez16set.currentK4Code = k_code4;
						if (k_code4 < 0x10){
							ez16set.key4Btn.Text = "0x0" + Convert.ToString(k_code4, 16).ToUpper();
						} else {
							ez16set.key4Btn.Text = "0x" + Convert.ToString(k_code4, 16).ToUpper();
						}
						
						//Key5
                        int m_code5 = keyCodeArray[(((4) * 2) + 0)];
						if (m_code5 >= 224){
							m_code5 = m_code5 - 223;
						}
						ez16set.currentM5Code = m_code5;
						
                        int k_code5 = keyCodeArray[(((4) * 2) + 1)];
						ez16set.currentK5Code = k_code5;
						if (k_code5 < 0x10){
							ez16set.key5Btn.Text = "0x0" + Convert.ToString(k_code5, 16).ToUpper();
						} else {
							ez16set.key5Btn.Text = "0x" + Convert.ToString(k_code5, 16).ToUpper();
						}
						
						//Key6
                        int m_code6 = keyCodeArray[(((5) * 2) + 0)];
						if (m_code6 >= 224){
							m_code6 = m_code6 - 223;
						}
						ez16set.currentM6Code = m_code6;
						
                        int k_code6 = keyCodeArray[(((5) * 2) + 1)];
						ez16set.currentK6Code = k_code6;
						if (k_code6 < 0x10){
							ez16set.key6Btn.Text = "0x0" + Convert.ToString(k_code6, 16).ToUpper();
						} else {
							ez16set.key6Btn.Text = "0x" + Convert.ToString(k_code6, 16).ToUpper();
						}
						
						//Key7
                        int m_code7 = keyCodeArray[(((6) * 2) + 0)];
						if (m_code7 >= 224){
							m_code7 = m_code7 - 223;
						}
						ez16set.currentM7Code = m_code7;
						
                        int k_code7 = keyCodeArray[(((6) * 2) + 1)];
						ez16set.currentK7Code = k_code7;
						if (k_code7 < 0x10){
							ez16set.key7Btn.Text = "0x0" + Convert.ToString(k_code7, 16).ToUpper();
						} else {
							ez16set.key7Btn.Text = "0x" + Convert.ToString(k_code7, 16).ToUpper();
						}
						
						//Key8
                        int m_code8 = keyCodeArray[(((7) * 2) + 0)];
						if (m_code8 >= 224){
							m_code8 = m_code8 - 223;
						}
						ez16set.currentM8Code = m_code8;
						
                        int k_code8 = keyCodeArray[(((7) * 2) + 1)];
						ez16set.currentK8Code = k_code8;
						if (k_code8 < 0x10){
							ez16set.key8Btn.Text = "0x0" + Convert.ToString(k_code8, 16).ToUpper();
						} else {
							ez16set.key8Btn.Text = "0x" + Convert.ToString(k_code8, 16).ToUpper();
						}
						
						//Key9
                        int m_code9 = keyCodeArray[(((8) * 2) + 0)];
						if (m_code9 >= 224){
							m_code9 = m_code9 - 223;
						}
						ez16set.currentM9Code = m_code9;
						
                        int k_code9 = keyCodeArray[(((8) * 2) + 1)];
						ez16set.currentK9Code = k_code9;
						if (k_code9 < 0x10){
							ez16set.key9Btn.Text = "0x0" + Convert.ToString(k_code9, 16).ToUpper();
						} else {
							ez16set.key9Btn.Text = "0x" + Convert.ToString(k_code9, 16).ToUpper();
						}
						
						//Key10
                        int m_code10 = keyCodeArray[(((9) * 2) + 0)];
						if (m_code10 >= 224){
							m_code10 = m_code10 - 223;
						}
						ez16set.currentM10Code = m_code10;
						
                        int k_code10 = keyCodeArray[(((9) * 2) + 1)];
						ez16set.currentK10Code = k_code10;
						if (k_code10 < 0x10){
							ez16set.key10Btn.Text = "0x0" + Convert.ToString(k_code10, 16).ToUpper();
						} else {
							ez16set.key10Btn.Text = "0x" + Convert.ToString(k_code10, 16).ToUpper();
						}
						
						//Key11
                        int m_code11 = keyCodeArray[(((10) * 2) + 0)];
						if (m_code11 >= 224){
							m_code11 = m_code11 - 223;
						}
						ez16set.currentM11Code = m_code11;
						
                        int k_code11 = keyCodeArray[(((10) * 2) + 1)];
						ez16set.currentK11Code = k_code11;
						if (k_code11 < 0x10){
							ez16set.key11Btn.Text = "0x0" + Convert.ToString(k_code11, 16).ToUpper();
						} else {
							ez16set.key11Btn.Text = "0x" + Convert.ToString(k_code11, 16).ToUpper();
						}
						
						//Key12
                        int m_code12 = keyCodeArray[(((11) * 2) + 0)];
						if (m_code12 >= 224){
							m_code12 = m_code12 - 223;
						}
						ez16set.currentM12Code = m_code12;
						
                        int k_code12 = keyCodeArray[(((11) * 2) + 1)];
						ez16set.currentK12Code = k_code12;
						if (k_code12 < 0x10){
							ez16set.key12Btn.Text = "0x0" + Convert.ToString(k_code12, 16).ToUpper();
						} else {
							ez16set.key12Btn.Text = "0x" + Convert.ToString(k_code12, 16).ToUpper();
						}
						
						//Key13
                        int m_code13 = keyCodeArray[(((12) * 2) + 0)];
						if (m_code13 >= 224){
							m_code13 = m_code13 - 223;
						}
						ez16set.currentM13Code = m_code13;
						
                        int k_code13 = keyCodeArray[(((12) * 2) + 1)];
						ez16set.currentK13Code = k_code13;
						if (k_code13 < 0x10){
							ez16set.key13Btn.Text = "0x0" + Convert.ToString(k_code13, 16).ToUpper();
						} else {
							ez16set.key13Btn.Text = "0x" + Convert.ToString(k_code13, 16).ToUpper();
						}
						
						//Key14
                        int m_code14 = keyCodeArray[(((13) * 2) + 0)];
						if (m_code14 >= 224){
							m_code14 = m_code14 - 223;
						}
						ez16set.currentM14Code = m_code14;
						
                        int k_code14 = keyCodeArray[(((13) * 2) + 1)];
						ez16set.currentK14Code = k_code14;
						if (k_code14 < 0x10){
							ez16set.key14Btn.Text = "0x0" + Convert.ToString(k_code14, 16).ToUpper();
						} else {
							ez16set.key14Btn.Text = "0x" + Convert.ToString(k_code14, 16).ToUpper();
						}
						
						//Key15
                        int m_code15 = keyCodeArray[(((14) * 2) + 0)];
						if (m_code15 >= 224){
							m_code15 = m_code15 - 223;
						}
						ez16set.currentM15Code = m_code15;
						
                        int k_code15 = keyCodeArray[(((14) * 2) + 1)];
						ez16set.currentK15Code = k_code15;
						if (k_code15 < 0x10){
							ez16set.key15Btn.Text = "0x0" + Convert.ToString(k_code15, 16).ToUpper();
						} else {
							ez16set.key15Btn.Text = "0x" + Convert.ToString(k_code15, 16).ToUpper();
						}
						
						//Key16
                        int m_code16 = keyCodeArray[(((15) * 2) + 0)];
						if (m_code16 >= 224){
							m_code16 = m_code16 - 223;
						}
						ez16set.currentM16Code = m_code16;
						
						int k_code16 = keyCodeArray[(((15) * 2) + 1)];
						ez16set.currentK16Code = k_code16;
						if (k_code16 < 0x10){
							ez16set.key16Btn.Text = "0x0" + Convert.ToString(k_code16, 16).ToUpper();
						} else {
							ez16set.key16Btn.Text = "0x" + Convert.ToString(k_code16, 16).ToUpper();
						}
						
						ez16set.Show(this);
						break;
					// The Default and Alternate tables of every family (indices 0, 1, 3, 4, 6 and
					// 7), and any index outside 0 to 8, land here.
					default:
						MessageBox.Show("Please select a customise table.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						break;
				}
            }
		}
		
        // put data in combobox without error
        public delegate void ComboTextCallback(object obj, System.Windows.Forms.ComboBox cBox, int type, int sel_index, string str);

        /// <summary>
        /// Updates a combo box from any thread. Off the UI thread it calls itself again through
        /// form.Invoke, which blocks until the UI thread has run it. On the UI thread, type 0
        /// clears the items when str is empty and otherwise appends str, type 1 sets the text and
        /// type 2 selects sel_index. Any other type changes nothing but still pauses. obj must be a
        /// Form1, or the cast throws.
        /// </summary>
        private static void AddComboText(object obj, System.Windows.Forms.ComboBox cBox, int type, int sel_index ,string str)
        {
            Form1 form = (Form1)obj;
            if (cBox.InvokeRequired)
            {
                ComboTextCallback dele = new ComboTextCallback(AddComboText);
                // The same arguments are passed again, so the call that runs on the UI thread
                // takes the else branch.
                form.Invoke(dele, new object[] {form, cBox, type, sel_index, str});
            }
            else
            { 
                //Update combobox depending on type
                if (type == 0)
                {
                    if (str == "")
                        cBox.Items.Clear();
                    else
                    {
                        cBox.Items.Add(str);
                    }
                }
                else if (type == 1)
                {
                    cBox.Text = str;
                }
                else if (type == 2)
                {
                    // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so
                    // the handlers that send settings to the pad do not run. An index outside -1
                    // to Items.Count - 1 throws ArgumentOutOfRangeException.
                    cBox.SelectedIndex = sel_index;
                }
                // The pause runs on the UI thread after every update. The five calls in
                // ShowDeviceStatus therefore hold the window for at least 400 ms.
                System.Threading.Thread.Sleep(80);  //Fix for giving delay for updating item
            }
        }
		
		private void label5_Click(object sender, EventArgs e)
		{
		}
		
		public string update_modifier(int modifier)
		{
			// These are the standard USB HID modifier usages: 224 left control, 225 left shift,
			// 226 left alt, 228 right control, 229 right shift and 230 right alt. The GUI keys
			// (227, 231) fall through to "NONE", as does any value that is not a modifier.
			if (modifier == 225){
				return "L SFT";
			} else if (modifier == 229){
				return "R SFT";
			} else if (modifier == 224){
				return "L CTL";
			} else if (modifier == 228){
				return "R CTL";
			} else if (modifier == 226){
				return "L ALT";
			} else if (modifier == 230) {
				return "R ALT";
			} else { 
				return "NONE";
			}
		}
		
        //
        //About configuration Utilty Information
        //
		private void aboutStormUSBEncoderConfiguratorToolStripMenuItem1_Click(object sender, EventArgs e)
		{
            // The About window opens without blocking, so more than one can be open at once. The
            // main window's desktop position is requested for it before Show.
            about aboutform = new about();

            aboutform.SetDesktopLocation(this.DesktopLocation.X, this.DesktopLocation.Y);
            aboutform.Show();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			// Opens the test form without blocking, at the main window's position. Unlike
			// Customise Code Table, it reads no status first.
			self_test newSelf = new self_test();

            newSelf.SetDesktopLocation(this.DesktopLocation.X, this.DesktopLocation.Y);
			newSelf.Show();
		}
		
		//
		//disable interaction with KeypadTypeCbox
		//
		private void keypadTypeCbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Marks every typed character as handled, so no character reaches the box's text.
			// Choosing by mouse still works, and keys that raise no KeyPress, such as the arrow
			// keys, are not stopped here. The four handlers below do the same for their boxes.
			e.Handled = true;
		}
		
		//
		//disable interaction with ledBrightnessCbox
		//
		private void ledBrightnessCbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}
		
		//
		//disable interaction with jackLedBrightnessCbox
		//
		private void jackLedBrightnessCbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}
		
		//
		//disable interaction with buzzerCbox
		//
		private void buzzerCbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}
		
		//
		//disable interaction with buzzerPeriodCbox
		//
		private void buzzerPeriodCbox_KeyPress(object sender, KeyPressEventArgs e)
		{
			e.Handled = true;
		}
		
		/// <summary>
		/// Same shutdown as the Exit button: the handle is released only when it is non-zero.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
            //Close the port
            if (Module1.hid_handle != IntPtr.Zero){
                Module1.hid_exit_safely(Module1.hid_handle);
            }

            Application.Exit();
		}

		private void keypadTypeCbox_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// Nothing is read from the pad until Scan For Device is pressed.
		}

		//
		//Read the settings, key table, firmware version and serial number from the pad
		//
		public int GetDeviceStatusMessage()
		{
			// Returns 0 when the pad answered and 1 when hid_command gave null. On failure every
			// field keeps its earlier value.
			byte[] status = Module1.hid_command(Module1.CMD_GET_STATUS);
			if (status == null){
				return 1;
			}

			// Bytes 2 to 6 are the five settings in SendSetting's order: LED, jack LED, buzzer,
			// buzzer period and code table. Byte 7 holds the option bits and byte 8 the pad width
			// index. Bytes 0 and 1 are not read here.
			prev_ledBrightness_index = status[2];
			prev_jackLedBrightness_index = status[3];
			prev_buzzer_index = status[4];
			prev_buzzerPeriod_index = status[5];
			prev_keypadType_index = status[6];
			prev_options_fitted = status[7];
			noOfWayKeypad = status[8];
			// Bytes 9 to 40 fill the 32-byte key table in place. keyCodeArray is static, so any
			// code that reads Form1.keyCodeArray sees the new codes.
			Array.Copy(status, 9, keyCodeArray, 0, keyCodeArray.Length);
			// Bytes 41 to 48 hold the firmware version and bytes 49 to 63 the serial number, both
			// as ASCII with trailing zero bytes trimmed. A reply shorter than 64 bytes throws here
			// or in Array.Copy above.
			firmwareVersion = Encoding.ASCII.GetString(status, 41, 8).TrimEnd('\0');
			serialNumber = Encoding.ASCII.GetString(status, 49, 15).TrimEnd('\0');
			return 0;
		}

		//
		//Scan For Device
		//
		private void button11_Click(object sender, EventArgs e)
		{
			// The && stops at a failed open, so the status is read only from a pad that opened.
			if (Module1.hid_open_pad() && GetDeviceStatusMessage() == 0){
				ShowDeviceStatus();
			} else {
				// A failed scan disables the controls, but boxes whose option bit is clear stay
				// enabled, as EnableDisableFunctionButtons shows.
				richTextBox1.Text = "No Nav-Pad™ found. Connect the keypad and scan again.";
				EnableDisableFunctionButtons(false);
			}
		}

		//
		//Show the status read from the pad in the combo boxes and the text box
		//
		private void ShowDeviceStatus()
		{
			// Type 2 selects by index, so each setting byte must be a valid item index: 0 to 9 for
			// the brightness boxes, 0 to 1 for the buzzer and 0 to 8 for the period.
			AddComboText(this, ledBrightnessCbox, 2, prev_ledBrightness_index, "");
			AddComboText(this, jackLedBrightnessCbox, 2, prev_jackLedBrightness_index, "");
			AddComboText(this, buzzerCbox, 2, prev_buzzer_index, "");
			AddComboText(this, buzzerPeriodCbox, 2, prev_buzzerPeriod_index, "");
			// Code table indices 0-2 are the Default, Alternate and Customise tables of the
			// 5/6/8-way pad, 3-5 those of the 12-way pad and 6-8 those of the 16-way pad.
			AddComboText(this, keypadTypeCbox, 2, prev_keypadType_index % 3, "");

			// The family comes from the code table index, and only the 5/6/8-way family uses
			// noOfWayKeypad, which must then be 0 to 2. Example: index 4 selects item 1
			// (Alternate) in the table box and shows "12Way Keypad".
			string padType = (prev_keypadType_index >= 6) ? "16Way Keypad" : (prev_keypadType_index >= 3) ? "12Way Keypad" : keypadArray[noOfWayKeypad];
			richTextBox1.Text = "Nav-Pad™ found: " + padType + Environment.NewLine + "Firmware Version: " + firmwareVersion + "    Serial Number: " + serialNumber;
			EnableDisableFunctionButtons(true);
		}

		//
		//Send one setting to the pad: 1 LED brightness, 2 jack LED brightness, 3 buzzer,
		//4 buzzer period, 5 code table. When the pad does not take it, the box goes back.
		//
		private bool SendSetting(byte setting, int value, ComboBox cBox, int prev_sel_index)
		{
			// Any non-null reply counts as the pad taking the setting.
			if (Module1.hid_command(Module1.CMD_SET_SETTING, setting, (byte)value) != null){
				return true;
			}
			// On failure the box goes back to prev_sel_index, and the caller leaves its prev_
			// field alone. The field and the box therefore both keep the last value the pad took.
			AddComboText(this, cBox, 2, prev_sel_index, "");
			MessageBox.Show("Unable to send the setting to the Nav-Pad™.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return false;
		}

		private void ledBrightnessCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The setting number must match the order the status reply and cfgSettingNames use: 1
			// here, and 2 to 5 in the handlers below.
			if (SendSetting(1, ledBrightnessCbox.SelectedIndex, ledBrightnessCbox, prev_ledBrightness_index)){
				prev_ledBrightness_index = ledBrightnessCbox.SelectedIndex;
			}
		}

		private void jackLedBrightnessCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (SendSetting(2, jackLedBrightnessCbox.SelectedIndex, jackLedBrightnessCbox, prev_jackLedBrightness_index)){
				prev_jackLedBrightness_index = jackLedBrightnessCbox.SelectedIndex;
			}
		}

		private void buzzerCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (SendSetting(3, buzzerCbox.SelectedIndex, buzzerCbox, prev_buzzer_index)){
				prev_buzzer_index = buzzerCbox.SelectedIndex;
			}
		}

		private void buzzerPeriodCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (SendSetting(4, buzzerPeriodCbox.SelectedIndex, buzzerPeriodCbox, prev_buzzerPeriod_index)){
				prev_buzzerPeriod_index = buzzerPeriodCbox.SelectedIndex;
			}
		}

		/// <summary>
		/// Example: with prev_keypadType_index at 7 (16-way, Alternate) and item 2 picked,
		/// table_index is (7 / 3) * 3 + 2 = 8, the 16-way Customise table. On failure the box
		/// returns to item 7 % 3 = 1.
		/// </summary>
		private void keypadTypeCbox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// The pad keeps its family, and only the table within it changes.
			int table_index = (prev_keypadType_index / 3) * 3 + keypadTypeCbox.SelectedIndex;
			if (SendSetting(5, table_index, keypadTypeCbox, prev_keypadType_index % 3)){
				prev_keypadType_index = table_index;
			}
		}

		//
		//Save Changes: the pad stores its settings and key table, and the configuration file
		//takes what was stored
		//
		private void button8_Click(object sender, EventArgs e)
		{
			// The && skips the reread when the store fails. The file is written only after both
			// succeed, so it holds the values the pad reports after storing, not those on screen.
			if (Module1.hid_command(Module1.CMD_STORE) == null || GetDeviceStatusMessage() != 0){
				MessageBox.Show("Save Changes-Unable to store the settings in the Nav-Pad™.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} else {
				WriteCfgFile();
			}
		}

		//
		//Reset To Factory Default
		//
		private void button9_Click(object sender, EventArgs e)
		{
			// After the reset the status is reread, so the boxes show the pad's new values. On
			// failure the boxes keep showing the old ones.
			if (Module1.hid_command(Module1.CMD_FACTORY_RESET) == null || GetDeviceStatusMessage() != 0){
				MessageBox.Show("Reset To Factory Default-Unable to reset the Nav-Pad™.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} else {
				// ShowDeviceStatus also enables the controls again through
				// EnableDisableFunctionButtons(true).
				ShowDeviceStatus();
			}
		}

		//
		//The configuration file beside the exe: the five settings, in SendSetting's order, and
		//the key table
		//
		public static string CfgFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "USBUtilityCfg.ini");
		/// <summary>
		/// Names are written and read in this order. Each name's position plus one is its
		/// SendSetting setting number.
		/// </summary>
		static readonly string[] cfgSettingNames = new string[] { "LedBrightness", "JackLedBrightness", "Buzzer", "BuzzerPeriod", "CodeTable" };
		/// <summary>
		/// The highest value each setting may take in a file matches the item counts of the boxes:
		/// 10 brightness levels, 2 buzzer states and 9 periods. Code table indices run from 0 to 8
		/// across the three families.
		/// </summary>
		static readonly int[] cfgSettingMax = new int[] { 9, 9, 1, 8, 8 };

		//Returns the five settings followed by the 32 bytes of the key table, or null when the
		//file holds no such configuration
		public static byte[] ReadCfgFile(string fileName)
		{
			// Each line is split on '=', and only lines with exactly one '=' count, so the section
			// header and any value containing '=' are skipped. A later duplicate name overwrites
			// an earlier one, and names match case-sensitively.
			Dictionary<string, string> values = new Dictionary<string, string>();
			// A missing file throws from File.ReadAllLines; this is not turned into null here.
			foreach (string line in File.ReadAllLines(fileName)){
				string[] pair = line.Split('=');
				if (pair.Length == 2){
					values[pair[0].Trim()] = pair[1].Trim();
				}
			}
			// A file without KeyTable is rejected outright.
			if (!values.ContainsKey("KeyTable")){
				return null;
			}

			// The five setting values come first, in cfgSettingNames order. A missing name gives
			// "", which fails to parse below. The space-separated key table entries follow.
			string[] texts = cfgSettingNames.Select(name => values.ContainsKey(name) ? values[name] : "").Concat(values["KeyTable"].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
			byte[] cfg = new byte[texts.Length];
			for (int i = 0; i < texts.Length; i++){
				// Settings must be plain decimal digits with no sign or whitespace, and at most
				// their cfgSettingMax. Key table entries are hex without a 0x prefix, such as
				// "E1". Anything above 255 fails TryParse, so "300" or "1FF" rejects the whole
				// file.
				if (!byte.TryParse(texts[i], (i < cfgSettingNames.Length) ? NumberStyles.None : NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out cfg[i]) || (i < cfgSettingNames.Length && cfg[i] > cfgSettingMax[i])){
					return null;
				}
			}
			// Exactly 37 values are accepted: 5 settings and 32 key bytes. A key table with 31 or
			// 33 entries gives null.
			return (cfg.Length == cfgSettingNames.Length + keyCodeArray.Length) ? cfg : null;
		}

		/// <summary>
		/// Rewrites the whole file beside the exe from the fields, replacing any earlier content,
		/// in the layout ReadCfgFile parses.
		/// </summary>
		private void WriteCfgFile()
		{
			// The code table is written as the full index 0 to 8, not the box's 0 to 2, so the
			// family is kept.
			int[] settings = new int[] { prev_ledBrightness_index, prev_jackLedBrightness_index, prev_buzzer_index, prev_buzzerPeriod_index, prev_keypadType_index };
			StringBuilder text = new StringBuilder("[Nav-Pad]" + Environment.NewLine);
			for (int i = 0; i < cfgSettingNames.Length; i++){
				text.AppendLine(cfgSettingNames[i] + "=" + settings[i]);
			}
			// BitConverter gives uppercase hex pairs joined by '-', which become spaces. For
			// example, bytes 225 and 4 become "E1 04", which ReadCfgFile's hex parse reads back.
			text.AppendLine("KeyTable=" + BitConverter.ToString(keyCodeArray).Replace('-', ' '));
			File.WriteAllText(CfgFileName, text.ToString());
		}

		//
		//Import Cfg File
		//
		private void importCfgFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The shared dialog still has the ini filter from the designer here, because the
			// firmware button puts its own filter back when it finishes.
			if (openFileDialogBrowse.ShowDialog() == DialogResult.OK){
				ImportCfgFile(openFileDialogBrowse.FileName);
			}
		}

		public void ImportCfgFile(string fileName)
		{
			// The chosen file is checked with ReadCfgFile and then copied whole over the file
			// beside the exe. Nothing goes to the pad until Reset From Configuration File.
			if (ReadCfgFile(fileName) == null){
				MessageBox.Show("Import Cfg File-" + fileName + " holds no Nav-Pad™ configuration.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			} else {
				File.Copy(fileName, CfgFileName, true);
			}
		}

		//
		//Export Cfg File
		//
		private void exportCfgFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK){
				ExportCfgFile(folderBrowserDialog1.SelectedPath);
			}
		}

		/// <summary>
		/// Copies the file beside the exe into the chosen folder under the same name, replacing any
		/// file there. If no file has been saved or imported yet, File.Copy throws.
		/// </summary>
		public void ExportCfgFile(string folder)
		{
			File.Copy(CfgFileName, Path.Combine(folder, Path.GetFileName(CfgFileName)), true);
		}

		//
		//Reset From Configuration File
		//
		private void button3_Click(object sender, EventArgs e)
		{
			// The pad is opened again here, so this works without a prior scan.
			if (!Module1.hid_open_pad()){
				MessageBox.Show("Reset From Configuration File-No Nav-Pad™ found.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// cfg holds five settings and then 32 key bytes. When it is null, sent starts false
			// and nothing is sent.
			byte[] cfg = ReadCfgFile(CfgFileName);
			bool sent = (cfg != null);
			// Settings go one at a time as numbers 1 to 5 with the byte cfg[setting - 1], stopping
			// at the first one the pad does not answer. Settings already sent stay on the pad, and
			// the boxes are not refreshed.
			for (byte setting = 1; sent && setting <= cfgSettingNames.Length; setting++){
				sent = Module1.hid_command(Module1.CMD_SET_SETTING, setting, cfg[setting - 1]) != null;
			}
			// The key table follows only if every setting went through; cfg cannot be null here
			// because sent is true. A successful reread then refreshes the boxes and enables the
			// controls.
			if (sent && Module1.hid_command(Module1.CMD_SET_KEYTABLE, cfg.Skip(cfgSettingNames.Length).ToArray()) != null && GetDeviceStatusMessage() == 0){
				ShowDeviceStatus();
			} else {
				MessageBox.Show("Reset From Configuration File-Unable to send " + CfgFileName + " to the Nav-Pad™.." + Environment.NewLine, "Norvane Nav-Pad™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		//
		//Update Nav-Pad Keypad Firmware
		//
		private void btnLoadFirmware_MouseClick(object sender, MouseEventArgs e)
		{
			// The dialog is shared with Import Cfg File, so its filter is saved here and put back
			// after the dialog closes, whether or not a file was chosen. MouseClick runs only for
			// mouse clicks, not for Enter or Space on the focused button.
			string filter = openFileDialogBrowse.Filter;
			openFileDialogBrowse.Filter = "Firmware files (*.bin;*.hex)|*.bin;*.hex|All files (*.*)|*.*";
			if (openFileDialogBrowse.ShowDialog() == DialogResult.OK){
				LoadFirmware(openFileDialogBrowse.FileName);
			}
			openFileDialogBrowse.Filter = filter;
		}

		//Sends the image in reports: a start with its length, blocks of up to 62 bytes, an end
		public void LoadFirmware(string fileName)
		{
			// Opens the pad itself, so no prior scan is needed. Without a pad the file is never
			// read.
			if (!Module1.hid_open_pad()){
				richTextBox1.Text = "Firmware update-No Nav-Pad™ found, nothing was sent.";
				return;
			}

			// The whole image is read into memory before any report is sent.
			byte[] image = File.ReadAllBytes(fileName);
			// The start report carries the image length as the 4 bytes BitConverter gives, in the
			// machine's byte order.
			bool sent = Module1.hid_command(Module1.CMD_FIRMWARE_START, BitConverter.GetBytes(image.Length)) != null;
			// Each block report is a length byte followed by up to 62 image bytes. Example: a
			// 130-byte image goes as blocks of 62, 62 and 6 bytes, with length bytes 62, 62 and 6.
			// An empty image sends no block, only start and end. The loop stops at the first block
			// the pad does not answer.
			for (int offset = 0; sent && offset < image.Length; offset += 62){
				byte[] block = new byte[] { (byte)Math.Min(62, image.Length - offset) }.Concat(image.Skip(offset).Take(62)).ToArray();
				sent = Module1.hid_command(Module1.CMD_FIRMWARE_BLOCK, block) != null;
			}
			// The end report is sent only when the start report and every block were answered.
			if (sent && Module1.hid_command(Module1.CMD_FIRMWARE_END) != null){
				richTextBox1.Text = "Firmware update done: " + image.Length + " bytes of " + Path.GetFileName(fileName) + " sent to the Nav-Pad™.";
			} else {
				richTextBox1.Text = "Firmware update failed: the Nav-Pad™ did not take " + Path.GetFileName(fileName) + ".";
			}
		}
	}
	
}

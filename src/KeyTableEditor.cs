using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace keymat_usb_encoder
{
	//
	//What the 5/6/8-way, 12-way and 16-way key editors share. Each editor declares its own
	//key1Btn.., modifierBtn1.., currentM1Code.. and currentK1Code.. fields, which Form1 fills
	//before it shows the editor; the code here reaches them by name.
	//
	public class KeyTableEditor : Form
	{
		internal Button writeTableBtn;
		internal Label messageLabel;
		private readonly int keyCount;

		protected KeyTableEditor(int keyCount, string title)
		{
			this.keyCount = keyCount;
			InitializeComponent(title);
		}

		private void InitializeComponent(string title)
		{
			this.SuspendLayout();
			//
			//a key button, with its modifier button below it, for each key
			//
			for (int n = 1; n <= keyCount; n++){
				Point location = KeyLocation(n);
				this["key" + n + "Btn"] = NewButton(n, location, this.keyBtn_Click);
				this["modifierBtn" + n] = NewButton(n, new Point(location.X, location.Y + 28), this.modifierBtn_Click);
			}
			int bottom = 0;
			foreach (Control control in this.Controls){
				bottom = Math.Max(bottom, control.Bottom);
			}
			//
			//writeTableBtn
			//
			this.writeTableBtn = NewButton(0, new Point(12, bottom + 16), this.writeTableBtn_Click);
			this.writeTableBtn.Size = new System.Drawing.Size(120, 30);
			this.writeTableBtn.Text = "Write Table";
			//
			//messageLabel
			//
			this.messageLabel = new System.Windows.Forms.Label();
			this.messageLabel.ForeColor = System.Drawing.Color.DarkRed;
			this.messageLabel.Location = new System.Drawing.Point(140, bottom + 16);
			this.messageLabel.Size = new System.Drawing.Size(270, 30);
			this.Controls.Add(this.messageLabel);
			//
			//KeyTableEditor
			//
			this.ClientSize = new System.Drawing.Size(414, bottom + 58);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.ShowIcon = false;
			this.Text = title;
			this.Load += new System.EventHandler(this.KeyTableEditor_Load);
			this.ResumeLayout(false);
		}

		private Button NewButton(int key, Point location, EventHandler click)
		{
			Button button = new System.Windows.Forms.Button();
			button.Location = location;
			button.Size = new System.Drawing.Size(90, 26);
			button.Tag = key;
			button.UseVisualStyleBackColor = true;
			button.Click += click;
			this.Controls.Add(button);
			return button;
		}

		//Where key n's button stands: four keys a row
		protected virtual Point KeyLocation(int n)
		{
			return new Point(12 + ((n - 1) % 4) * 100, 12 + ((n - 1) / 4) * 64);
		}

		private object this[string field]
		{
			get { return GetType().GetField(field).GetValue(this); }
			set { GetType().GetField(field).SetValue(this, value); }
		}

		//The text of a key code, as Form1 writes it
		private static string CodeText(int code)
		{
			return ((code < 0x10) ? "0x0" : "0x") + Convert.ToString(code, 16).ToUpper();
		}

		//Modifier n stands for usage n + 223, 0 for none
		private static int ModifierUsage(int modifier)
		{
			return (modifier == 0) ? 0 : modifier + 223;
		}

		private string ModifierName(int modifier)
		{
			return ((Form1)this.Owner).update_modifier(ModifierUsage(modifier));
		}

		private void KeyTableEditor_Load(object sender, EventArgs e)
		{
			for (int n = 1; n <= keyCount; n++){
				((Button)this["modifierBtn" + n]).Text = ModifierName((int)this["currentM" + n + "Code"]);
			}
		}

		private void keyBtn_Click(object sender, EventArgs e)
		{
			int n = (int)((Button)sender).Tag;
			SetKeyCode(n, Interaction.InputBox("New code for key " + n + ", in hex from 00 to FF:", this.Text, ((Button)sender).Text.Substring(2)));
		}

		//Takes key n's new code in hex; an empty or non-hex answer, or one over 0xFF, changes nothing
		public bool SetKeyCode(int n, string answer)
		{
			string hex = answer.Trim();
			int code;
			if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase)){
				hex = hex.Substring(2);
			}
			if (!int.TryParse(hex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code) || code > 0xFF){
				messageLabel.Text = "Key " + n + " is unchanged: \"" + answer + "\" is no hex code from 00 to FF.";
				return false;
			}
			this["currentK" + n + "Code"] = code;
			((Button)this["key" + n + "Btn"]).Text = CodeText(code);
			messageLabel.Text = "";
			return true;
		}

		private void modifierBtn_Click(object sender, EventArgs e)
		{
			int n = (int)((Button)sender).Tag;
			int modifier = (int)this["currentM" + n + "Code"];

			// Steps to the next modifier that update_modifier names, and back to NONE after the last.
			do {
				modifier = (modifier + 1) % 9;
			} while (modifier != 0 && ModifierName(modifier) == "NONE");
			this["currentM" + n + "Code"] = modifier;
			((Button)sender).Text = ModifierName(modifier);
		}

		//
		//Write the table: the codes go back into Form1.keyCodeArray and on to the pad
		//
		private void writeTableBtn_Click(object sender, EventArgs e)
		{
			for (int n = 1; n <= keyCount; n++){
				int modifier = (int)this["currentM" + n + "Code"];
				Form1.keyCodeArray[((n - 1) * 2) + 0] = (byte)ModifierUsage(modifier);
				Form1.keyCodeArray[((n - 1) * 2) + 1] = (byte)(int)this["currentK" + n + "Code"];
			}
			if (Module1.hid_command(Module1.CMD_SET_KEYTABLE, Form1.keyCodeArray) != null){
				this.Close();
			} else {
				messageLabel.Text = "Unable to write the table to the Nav-Pad™.";
			}
		}
	}
}

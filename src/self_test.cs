using System;
using System.Windows.Forms;

namespace keymat_usb_encoder
{
	//
	//Test Nav-Pad: the pad types as a USB keyboard, and each key press this form receives is
	//listed with its modifiers
	//
	public class self_test : Form
	{
		internal Label label1;
		internal ListBox keyListBox;
		internal Button closeBtn;

		public self_test()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.keyListBox = new System.Windows.Forms.ListBox();
			this.closeBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//label1
			//
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Size = new System.Drawing.Size(296, 24);
			this.label1.Text = "Press the Nav-Pad™ keys: each press is listed below.";
			//
			//keyListBox
			//
			this.keyListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.keyListBox.IntegralHeight = false;
			this.keyListBox.Location = new System.Drawing.Point(12, 36);
			this.keyListBox.Size = new System.Drawing.Size(296, 260);
			this.keyListBox.TabStop = false;
			//
			//closeBtn
			//
			this.closeBtn.Location = new System.Drawing.Point(110, 306);
			this.closeBtn.Size = new System.Drawing.Size(100, 30);
			this.closeBtn.TabStop = false;
			this.closeBtn.Text = "Close";
			this.closeBtn.UseVisualStyleBackColor = true;
			this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
			//
			//self_test
			//
			this.ClientSize = new System.Drawing.Size(320, 348);
			this.Controls.Add(this.closeBtn);
			this.Controls.Add(this.keyListBox);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Test Nav-Pad™";
			this.ResumeLayout(false);
		}

		//Every key press reaches this form first, arrows and Tab included, and none moves the focus
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			// A modifier pressed on its own is listed with the key it goes with.
			if (key != Keys.ShiftKey && key != Keys.ControlKey && key != Keys.Menu){
				keyListBox.Items.Add(new KeysConverter().ConvertToString(keyData));
				keyListBox.TopIndex = keyListBox.Items.Count - 1;
			}
			return true;
		}

		private void closeBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

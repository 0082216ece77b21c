/*
 * Shows the product name and the running assembly's version; OK closes the dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace keymat_usb_encoder
{
	//
	//About Nav-Pad Configuration Utility: the program's name and version
	//
	public class about : Form
	{
		internal Label label1;
		internal Label versionLabel;
		internal Button okBtn;

		public about()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.okBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//label1
			//
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 20);
			this.label1.Size = new System.Drawing.Size(476, 25);
			this.label1.Text = "Norvane Nav-Pad™ Illuminated Configuration Utility";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//versionLabel
			//
			this.versionLabel.Location = new System.Drawing.Point(12, 55);
			this.versionLabel.Size = new System.Drawing.Size(476, 20);
			this.versionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
			this.versionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//okBtn
			//
			this.okBtn.Location = new System.Drawing.Point(200, 90);
			this.okBtn.Size = new System.Drawing.Size(100, 30);
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			//
			//about
			//
			this.ClientSize = new System.Drawing.Size(500, 135);
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "About Nav-Pad™ Configuration Utility";
			this.ResumeLayout(false);
		}

		private void okBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace keymat_usb_encoder
{
    partial class Form1 : Form
	{
		
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		public Form1()
		{
			InitializeComponent();
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.ledBrightnessCbox = new System.Windows.Forms.ComboBox();
            this.jackLedBrightnessCbox = new System.Windows.Forms.ComboBox();
            this.buzzerCbox = new System.Windows.Forms.ComboBox();
            this.buzzerPeriodCbox = new System.Windows.Forms.ComboBox();
            this.keypadTypeCbox = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.btnLoadFirmware = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importCfgFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCfgFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.openFileDialogBrowse = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(64, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(755, 37);
            this.label1.TabIndex = 0;
            this.label1.Text = "Norvane Nav-Pad™ Illuminated Configuration Utility";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //button8
            //
            this.button8.Enabled = false;
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.Location = new System.Drawing.Point(632, 318);
            this.button8.Margin = new System.Windows.Forms.Padding(2);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(206, 50);
            this.button8.TabIndex = 8;
            this.button8.Text = "Save Changes";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            //
            //button9
            //
            this.button9.Enabled = false;
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.Location = new System.Drawing.Point(330, 398);
            this.button9.Margin = new System.Windows.Forms.Padding(2);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(206, 67);
            this.button9.TabIndex = 9;
            this.button9.Text = "Reset To Factory Default";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            //
            //button10
            //
            this.button10.FlatAppearance.MouseDownBackColor = Color.White;
            this.button10.FlatAppearance.MouseOverBackColor = Color.White;
            this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button10.Location = new System.Drawing.Point(632, 398);
            this.button10.Margin = new System.Windows.Forms.Padding(2);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(206, 67);
            this.button10.TabIndex = 10;
            this.button10.Text = "Exit";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            //
            //button11
            //
            this.button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button11.Location = new System.Drawing.Point(27, 82);
            this.button11.Margin = new System.Windows.Forms.Padding(2);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(109, 67);
            this.button11.TabIndex = 11;
            this.button11.Text = "Scan For Device";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            //
            //ledBrightnessCbox
            //
            this.ledBrightnessCbox.BackColor = SystemColors.Control;
            this.ledBrightnessCbox.DropDownHeight = 105;
            this.ledBrightnessCbox.Enabled = false;
            this.ledBrightnessCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledBrightnessCbox.FormattingEnabled = true;
            this.ledBrightnessCbox.IntegralHeight = false;
            this.ledBrightnessCbox.Items.AddRange(new object[] {
			"LED Brightness - 0",
			"LED Brightness - 1",
			"LED Brightness - 2",
			"LED Brightness - 3",
			"LED Brightness - 4",
			"LED Brightness - 5",
			"LED Brightness - 6",
			"LED Brightness - 7",
			"LED Brightness - 8",
			"LED Brightness - 9"});
            this.ledBrightnessCbox.Location = new System.Drawing.Point(330, 173);
            this.ledBrightnessCbox.Margin = new System.Windows.Forms.Padding(2);
            this.ledBrightnessCbox.Name = "ledBrightnessCbox";
            this.ledBrightnessCbox.Size = new System.Drawing.Size(207, 28);
            this.ledBrightnessCbox.TabIndex = 17;
            this.ledBrightnessCbox.Text = "LED Brightness - 0";
            this.ledBrightnessCbox.SelectionChangeCommitted += new System.EventHandler(this.ledBrightnessCbox_SelectionChangeCommitted);
            this.ledBrightnessCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ledBrightnessCbox_KeyPress);
            //
            //jackLedBrightnessCbox
            //
            this.jackLedBrightnessCbox.BackColor = SystemColors.Control;
            this.jackLedBrightnessCbox.DropDownHeight = 105;
            this.jackLedBrightnessCbox.Enabled = false;
            this.jackLedBrightnessCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.jackLedBrightnessCbox.FormattingEnabled = true;
            this.jackLedBrightnessCbox.IntegralHeight = false;
            this.jackLedBrightnessCbox.Items.AddRange(new object[] {
			"JACK LED Brightness - 0",
			"JACK LED Brightness - 1",
			"JACK LED Brightness - 2",
			"JACK LED Brightness - 3",
			"JACK LED Brightness - 4",
			"JACK LED Brightness - 5",
			"JACK LED Brightness - 6",
			"JACK LED Brightness - 7",
			"JACK LED Brightness - 8",
			"JACK LED Brightness - 9"});
            this.jackLedBrightnessCbox.Location = new System.Drawing.Point(632, 173);
            this.jackLedBrightnessCbox.Margin = new System.Windows.Forms.Padding(2);
            this.jackLedBrightnessCbox.Name = "jackLedBrightnessCbox";
            this.jackLedBrightnessCbox.Size = new System.Drawing.Size(207, 28);
            this.jackLedBrightnessCbox.TabIndex = 18;
            this.jackLedBrightnessCbox.Text = "JACK LED Brightness - 0";
            this.jackLedBrightnessCbox.SelectionChangeCommitted += new System.EventHandler(this.jackLedBrightnessCbox_SelectionChangeCommitted);
            this.jackLedBrightnessCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jackLedBrightnessCbox_KeyPress);
            //
            //buzzerCbox
            //
            this.buzzerCbox.BackColor = SystemColors.Control;
            this.buzzerCbox.DropDownHeight = 105;
            this.buzzerCbox.Enabled = false;
            this.buzzerCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buzzerCbox.FormattingEnabled = true;
            this.buzzerCbox.IntegralHeight = false;
            this.buzzerCbox.Items.AddRange(new object[] {
			"Buzzer - Off",
			"Buzzer - On"});
            this.buzzerCbox.Location = new System.Drawing.Point(27, 245);
            this.buzzerCbox.Margin = new System.Windows.Forms.Padding(2);
            this.buzzerCbox.Name = "buzzerCbox";
            this.buzzerCbox.Size = new System.Drawing.Size(207, 28);
            this.buzzerCbox.TabIndex = 19;
            this.buzzerCbox.Text = "Buzzer - Off";
            this.buzzerCbox.SelectionChangeCommitted += new System.EventHandler(this.buzzerCbox_SelectionChangeCommitted);
            this.buzzerCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buzzerCbox_KeyPress);
            //
            //buzzerPeriodCbox
            //
            this.buzzerPeriodCbox.BackColor = SystemColors.Control;
            this.buzzerPeriodCbox.DropDownHeight = 105;
            this.buzzerPeriodCbox.Enabled = false;
            this.buzzerPeriodCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buzzerPeriodCbox.FormattingEnabled = true;
            this.buzzerPeriodCbox.IntegralHeight = false;
            this.buzzerPeriodCbox.Items.AddRange(new object[] {
			"Buzzer Period -1",
			"Buzzer Period -2",
			"Buzzer Period -3",
			"Buzzer Period -4",
			"Buzzer Period -5",
			"Buzzer Period -6",
			"Buzzer Period -7",
			"Buzzer Period -8",
			"Buzzer Period -9"});
            this.buzzerPeriodCbox.Location = new System.Drawing.Point(330, 245);
            this.buzzerPeriodCbox.Margin = new System.Windows.Forms.Padding(2);
            this.buzzerPeriodCbox.Name = "buzzerPeriodCbox";
            this.buzzerPeriodCbox.Size = new System.Drawing.Size(207, 28);
            this.buzzerPeriodCbox.TabIndex = 20;
            this.buzzerPeriodCbox.Text = "Buzzer Period -0";
            this.buzzerPeriodCbox.SelectionChangeCommitted += new System.EventHandler(this.buzzerPeriodCbox_SelectionChangeCommitted);
            this.buzzerPeriodCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buzzerPeriodCbox_KeyPress);
            //
            //keypadTypeCbox
            //
            this.keypadTypeCbox.BackColor = SystemColors.Control;
            this.keypadTypeCbox.DropDownHeight = 105;
            this.keypadTypeCbox.Enabled = false;
            this.keypadTypeCbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.keypadTypeCbox.FormattingEnabled = true;
            this.keypadTypeCbox.IntegralHeight = false;
            this.keypadTypeCbox.Items.AddRange(new object[] {
			"Default      Table",
			"Alternate   Table",
			"Customise Table"});
            this.keypadTypeCbox.Location = new System.Drawing.Point(27, 173);
            this.keypadTypeCbox.Margin = new System.Windows.Forms.Padding(2);
            this.keypadTypeCbox.Name = "keypadTypeCbox";
            this.keypadTypeCbox.Size = new System.Drawing.Size(207, 28);
            this.keypadTypeCbox.TabIndex = 21;
            this.keypadTypeCbox.Text = "Nav-Pad™ - Layout";
            this.keypadTypeCbox.SelectionChangeCommitted += new System.EventHandler(this.keypadTypeCbox_SelectionChangeCommitted);
            this.keypadTypeCbox.SelectedIndexChanged += new System.EventHandler(this.keypadTypeCbox_SelectedIndexChanged);
            this.keypadTypeCbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.keypadTypeCbox_KeyPress);
            //
            //button1
            //
            this.button1.Enabled = false;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(27, 318);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(206, 50);
            this.button1.TabIndex = 22;
            this.button1.Text = "Customise Code Table";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            //button2
            //
            this.button2.Enabled = false;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(632, 231);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(206, 50);
            this.button2.TabIndex = 25;
            this.button2.Text = "Test Nav-Pad™";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            //btnLoadFirmware
            //
            this.btnLoadFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadFirmware.Location = new System.Drawing.Point(27, 398);
            this.btnLoadFirmware.Margin = new System.Windows.Forms.Padding(2);
            this.btnLoadFirmware.Name = "btnLoadFirmware";
            this.btnLoadFirmware.Size = new System.Drawing.Size(206, 67);
            this.btnLoadFirmware.TabIndex = 26;
            this.btnLoadFirmware.Text = "Update Nav-Pad™ Keypad Firmware";
            this.btnLoadFirmware.UseVisualStyleBackColor = true;
            this.btnLoadFirmware.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnLoadFirmware_MouseClick);
            //
            //menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(891, 24);
            this.menuStrip1.TabIndex = 27;
            this.menuStrip1.Text = "menuStrip1";
            //
            //fileToolStripMenuItem
            //
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.importCfgFileToolStripMenuItem,
			this.exportCfgFileToolStripMenuItem,
			this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            //
            //importCfgFileToolStripMenuItem
            //
            this.importCfgFileToolStripMenuItem.Name = "importCfgFileToolStripMenuItem";
            this.importCfgFileToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.importCfgFileToolStripMenuItem.Text = "Import Cfg File";
            this.importCfgFileToolStripMenuItem.Click += new System.EventHandler(this.importCfgFileToolStripMenuItem_Click);
            //
            //exportCfgFileToolStripMenuItem
            //
            this.exportCfgFileToolStripMenuItem.Name = "exportCfgFileToolStripMenuItem";
            this.exportCfgFileToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exportCfgFileToolStripMenuItem.Text = "Export Cfg File";
            this.exportCfgFileToolStripMenuItem.Click += new System.EventHandler(this.exportCfgFileToolStripMenuItem_Click);
            //
            //exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            //
            //helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            //
            //aboutStormUSBEncoderConfiguratorToolStripMenuItem1
            //
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1.Name = "aboutStormUSBEncoderConfiguratorToolStripMenuItem1";
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1.Size = new System.Drawing.Size(276, 22);
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1.Text = "About Nav-Pad™ Configuration Utility";
            this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1.Click += new System.EventHandler(this.aboutStormUSBEncoderConfiguratorToolStripMenuItem1_Click);
            //
            //statusStrip1
            //
            this.statusStrip1.Location = new System.Drawing.Point(0, 477);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(891, 22);
            this.statusStrip1.TabIndex = 28;
            this.statusStrip1.Text = "statusStrip1";
            //
            //richTextBox1
            //
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.ForeColor = System.Drawing.Color.DimGray;
            this.richTextBox1.Location = new System.Drawing.Point(158, 82);
            this.richTextBox1.Margin = new System.Windows.Forms.Padding(2);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.richTextBox1.Size = new System.Drawing.Size(681, 67);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            //
            //button3
            //
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(333, 314);
            this.button3.Margin = new System.Windows.Forms.Padding(2);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(203, 58);
            this.button3.TabIndex = 29;
            this.button3.Text = "Reset From Configuration File";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            //
            //openFileDialogBrowse
            //
            this.openFileDialogBrowse.FileName = "openFileDialogBrowse";
            this.openFileDialogBrowse.Filter = "(*.ini)|*.ini|All files (*.ini)|*.ini";
            //
            //folderBrowserDialog1
            //
            this.folderBrowserDialog1.Description = "Select Folder - To Copy The USBUtilityCfg.ini File";
            this.folderBrowserDialog1.SelectedPath = "C:\\";
            //
            //Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(891, 499);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnLoadFirmware);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.keypadTypeCbox);
            this.Controls.Add(this.buzzerPeriodCbox);
            this.Controls.Add(this.buzzerCbox);
            this.Controls.Add(this.jackLedBrightnessCbox);
            this.Controls.Add(this.ledBrightnessCbox);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(907, 538);
            this.MinimumSize = new System.Drawing.Size(907, 538);
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Norvane Nav-Pad™ Illuminated Configuration Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		internal Label label1;
		internal Button button8;
		internal Button button9;
		internal Button button10;
		internal Button button11;
        internal ComboBox ledBrightnessCbox;
		internal ComboBox jackLedBrightnessCbox;
		internal ComboBox buzzerCbox;
		internal ComboBox buzzerPeriodCbox;
		internal ComboBox keypadTypeCbox;
		internal Button button1;
		internal Button button2;
        internal Button btnLoadFirmware;
        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem fileToolStripMenuItem;
        internal ToolStripMenuItem importCfgFileToolStripMenuItem;
        internal ToolStripMenuItem exportCfgFileToolStripMenuItem;
        internal ToolStripMenuItem exitToolStripMenuItem;
        internal ToolStripMenuItem helpToolStripMenuItem;
        internal ToolStripMenuItem aboutStormUSBEncoderConfiguratorToolStripMenuItem1;
        internal StatusStrip statusStrip1;
        internal RichTextBox richTextBox1;
        internal Button button3;
        internal OpenFileDialog openFileDialogBrowse;
        internal FolderBrowserDialog folderBrowserDialog1;


		#region define variables
		
        public int prev_ledBrightness_index;
        public int prev_jackLedBrightness_index;
        public int prev_buzzer_index;
        public int prev_buzzerPeriod_index;
        public int prev_keypadType_index;
        public int prev_options_fitted;
        public int noOfWayKeypad;
        public string firmwareVersion;
        public string serialNumber;

        public static string[] keypadArray = new string[] { "5Way Keypad", "6Way Keypad", "8Way Keypad" };
        public static byte[] keyCodeArray = new byte[32];
        public static string[] configArray = new string[3];

        #endregion

	}
}

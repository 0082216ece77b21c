using System.Drawing;
using System.Windows.Forms;

namespace keymat_usb_encoder
{
	//
	//Customise table editor of the 5/6/8-way pad: keys 1 to 8 stand on the pad's picture
	//
	public class My4way_layout : KeyTableEditor
	{
		public Button key1Btn, key2Btn, key3Btn, key4Btn, key5Btn, key6Btn, key7Btn, key8Btn, key9Btn, key10Btn;
		public Button modifierBtn1, modifierBtn2, modifierBtn3, modifierBtn4, modifierBtn5, modifierBtn6, modifierBtn7, modifierBtn8, modifierBtn9, modifierBtn10;
		public int currentM1Code, currentM2Code, currentM3Code, currentM4Code, currentM5Code, currentM6Code, currentM7Code, currentM8Code, currentM9Code, currentM10Code;
		public int currentK1Code, currentK2Code, currentK3Code, currentK4Code, currentK5Code, currentK6Code, currentK7Code, currentK8Code, currentK9Code, currentK10Code;
		public PictureBox pictureBox1;

		public My4way_layout()
			: base(10, "Nav-Pad™ 5/6/8-Way Customise Table")
		{
			//
			//pictureBox1
			//
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox1.Location = new System.Drawing.Point(57, 12);
			this.pictureBox1.Size = new System.Drawing.Size(300, 300);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.Controls.Add(this.pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn1, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn2, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn3, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn4, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn5, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn6, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn7, pictureBox1);
			EmbedButtonInEzKeyPicture(modifierBtn8, pictureBox1);
		}

		//Keys 1 to 8 stand round the middle of the picture, keys 9 and 10 below it
		protected override Point KeyLocation(int n)
		{
			if (n > 8){
				return new Point(57 + (n - 9) * 100, 324);
			}
			int cell = (n <= 4) ? n - 1 : n;
			return new Point(57 + (cell % 3) * 100 + 5, 12 + (cell / 3) * 100 + 22);
		}

		//Moves a button from the form onto the picture, at the same place on screen
		public void EmbedButtonInEzKeyPicture(Button button, PictureBox picture)
		{
			button.Location = new Point(button.Left - picture.Left, button.Top - picture.Top);
			picture.Controls.Add(button);
		}
	}
}

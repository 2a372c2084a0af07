/*
 * A configurable message box. The constructor sets the text, the button captions and how many
 * buttons are shown; the public kju_ fields must be set before the form is shown, because
 * Form1_Load reads them. Form1_Load places an optional resource image, sizes the label to the
 * remaining width, centers the visible buttons, and positions the window over the parent
 * rectangle. Buttons 2 and 3 keep their No and Cancel results from the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravalio.schoolmaster.smain.Properties;

namespace kjuclass
{
    /// <summary>
    /// 메시지 상자. 버튼 1개: b1 = OK, 2개: b1 = Yes, b2 = No, 3개: b3 = Cancel.
    /// </summary>
    public partial class Form1 : Form
    {
        public enum poptext_aligion { 중앙, 왼쪽 }
        public enum image_selection { backupcloud, cloudicon, info, notice2, clock1 }

        public int kju_margin_x = 10;
        public bool kju_image_view = false;
        public Size kju_image_size = new Size(40, 40);
        public image_selection kju_image = image_selection.info;
        public Point kju_Parent_location;
        public Size kju_Parent_size;
        public int kju_X_move = 0;

        int buttons;

        public Form1(int buttons, bool topmost, string text, string b1, string b2, string b3, poptext_aligion align)
        {
            InitializeComponent();
            this.buttons = buttons;
            TopMost = topmost;
            label1.Text = text;
            label1.TextAlign = align == poptext_aligion.중앙 ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            button1.Text = b1;
            button2.Text = b2;
            button3.Text = b3;
            // With one button it closes as OK; with two or three buttons it closes as Yes.
            button1.DialogResult = buttons == 1 ? DialogResult.OK : DialogResult.Yes;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            int left = kju_margin_x;
            if (kju_image_view)
            {
                pictureBox1.Visible = true;
                pictureBox1.Size = kju_image_size;
                pictureBox1.Location = new Point(kju_margin_x, 20);
                // The enum member's name is used as the resource key, so each image_selection name
                // must match a resource entry.
                pictureBox1.Image = (Image)Resources.ResourceManager.GetObject(kju_image.ToString());
                // The label starts 10 px to the right of the image; without an image it starts at
                // kju_margin_x.
                left = pictureBox1.Right + 10;
            }
            label1.Location = new Point(left, 10);
            label1.Size = new Size(ClientSize.Width - left - kju_margin_x, 80);

            button2.Visible = buttons >= 2;
            button3.Visible = buttons >= 3;
            // The visible buttons are 75 px wide and 85 px apart, centered; with three buttons at
            // client width 420, the span is 245, so they sit at x 87, 172 and 257.
            int width = buttons * 85 - 10;
            int x = (ClientSize.Width - width) / 2;
            foreach (Button bt in new Button[] { button1, button2, button3 })
            {
                bt.Left = x;
                x += 85;
            }

            StartPosition = FormStartPosition.Manual;
            // Setting Location takes effect because StartPosition is Manual; the form is centered
            // on the parent rectangle, then shifted right by kju_X_move pixels, or left if it is
            // negative.
            Location = new Point(kju_Parent_location.X + (kju_Parent_size.Width - Width) / 2 + kju_X_move,
                                 kju_Parent_location.Y + (kju_Parent_size.Height - Height) / 2);
        }
    }
}

/*
 * Shows the page returned by the scanner in a zoomed picture box, and each scan replaces the
 * previous image. GetImage returns whatever the box holds, so it is null if OK is pressed before
 * any scan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Scans one card side from the scanner; OK hands the page back in GetImage.
    /// </summary>
    public class Form_Scan_imag : Form
    {
        public TextBox textBox2;
        private PictureBox pictureBox1;
        private Button button_Scan;
        private Button button_OK;

        public Image GetImage { get { return pictureBox1.Image; } }

        public Form_Scan_imag()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox2 = new TextBox();
            this.pictureBox1 = new PictureBox();
            this.button_Scan = new Button();
            this.button_OK = new Button();
            this.SuspendLayout();
            this.textBox2.Location = new Point(230, 12);
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(200, 23);
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(12, 45);
            this.pictureBox1.Size = new Size(418, 300);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.button_Scan.Location = new Point(120, 10);
            this.button_Scan.Size = new Size(100, 27);
            this.button_Scan.Text = "مسح ضوئي";
            this.button_Scan.Click += new EventHandler(this.button_Scan_Click);
            this.button_OK.Location = new Point(12, 10);
            this.button_OK.Size = new Size(100, 27);
            this.button_OK.Text = "موافق";
            this.button_OK.DialogResult = DialogResult.OK;
            this.ClientSize = new Size(442, 357);
            this.Controls.AddRange(new Control[] { this.textBox2, this.pictureBox1, this.button_Scan, this.button_OK });
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "مسح صورة الهوية";
            this.ResumeLayout(false);
        }

        private void button_Scan_Click(object sender, EventArgs e)
        {
            pictureBox1.Image = new Scanner.ScannerDevice().ScanPage();
        }
    }
}

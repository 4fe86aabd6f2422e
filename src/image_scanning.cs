/*
 * Builds an archive one scanned page at a time: each scan click asks a new Scanner.ScannerDevice
 * for a page, appends it to the pages list, shows it and updates the count. Save writes that list
 * in order as JPEG files under IMAGE_ARCH in the current directory, then closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Scans the pages of a remittance's archive file and saves them as CODE_TYPE_N.jpg in IMAGE_ARCH.
    /// </summary>
    public class image_scanning : Form
    {
        readonly string code, type;
        readonly List<Image> pages = new List<Image>();
        private PictureBox pictureBox1;
        private Label label_Count;
        private Button button_Scan;
        private Button button_Save;

        public image_scanning(string code, string mode, string type)
        {
            this.code = code;
            this.type = type;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            this.label_Count = new Label();
            this.button_Scan = new Button();
            this.button_Save = new Button();
            this.SuspendLayout();
            this.label_Count.Location = new Point(230, 14);
            this.label_Count.Size = new Size(200, 23);
            this.label_Count.Text = "0";
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Location = new Point(12, 45);
            this.pictureBox1.Size = new Size(418, 400);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.button_Scan.Location = new Point(120, 10);
            this.button_Scan.Size = new Size(100, 27);
            this.button_Scan.Text = "مسح صفحة";
            this.button_Scan.Click += new EventHandler(this.button_Scan_Click);
            this.button_Save.Location = new Point(12, 10);
            this.button_Save.Size = new Size(100, 27);
            this.button_Save.Text = "حفظ";
            this.button_Save.Click += new EventHandler(this.button_Save_Click);
            this.ClientSize = new Size(442, 457);
            this.Controls.AddRange(new Control[] { this.label_Count, this.pictureBox1, this.button_Scan, this.button_Save });
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "أرشفة الحوالة " + code;
            this.ResumeLayout(false);
        }

        private void button_Scan_Click(object sender, EventArgs e)
        {
            pages.Add(new Scanner.ScannerDevice().ScanPage());
            pictureBox1.Image = pages[pages.Count - 1];
            label_Count.Text = pages.Count.ToString();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            string dir = Path.Combine(Environment.CurrentDirectory, "IMAGE_ARCH");
            Directory.CreateDirectory(dir);
            for (int i = 0; i < pages.Count; i++)
            {
                // Numbering starts at 1, so with code 501 and type A the third scanned page is
                // saved as 501_A_3.jpg.
                pages[i].Save(Path.Combine(dir, code + "_" + type + "_" + (i + 1) + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            // With no pages scanned, nothing is written, yet the form still returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}

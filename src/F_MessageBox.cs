/*
 * Builds a fixed right-to-left dialog with title and text labels, an information image, and OK and
 * Cancel buttons. Enter presses OK and Escape presses Cancel.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Question and notice dialog of CLS_MessagBox: OK answers DialogResult.OK, Cancel anything else.
    /// </summary>
    public class F_MessageBox : Form
    {
        public Label label1;
        public Label label_txt;
        public PictureBox pictureBox1;
        public Button OK;
        public Button Cancel;

        public F_MessageBox()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label_txt = new Label();
            this.pictureBox1 = new PictureBox();
            this.OK = new Button();
            this.Cancel = new Button();
            this.SuspendLayout();
            this.label1.Location = new Point(70, 10);
            this.label1.Size = new Size(310, 25);
            this.label_txt.Location = new Point(70, 40);
            this.label_txt.Size = new Size(310, 80);
            this.pictureBox1.Location = new Point(10, 10);
            this.pictureBox1.Size = new Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.Image = Properties.Resources.Information;
            this.OK.Location = new Point(290, 130);
            this.OK.Size = new Size(90, 30);
            this.OK.Text = "موافق";
            this.OK.DialogResult = DialogResult.OK;
            this.Cancel.Location = new Point(190, 130);
            this.Cancel.Size = new Size(90, 30);
            this.Cancel.Text = "إلغاء";
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.OK;
            this.CancelButton = this.Cancel;
            this.ClientSize = new Size(390, 170);
            this.Controls.AddRange(new Control[] { this.label1, this.label_txt, this.pictureBox1, this.OK, this.Cancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

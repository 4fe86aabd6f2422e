/*
 * Builds a fixed right-to-left result dialog with an image, a text label and an OK button that
 * closes it with DialogResult.OK. Chag_Bak_Color tints the form pale green for success or pale
 * pink otherwise.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Result dialog of CLS_MessagBox: the text, an image and OK.
    /// </summary>
    public class F_MessagBoxResualt : Form
    {
        public Button OK;
        public PictureBox picBox;
        public Label label_txt;

        public F_MessagBoxResualt()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.OK = new Button();
            this.picBox = new PictureBox();
            this.label_txt = new Label();
            this.SuspendLayout();
            this.picBox.Location = new Point(10, 10);
            this.picBox.Size = new Size(48, 48);
            this.picBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.label_txt.Location = new Point(70, 10);
            this.label_txt.Size = new Size(310, 100);
            this.OK.Location = new Point(150, 120);
            this.OK.Size = new Size(90, 40);
            this.OK.ImageAlign = ContentAlignment.MiddleLeft;
            this.OK.Text = "موافق";
            this.OK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.OK;
            this.ClientSize = new Size(390, 170);
            this.Controls.AddRange(new Control[] { this.picBox, this.label_txt, this.OK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Success (true) or failure (false) background.
        /// </summary>
        public void Chag_Bak_Color(bool success)
        {
            this.BackColor = success ? Color.Honeydew : Color.MistyRose;
        }
    }
}

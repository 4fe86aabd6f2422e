/*
 * Posts a national number to the API's IDvalidation method and fills the holder's name, birth date
 * and issue place from the reply. The public txt_ID, txt_BirthDate and txt_IssuePlace boxes hold
 * the result that button_OK returns with DialogResult.OK. OK stays disabled until a check
 * succeeds, and every new check disables it again.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Checks a national ID number with the API; found, it shows the holder and OK hands back the
    /// number, birth date and issue place.
    /// </summary>
    public class Form_IDvalidation : Form
    {
        public TextBox txt_ID;
        public TextBox txt_BirthDate;
        public TextBox txt_IssuePlace;
        private Label label_FullName;
        private Button button_Check;
        private Button button_OK;

        public Form_IDvalidation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txt_ID = new TextBox();
            this.txt_BirthDate = new TextBox();
            this.txt_IssuePlace = new TextBox();
            this.label_FullName = new Label();
            this.button_Check = new Button();
            this.button_OK = new Button();
            this.SuspendLayout();
            this.txt_ID.Location = new Point(180, 12);
            this.txt_ID.Size = new Size(200, 23);
            this.button_Check.Location = new Point(70, 10);
            this.button_Check.Size = new Size(100, 27);
            this.button_Check.Text = "تحقق";
            this.button_Check.Click += new EventHandler(this.button_Check_Click);
            this.label_FullName.Location = new Point(12, 45);
            this.label_FullName.Size = new Size(368, 23);
            this.txt_BirthDate.Location = new Point(180, 75);
            this.txt_BirthDate.ReadOnly = true;
            this.txt_BirthDate.Size = new Size(200, 23);
            this.txt_IssuePlace.Location = new Point(180, 105);
            this.txt_IssuePlace.ReadOnly = true;
            this.txt_IssuePlace.Size = new Size(200, 23);
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.Enabled = false;
            this.button_OK.Location = new Point(12, 135);
            this.button_OK.Size = new Size(100, 27);
            this.button_OK.Text = "موافق";
            this.AcceptButton = this.button_Check;
            this.ClientSize = new Size(392, 174);
            this.Controls.AddRange(new Control[] { this.txt_ID, this.button_Check, this.label_FullName, this.txt_BirthDate, this.txt_IssuePlace, this.button_OK });
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "التحقق من الرقم الوطني";
            this.ResumeLayout(false);
        }

        private void button_Check_Click(object sender, EventArgs e)
        {
            // Resetting first means a refused or thrown check leaves no data from an earlier
            // number and leaves OK disabled.
            label_FullName.Text = "";
            txt_BirthDate.Text = "";
            txt_IssuePlace.Text = "";
            button_OK.Enabled = false;
            try
            {
                var data = new { NationalNo = txt_ID.Text.Trim(), UserID = Program.ID_User, MAC_Address = Program.MAC_Address, PCNAME = Program.PCNAME };
                ValidationResult r = JsonConvert.DeserializeObject<ValidationResult>(new Class2().api_Process("IDvalidation", data));
                // ResultCode 1 is the only accepted answer. Anything else shows ResultDesc as a
                // notice.
                if (r.ResultCode != 1)
                {
                    CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", r.ResultDesc);
                    return;
                }
                label_FullName.Text = r.FullName;
                // A birth date of 5 March 1990 shows as 05/03/1990. The slash follows the current
                // culture's date separator.
                txt_BirthDate.Text = r.BirthDate.ToString("dd/MM/yyyy");
                txt_IssuePlace.Text = r.IssuePlace;
                button_OK.Enabled = true;
            }
            catch (Exception ex)
            {
                CLS_MessagBox.Messag_Data_Resualt(false, ex.Message);
            }
        }
    }
}

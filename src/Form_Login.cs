/*
 * Signs the user in by posting the trimmed user name, the password as typed, and the MAC address
 * and PC name to the API's login method. A reply whose Status is the string "1" fills the session
 * through Program.Set_Session and closes the form with DialogResult.OK. Any other status, or an
 * exception, shows a failure message and keeps the form open.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Sign-in: the API's login checks the user and password; its reply fills the session.
    /// </summary>
    public class Form_Login : Form
    {
        public TextBox text_User;
        public TextBox text_Password;
        public Button button_Login;
        private Label label_User;
        private Label label_Password;

        public Form_Login()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_User = new Label();
            this.label_Password = new Label();
            this.text_User = new TextBox();
            this.text_Password = new TextBox();
            this.button_Login = new Button();
            this.SuspendLayout();
            this.label_User.Location = new System.Drawing.Point(200, 20);
            this.label_User.Size = new System.Drawing.Size(90, 23);
            this.label_User.Text = "اسم المستخدم";
            this.text_User.Location = new System.Drawing.Point(20, 20);
            this.text_User.Size = new System.Drawing.Size(170, 23);
            this.label_Password.Location = new System.Drawing.Point(200, 55);
            this.label_Password.Size = new System.Drawing.Size(90, 23);
            this.label_Password.Text = "كلمة المرور";
            this.text_Password.Location = new System.Drawing.Point(20, 55);
            this.text_Password.Size = new System.Drawing.Size(170, 23);
            this.text_Password.UseSystemPasswordChar = true;
            this.button_Login.Location = new System.Drawing.Point(20, 95);
            this.button_Login.Size = new System.Drawing.Size(170, 30);
            this.button_Login.Text = "دخول";
            this.button_Login.Click += new EventHandler(this.button_Login_Click);
            this.AcceptButton = this.button_Login;
            this.ClientSize = new System.Drawing.Size(310, 145);
            this.Controls.AddRange(new Control[] { this.label_User, this.text_User, this.label_Password, this.text_Password, this.button_Login });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تسجيل الدخول";
            this.ResumeLayout(false);
        }

        private void button_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // The password is not trimmed, so leading or trailing spaces count as part of it.
                string result = new Class2().api_Process("login", new { user = text_User.Text.Trim(), password = text_Password.Text, MAC_Address = Program.MAC_Address, PCNAME = Program.PCNAME });
                Rootobject reply = JsonConvert.DeserializeObject<Rootobject>(result);
                if (reply.Status != "1")
                {
                    CLS_MessagBox.Messag_Data_Resualt(false, reply.Msg);
                    return;
                }
                Program.Set_Session(text_User.Text.Trim(), reply);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CLS_MessagBox.Messag_Data_Resualt(false, ex.Message);
            }
        }
    }
}

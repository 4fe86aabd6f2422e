/*
 * Exercises Form_Login inside Gui.Run with a freshly deleted local database. A correct user and
 * password fill the static session fields on Program and let Form_Main show the agent's name. A
 * wrong password yields one dialog with the server's message and leaves the sign-in form open.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElreRex.Tests
{
    public class SignInTests
    {
        [Fact]
        public void GoodSignInFillsTheSessionAndOpensTheMainWindow()
        {
            Gui.Run(() =>
            {
                Gui.SignIn();
                // No dialog means the sign-in raised no error message.
                Assert.Empty(Gui.Dialogs);
                // Session values are static fields of Program, read by reflection through Gui.Get.
                Assert.Equal("agent1", Gui.Get<string>(Gui.Program, "ID_User"));
                Assert.Equal(101, Gui.Get<int>(Gui.Program, "AgntCode"));
                Assert.Equal(1, Gui.Get<int>(Gui.Program, "Region"));
                Assert.True(Gui.Get<bool>(Gui.Program, "sarf_AutoDelivery"));
                // sysDate holds today's date as dd/MM/yyyy text.
                Assert.Equal(System.DateTime.Now.ToString("dd/MM/yyyy"), Gui.Get<string>(Gui.Program, "sysDate"));
                Assert.Contains(Gui.Get<DataTable>(Gui.Program, "ListCurr").Rows.Cast<DataRow>(), r => r["CurrencyCode"].ToString() == "886");
                Form_Main main = new Form_Main();
                main.Show();
                Assert.Contains("وكيل صنعاء الرئيسي", Gui.Get<Label>(main, "label_Agent").Text);
            });
        }

        [Fact]
        public void WrongPasswordShowsTheServersMessageAndOpensNothing()
        {
            Gui.Run(() =>
            {
                Form_Login login = new Form_Login();
                login.Show();
                login.text_User.Text = "agent1";
                login.text_Password.Text = "wrong";
                login.button_Login.PerformClick();
                Assert.Equal(new[] { "اسم المستخدم أو كلمة المرور غير صحيحة" }, Gui.Dialogs);
                // DialogResult stays None, so the sign-in form neither closed nor reported
                // success.
                Assert.Equal(DialogResult.None, login.DialogResult);
                Assert.True(login.Visible);
            });
        }
    }
}

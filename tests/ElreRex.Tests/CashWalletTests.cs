using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ElreRex.Tests
{
    public class CashWalletTests
    {
        /// <summary>
        /// The tab index is used by the tests as 0 sending, 1 day deposits, 2 day withdrawals and 3
        /// movements report. Every test starts here, so each one makes and shows a new main form.
        /// </summary>
        static Form_Blocked_movements_Cash Open(int page)
        {
            Gui.SignIn();
            Form_Main main = new Form_Main();
            main.Show();
            Gui.Get<Button>(main, "button_Cash").PerformClick();
            // Single throws when no cash form is open or more than one is, so the Cash button must
            // open exactly one and none may be left open from before.
            Form_Blocked_movements_Cash form = Application.OpenForms.OfType<Form_Blocked_movements_Cash>().Single();
            Gui.Get<TabControl>(form, "tabControl1").SelectedIndex = page;
            Gui.Pump(100);
            return form;
        }

        static T C<T>(Form form, string name) => Gui.Get<T>(form, name);

        static void Text(Form form, string name, string text) => C<Control>(form, name).Text = text;

        /// <summary>
        /// Last picks the report form opened most recently, so after a second print the test reads
        /// the new report rather than the first one.
        /// </summary>
        static ReportViewer Viewer() => Application.OpenForms.OfType<Form_Report_View>().Last().reportViewer1;

        /// <summary>
        /// If a parameter was never set, the indexer throws KeyNotFoundException, and the test
        /// fails before its Assert runs.
        /// </summary>
        static string P(ReportViewer report, string name) => report.LocalReport.ParameterValues[name];

        /// <summary>
        /// New is pressed before typing, because on a fresh form only New is enabled, as the send
        /// test checks. Passing false leaves BEN_ADDRESS empty, which is the required field whose
        /// message the validation test expects.
        /// </summary>
        static void FillSend(Form f, bool withReceiverAddress)
        {
            C<Button>(f, "button_New").PerformClick();
            string[] names = { "firstName", "secondeName", "middleName", "lastName" };
            for (int i = 0; i < 4; i++)
            {
                // Position i of each array is the same name part, so the receiver's full name is
                // the four parts in order, as the send test checks in text_Full_Name_B.
                Text(f, "text_B_" + names[i], new[] { "علي", "حسن", "محمد", "الشامي" }[i]);
                Text(f, "text_S_" + names[i], new[] { "سالم", "أحمد", "علي", "القدسي" }[i]);
            }
            Text(f, "text_B_msisdn", "777123456");
            Text(f, "text_S_msisdn", "733999888");
            Text(f, "BEN_ADDRESS", withReceiverAddress ? "صنعاء - شارع حدة" : "");
            Text(f, "SENDER_ADDRESS", "تعز");
            Text(f, "text_amount", "1500");
            C<ComboBox>(f, "com_currencyId").SelectedValue = "840";
            Text(f, "text_comment", "مصاريف");
        }

        /// <summary>
        /// The third argument is passed empty and the result is trimmed; the send test also trims
        /// the form's text before comparing.
        /// </summary>
        static string Program_CONV(string amount, string curr) => ((string)Gui.Call(Gui.Program, "CONV_CHAR", amount, curr, "")).Trim();

        /// <summary>
        /// Gives 0 when cashTransfers is missing or is not an array, so counts taken before and
        /// after a click still compare on an empty store.
        /// </summary>
        static int Sent() => (Gui.Data["cashTransfers"] as JArray)?.Count ?? 0;

        [Fact]
        public void SendGivesThePasscodeAndPrintsTheReceipt()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(0);
                Assert.True(C<Button>(f, "button_New").Enabled);
                Assert.False(C<Button>(f, "button_Save").Enabled);
                FillSend(f, true);
                Assert.Equal("علي حسن محمد الشامي", C<TextBox>(f, "text_Full_Name_B").Text);
                string words = Program_CONV("1500", "دولار أمريكي");
                Assert.Equal(words, C<TextBox>(f, "text_amount_Woard").Text.Trim());
                int sent = Sent();
                // The minute is read before and after the click so that a clock crossing a minute
                // boundary still matches. Clicking at 10:59:59.9 gives before …10:59 and after
                // …11:00, and the first 16 characters of P_DateTime (dd/MM/yyyy HH:mm) must equal
                // one of them.
                string before = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                C<Button>(f, "button_Save").PerformClick();
                string after = DateTime.Now.ToString("dd/MM/yyyy HH:mm");

                JObject stored = (JObject)Gui.Data["cashTransfers"].Last;
                Assert.Equal(sent + 1, Sent());
                Assert.Equal("سالم أحمد علي القدسي", (string)stored["S_FullName"]);
                Assert.Equal("840", (string)stored["Currency"]);
                string passcode = (string)stored["passcode"];
                Assert.Equal(passcode, C<TextBox>(f, "REMIT_CODE").Text);
                Assert.Equal((string)stored["DateNow"], C<TextBox>(f, "REMIT_DATE").Text);
                // Exactly one dialog, holding the passcode, is expected, so any other message
                // shown during the save fails the test.
                Assert.Equal(new[] { passcode }, Gui.Dialogs);
                Assert.False(C<Button>(f, "button_Save").Enabled);
                Assert.False(C<Button>(f, "button_RoolBack").Enabled);
                Assert.True(C<Button>(f, "button_New").Enabled);

                var report = Viewer();
                Assert.Equal("ElreRex.Report_Send_Cash.rdlc", report.LocalReport.ReportEmbeddedResource);
                Assert.Equal(28, report.LocalReport.ParameterValues.Count);
                Assert.Equal(passcode, P(report, "REMIT_CODE"));
                Assert.Equal("1", P(report, "P_image_copy"));
                Assert.Equal("علي حسن محمد الشامي", P(report, "ReceiverName"));
                Assert.Equal("دولار أمريكي", P(report, "ORIGINATION_CURRENCY"));
                Assert.Equal(words, P(report, "label_ORIGINATION_AMOUNT"));
                Assert.Contains(P(report, "P_DateTime").Substring(0, 16), new[] { before, after });
            });
        }

        [Fact]
        public void EmptyRequiredFieldShowsItsMessageAndSendsNothing()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(0);
                FillSend(f, false);
                int sent = Sent();
                C<Button>(f, "button_Save").PerformClick();
                Assert.Equal(new[] { "قم بإدخال عنوان المستلم" }, Gui.Dialogs);
                Assert.Equal(sent, Sent());
                Assert.Equal("", C<TextBox>(f, "REMIT_CODE").Text);
                Assert.True(C<Button>(f, "button_Save").Enabled);
                Assert.Empty(Application.OpenForms.OfType<Form_Report_View>());
            });
        }

        [Fact]
        public void UnreachableServiceOnSaveAndOnTheReportIsShown()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(0);
                FillSend(f, true);
                int sent = Sent();
                Gui.ApiDown(() =>
                {
                    C<Button>(f, "button_Save").PerformClick();
                    // The print handler is called directly with a null sender instead of through a
                    // button click, inside the same ApiDown scope as the save.
                    Gui.Call(f, "button_Print_Rpt_Click", null, EventArgs.Empty);
                });
                // Blank dialog texts are not counted; two non-blank messages are expected across
                // the failed save and the failed print.
                Assert.Equal(2, Gui.Dialogs.Count(d => d.Trim() != ""));
                Assert.Equal(sent, Sent());
                Assert.Equal("", C<TextBox>(f, "REMIT_CODE").Text);
                Assert.True(C<Button>(f, "button_Save").Enabled);
                Assert.Empty(Application.OpenForms.OfType<Form_Report_View>());
            });
        }

        [Fact]
        public void DayDepositsListTheAgentsRowsAndARowShowsInWords()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(1);
                C<DateTimePicker>(f, "E_DATE_Find").Value = new DateTime(2026, 3, 1);
                C<Button>(f, "E_button_ViewDetils").PerformClick();
                DataGridView grid = C<DataGridView>(f, "E_dGV");
                Assert.Equal("1", C<Label>(f, "label_E_Count").Text);
                Assert.Equal("5001", grid.Rows[0].Cells["TRANS_SEQ"].FormattedValue.ToString());
                // DataGridViewCellEventArgs takes the column first and the row second, so (0, 0)
                // is the first row. Its amount, 25000, is compared in words with the currency name
                // it goes with.
                Gui.Call(f, "E_dGV_CellClick", grid, new DataGridViewCellEventArgs(0, 0));
                Assert.Equal("25000", C<TextBox>(f, "E_Text_Amount").Text);
                Assert.Equal(Program_CONV("25000", "ريال يمني"), C<TextBox>(f, "E_Text_Amount_Word").Text);
                Assert.Equal("7001001 محمد علي أحمد الحكيمي", C<Label>(f, "E_Label_Details").Text);
                Assert.True(C<Button>(f, "E_button_Print").Enabled);
            });
        }

        [Fact]
        public void DayWithdrawalsListWithFeeColumnAndARowPastTheDepositRowsShowsInWords()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(2);
                C<DateTimePicker>(f, "S_DATE_Find").Value = new DateTime(2026, 3, 1);
                C<Button>(f, "S_button_ViewDetils").PerformClick();
                DataGridView grid = C<DataGridView>(f, "S_dGV");
                Assert.Equal("2", C<Label>(f, "label_S_Count").Text);
                Assert.Equal("العمولة", grid.Columns["Fee"].HeaderText);
                // (0, 1) is column 0 of the second row, whose sequence number is 6002.
                Gui.Call(f, "S_dGV_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
                Assert.Equal("6002", C<TextBox>(f, "S_SEQ").Text);
                Assert.Equal(Program_CONV("40", "دولار أمريكي"), C<TextBox>(f, "S_Text_Amount_Word").Text);
                Assert.Equal("7001002 سعاد حسن محمد العبسي", C<Label>(f, "S_Label_Details").Text);
                Assert.True(C<Button>(f, "S_button_Print").Enabled);
            });
        }

        [Fact]
        public void WalletInquiryShowsTheHolderAndTheWithdrawalFee()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(1);
                Text(f, "E_Text_IDWallet", "7001001");
                Text(f, "E_Text_Amount", "5000");
                // The inquiry runs by calling the KeyDown handler with Return. The withdrawal side
                // also fills S_Text_FeeAmount, here 5 for an amount of 2000, and neither inquiry
                // may show a dialog.
                Gui.Call(f, "E_Text_IDWallet_KeyDown", C<TextBox>(f, "E_Text_IDWallet"), new KeyEventArgs(Keys.Return));
                Assert.Equal("محمد علي أحمد الحكيمي", C<Label>(f, "E_Label_Details").Text);
                Text(f, "S_Text_IDWallet", "7001002");
                Text(f, "S_Text_Amount", "2000");
                Gui.Call(f, "S_Text_IDWallet_KeyDown", C<TextBox>(f, "S_Text_IDWallet"), new KeyEventArgs(Keys.Return));
                Assert.Equal("سعاد حسن محمد العبسي", C<Label>(f, "S_Label_Details").Text);
                Assert.Equal("5", C<TextBox>(f, "S_Text_FeeAmount").Text);
                Assert.Empty(Gui.Dialogs);
            });
        }

        [Fact]
        public void UnknownWalletShowsTheServicesError()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(2);
                Text(f, "S_Text_IDWallet", "7009999");
                Text(f, "S_Text_Amount", "2000");
                // Here the inquiry runs from the search button. Wallet 7009999 is expected to be
                // unknown, so only the error dialog appears, and the holder label and fee box stay
                // empty.
                C<Button>(f, "S_searchButton").PerformClick();
                Assert.Equal(new[] { "رقم المحفظة غير موجود" }, Gui.Dialogs);
                Assert.Equal("", C<Label>(f, "S_Label_Details").Text);
                Assert.Equal("", C<TextBox>(f, "S_Text_FeeAmount").Text);
            });
        }

        [Fact]
        public void MovementsReportShowsTheChosenTypeInTheDateRange()
        {
            Gui.Run(() =>
            {
                Form_Blocked_movements_Cash f = Open(3);
                C<DateTimePicker>(f, "FromDate").Value = new DateTime(2026, 3, 1);
                C<DateTimePicker>(f, "toDate").Value = new DateTime(2026, 3, 2);
                // Date_print uses yyyy/MM/dd HH:mm, unlike the receipt's dd/MM/yyyy; the
                // before/after pair covers a minute rollover as in the send test.
                string before = DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                C<Button>(f, "button_Print_Rpt").PerformClick();
                var report = Viewer();
                Assert.Equal("ElreRex.Report_TamCash_Mohet_E.rdlc", report.LocalReport.ReportEmbeddedResource);
                Assert.Equal("2026/03/02", P(report, "toDate"));
                Assert.Contains(P(report, "Date_print").Substring(0, 16), new[] { before, DateTime.Now.ToString("yyyy/MM/dd HH:mm") });
                Assert.Contains("5001 |", report.Text);
                Assert.Contains("5002 |", report.Text);
                Assert.DoesNotContain("5003 |", report.Text);
                Assert.DoesNotContain("6001 |", report.Text);

                // Choosing radio_tamCredit switches to the withdrawals report (the _S definition),
                // and the range is narrowed to 1 March alone, which still holds both 6001 and
                // 6002.
                C<RadioButton>(f, "radio_tamCredit").Checked = true;
                C<DateTimePicker>(f, "toDate").Value = new DateTime(2026, 3, 1);
                C<Button>(f, "button_Print_Rpt").PerformClick();
                report = Viewer();
                Assert.Equal("ElreRex.Report_TamCash_Mohet_S.rdlc", report.LocalReport.ReportEmbeddedResource);
                Assert.Equal("تقرير حركات السحب من المحفظة", P(report, "ReportTitle"));
                Assert.Contains("6001 |", report.Text);
                Assert.Contains("6002 |", report.Text);
                Assert.DoesNotContain("5001 |", report.Text);
            });
        }
    }
}

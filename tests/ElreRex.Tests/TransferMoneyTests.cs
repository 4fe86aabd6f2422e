/*
 * These are UI tests that drive the money-transfer payment form and the national-ID check form
 * through the Gui helper. Each test signs in, fills controls looked up by name and clicks buttons.
 * It then checks the message texts collected in Gui.Dialogs, the remittance JSON in Gui.Data, the
 * local Remit_Sync_Transfer table and the parameters of the last report viewer. The tests edit the
 * shared remittance data (PaidToday, Pending, Remit(...).Remove()), so the date and status of one
 * remittance decide which lists it appears in. Find must run before Beneficiary and Save, because
 * saving acts on the remittance that was looked up.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IBSLinkService;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ElreRex.Tests
{
    public class TransferMoneyTests
    {
        /// <summary>
        /// Signs in before building the form, then shows it so its controls exist before the
        /// helpers look them up by name.
        /// </summary>
        static Form_Transfer_money Open()
        {
            Gui.SignIn();
            Form_Transfer_money f = new Form_Transfer_money();
            f.Show();
            return f;
        }

        /// <summary>
        /// Shorthand used by every helper and test to fetch a control or member of a form by its
        /// name, typed as T.
        /// </summary>
        static T C<T>(Form f, string name) => Gui.Get<T>(f, name);

        /// <summary>
        /// The service is selected before the code is entered and searched, so the lookup runs in
        /// that service. Service defaults to 1; tests pass 11 or 12 for remittances in other
        /// services, and the same code under service 1 is refused.
        /// </summary>
        static void Find(Form f, string code, int service = 1)
        {
            C<ComboBox>(f, "Srvc").SelectedValue = service;
            C<TextBox>(f, "REMIT_CODE").Text = code;
            C<Button>(f, "Button_Serch").PerformClick();
        }

        /// <summary>
        /// Fills only the ID number plus a fixed mobile number and issue place. Tests pass a short
        /// ID such as "12345" to trigger the 11-digit length check.
        /// </summary>
        static void Beneficiary(Form f, string id)
        {
            C<TextBox>(f, "BEN_ID_NUMBER").Text = id;
            C<TextBox>(f, "BEN_MOBILE2").Text = "771234567";
            C<TextBox>(f, "BEN_ISSUE_PLACE").Text = "صنعاء";
        }

        static void Save(Form f) => C<Button>(f, "button_Save").PerformClick();

        /// <summary>
        /// Returns the live JObject inside Gui.Data rather than a copy, so edits made here change
        /// what the form later reads. First throws if no remittance has that PublicNumber.
        /// </summary>
        static JObject Remit(string code) => Gui.Data["remittances"].Children<JObject>().First(r => (string)r["PublicNumber"] == code);

        // An earlier payment of this agent today, made on another PC (nothing of it in the local log).
        static void PaidToday(string code)
        {
            // The paid date is today's date as dd/MM/yyyy, which places the remittance in today's
            // paid list that button_Update reloads.
            JObject r = Remit(code);
            r["DeliverStatus"] = "paid";
            r["PaidAgent"] = "101";
            r["PaidUser"] = "agent1";
            r["PaidDate"] = DateTime.Now.ToString("dd/MM/yyyy");
        }

        // Send_Sync reports to the teller system in a message box, then logs the remittance.
        static void WaitPaid(Form f, string code)
        {
            // Waits for both the grid row and the sync message, then pumps messages for 500 ms so
            // the logging step that follows the message box finishes before the assertions run.
            Gui.WaitFor(() => Row(f, code) != null && Gui.Dialogs.Any(d => d.Contains("المزامنة إلى نظام الصراف")));
            Gui.Pump(500);
        }

        /// <summary>
        /// Queries the local sync log anew on each call and compares its first column as text, so
        /// only codes already logged count.
        /// </summary>
        static bool Synced(string code) => new DataAccessLayer().SelectData("select REMIT_CODE from Remit_Sync_Transfer").Rows.Cast<DataRow>().Any(r => r[0].ToString() == code);

        /// <summary>
        /// Skips the grid's new-row placeholder. The ?. covers empty cells, and the result is null
        /// when no row has the code.
        /// </summary>
        static DataGridViewRow Row(Form f, string code) => C<DataGridView>(f, "dGV").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && r.Cells["PublicNumber"].Value?.ToString() == code);

        /// <summary>
        /// Takes the most recently opened report viewer. Last throws if none is open, so callers
        /// must print first.
        /// </summary>
        static Microsoft.Reporting.WinForms.LocalReport Receipt() => Application.OpenForms.OfType<Form_Report_View>().Last().reportViewer1.LocalReport;

        [Fact]
        public void LookUpAndPayListsSyncsLogsAndPrintsTheReceipt()
        {
            Gui.Run(() =>
            {
                Form_Transfer_money f = Open();
                // The first payment of the test run: after saving, the code box is cleared, the
                // paid count is 1 and the receipt is printed as copy "1".
                C<CheckBox>(f, "checkBox2").Checked = true;
                Find(f, "3001001");
                Assert.Equal("محمد عبدالله قاسم", C<TextBox>(f, "BEN_NAME").Text);
                Assert.Equal("150000", C<TextBox>(f, "ORIGINATION_AMOUNT").Text);
                Assert.Contains("مئة وخمسون ألف", C<Label>(f, "label_ORIGINATION_AMOUNT").Text);
                Beneficiary(f, "01010012345");
                Save(f);
                WaitPaid(f, "3001001");
                Assert.True(Synced("3001001"));
                Assert.True(IBSoftNetworkProvider.HoldsIncoming(3001001));
                Assert.Equal("01010012345", Row(f, "3001001").Cells["IdNumber"].Value);
                Assert.Equal(new[] { "paid", "101", "agent1" }, new[] { "DeliverStatus", "PaidAgent", "PaidUser" }.Select(k => (string)Remit("3001001")[k]));
                var p = Receipt().ParameterValues;
                Assert.Equal(new[] { "1", "3001001", "محمد عبدالله قاسم", "01010012345", "1" }, new[] { "P_image_copy", "PublicNumber", "ReceiverName", "BEN_ID_NUMBER", "P_Srv" }.Select(k => p[k]));
                Assert.Equal("", C<TextBox>(f, "REMIT_CODE").Text);
                Assert.Equal("1", C<Label>(f, "label_RemitCount").Text);
            });
        }

        [Fact]
        public void IdChecksStopThePaymentUntilMet()
        {
            Gui.Run(() =>
            {
                Form_Transfer_money f = Open();
                Find(f, "3001012", 12);
                Beneficiary(f, "12345");
                Save(f);
                C<TextBox>(f, "BEN_ID_NUMBER").Text = "01010012345";
                DateTimePicker issue = C<DateTimePicker>(f, "RECID_ISSUE_DATE"), expiry = C<DateTimePicker>(f, "BEN_EXP_DATE");
                issue.Checked = expiry.Checked = true;
                issue.Value = new DateTime(2024, 1, 1);
                expiry.Value = new DateTime(2023, 1, 1);
                Save(f);
                Find(f, "3001011", 11);
                Beneficiary(f, "01010012345");
                Save(f);
                Assert.Equal(new[] { "يجب أن يكون طول رقم بطاقة شخصية 11 خانة", "تاريخ الانتهاء غير صحيح", "قم بإدخال تاريخ الميلاد" }, Gui.Dialogs);
                // The two refused saves on 3001012 left its status untouched.
                Assert.Equal("PENDING", (string)Remit("3001012")["DeliverStatus"]);
                Assert.True(C<DateTimePicker>(f, "birthDate").Checked);
                Save(f);
                WaitPaid(f, "3001011");
                Assert.Equal("paid", (string)Remit("3001011")["DeliverStatus"]);
            });
        }

        [Fact]
        public void RefusedCodesShowTheServersMessageAndFillNothing()
        {
            Gui.Run(() =>
            {
                Form_Transfer_money f = Open();
                Find(f, "3009999");
                Find(f, "3001011", 1);
                Find(f, "3001006");
                Assert.Equal(new[] { "لا توجد حوالة بهذا الرقم في هذه الخدمة", "لا توجد حوالة بهذا الرقم في هذه الخدمة", "الحوالة مصروفة مسبقاً" }, Gui.Dialogs);
                Assert.Equal("", C<TextBox>(f, "BEN_NAME").Text);
                Assert.False(C<Button>(f, "button_Save").Enabled);
                Find(f, "3001008");
                // The status is changed behind the form after lookup, so the server refuses at
                // save time. Save is re-enabled, no row is added and the looked-up fields are
                // kept.
                Remit("3001008")["DeliverStatus"] = "paid";
                Beneficiary(f, "01010012345");
                Save(f);
                Gui.Pump();
                Assert.Equal("لا يمكن صرف الحوالة: غير موجودة أو مصروفة مسبقاً", Gui.Dialogs.Last());
                Assert.True(C<Button>(f, "button_Save").Enabled);
                Assert.Null(Row(f, "3001008"));
                // Reloading the grid shows that nothing was recorded for the refused payment.
                Gui.Call(f, "set_dataInDgv");
                Assert.Empty(Gui.Get<DataTable>(f, "dt_view").Rows);
                Assert.Equal("منير عبده سالم", C<TextBox>(f, "BEN_NAME").Text);
            });
        }

        // A pending remittance like 3001002 under a code of its own.
        static void Pending(string code, string date)
        {
            // Reads seed.json afresh each call and takes the entry at index 1, so the added copy
            // is separate from any entry already in Gui.Data. Only its code and date are changed.
            JObject r = (JObject)JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json")))["remittances"][1];
            r["PublicNumber"] = code;
            r["TheDate"] = date;
            ((JArray)Gui.Data["remittances"]).Add(r);
        }

        [Fact]
        public void SaveThatFailsTellsTheUserAndKeepsSave()
        {
            Gui.Run(() =>
            {
                Pending("3001021", "01/06/2025");
                Form_Transfer_money f = Open();
                Find(f, "3001021");
                Beneficiary(f, "01010012345");
                Gui.ApiDown(() => Save(f));
                Assert.Equal(2, Gui.Dialogs.Count);
                Assert.True(C<Button>(f, "button_Save").Enabled);
            });
        }

        [Fact]
        public void PaymentWhoseSyncDataDoesNotConvertIsNotSentToTheTellerSystem()
        {
            Gui.Run(() =>
            {
                Pending("3001022", "1/6/2025");
                Form_Transfer_money f = Open();
                Find(f, "3001022");
                Beneficiary(f, "01010012345");
                Save(f);
                WaitPaid(f, "3001022");
                Remit("3001022").Remove(); // paid: out of the other tests' day lists
                Assert.False(IBSoftNetworkProvider.HoldsIncoming(3001022) || IBSoftNetworkProvider.HoldsIncoming(0));
                Assert.False(Synced("3001022"));
            });
        }

        [Fact]
        public void NoticeDeclinedFillsNothingAcceptedWarnsAgainOnSave()
        {
            Gui.Run(() =>
            {
                // Answers are dequeued in the order dialogs appear. Cancelling the notice on the
                // first lookup fills nothing; the second lookup, with no queued answer, fills the
                // fields.
                const string notice = "تنبيه: يلزم التحقق من هوية المستلم قبل الصرف";
                Form_Transfer_money f = Open();
                Gui.Answers.Enqueue(DialogResult.Cancel);
                Find(f, "3001005");
                Assert.Equal("", C<TextBox>(f, "BEN_NAME").Text);
                Find(f, "3001005");
                Assert.Equal("ياسر علي مقبل", C<TextBox>(f, "BEN_NAME").Text);
                Beneficiary(f, "01010012345");
                // On save, OK accepts the repeated notice and Cancel declines the payment
                // confirmation. That gives four messages, three notices then the confirmation, and
                // the remittance stays PENDING.
                Gui.Answers.Enqueue(DialogResult.OK);
                Gui.Answers.Enqueue(DialogResult.Cancel);
                Save(f);
                Assert.Equal(4, Gui.Dialogs.Count);
                Assert.All(Gui.Dialogs.Take(3), d => Assert.Contains(notice, d));
                Assert.Contains("تأكيد عملية صرف حوالة", Gui.Dialogs[3]);
                Assert.Equal("PENDING", (string)Remit("3001005")["DeliverStatus"]);
            });
        }

        [Fact]
        public void ReprintGivesACopyOfAPaidRemittanceOnly()
        {
            Gui.Run(() =>
            {
                Form_Transfer_money f = Open();
                C<TextBox>(f, "REMIT_CODE").Text = "3001006";
                C<TextBox>(f, "REMIT_DATE").Text = "01/06/2025";
                C<TextBox>(f, "ORIGINATION_AMOUNT").Text = "18000";
                C<TextBox>(f, "ORIGINATION_CURRENCY").Text = "ريال يمني";
                C<TextBox>(f, "DeliverStatus").Text = "PENDING";
                Gui.Call(f, "button_Print_Click", null, EventArgs.Empty);
                Assert.Empty(Application.OpenForms.OfType<Form_Report_View>());
                C<TextBox>(f, "DeliverStatus").Text = "paid";
                Gui.Call(f, "button_Print_Click", null, EventArgs.Empty);
                var p = Receipt().ParameterValues;
                Assert.Equal(new[] { "2", "3001006", "01/06/2025" }, new[] { "P_image_copy", "PublicNumber", "TheDate" }.Select(k => p[k]));
                Assert.Contains("ثمانية عشر ألف", p["label_ORIGINATION_AMOUNT"]);
            });
        }

        [Fact]
        public void EarlierBeneficiaryDataByIdNumber()
        {
            Gui.Run(() =>
            {
                Form_Transfer_money f = Open();
                // Pressing view_DataBen with an ID loads that holder's earlier data. The wait ends
                // once the issue place is filled.
                Find(f, "3001012", 12);
                C<TextBox>(f, "BEN_ID_NUMBER").Text = "01010123456";
                C<Button>(f, "view_DataBen").PerformClick();
                Gui.WaitFor(() => C<TextBox>(f, "BEN_ISSUE_PLACE").Text != "");
                Assert.Equal("صنعاء", C<TextBox>(f, "BEN_ISSUE_PLACE").Text);
                Assert.Equal(1, C<ComboBox>(f, "BEN_ID_TYPE").SelectedValue);
                Assert.Equal("سعيد ناصر الحميري", C<DataGridView>(f, "dataGridView1").Rows[0].Cells["BEN_FIRST_NAME"].Value);
            });
        }

        [Fact]
        public void NationalIdCheckShowsTheHolderOrTheReason()
        {
            Gui.Run(() =>
            {
                // The ID form is used on its own after sign-in. Only one message is expected in
                // total, so the successful check shows none, and the unknown ID clears the fields
                // and disables OK.
                Gui.SignIn();
                Form_IDvalidation d = new Form_IDvalidation();
                d.Show();
                d.txt_ID.Text = "01010012345";
                C<Button>(d, "button_Check").PerformClick();
                Assert.Equal("محمد عبدالله قاسم الحميري", C<Label>(d, "label_FullName").Text);
                Assert.Equal("12/04/1988", d.txt_BirthDate.Text);
                Assert.Equal("صنعاء", d.txt_IssuePlace.Text);
                Assert.True(C<Button>(d, "button_OK").Enabled);
                d.txt_ID.Text = "99999999999";
                C<Button>(d, "button_Check").PerformClick();
                Assert.Equal(new[] { "الرقم الوطني غير موجود في السجل المدني" }, Gui.Dialogs);
                Assert.Equal("", d.txt_IssuePlace.Text);
                Assert.False(C<Button>(d, "button_OK").Enabled);
            });
        }

        [Fact]
        public void DaysPaidListColoursSyncedRowsAndFiltersByCurrency()
        {
            Gui.Run(() =>
            {
                // 3001002 is paid and synced from this form and shows YellowGreen. 3001007, paid
                // by another PC through PaidToday, shows Orange after the list is refreshed.
                Form_Transfer_money f = Open();
                Find(f, "3001002");
                Beneficiary(f, "01010012345");
                Save(f);
                WaitPaid(f, "3001002");
                PaidToday("3001007");
                C<Button>(f, "button_Update").PerformClick();
                Gui.WaitFor(() => Row(f, "3001007") != null);
                Assert.Equal(Color.YellowGreen, Row(f, "3001002").DefaultCellStyle.BackColor);
                Assert.Equal(Color.Orange, Row(f, "3001007").DefaultCellStyle.BackColor);
                Assert.Equal(C<DataGridView>(f, "dGV").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow).ToString(), C<Label>(f, "label_RemitCount").Text);
                C<CheckBox>(f, "chk_curr").Checked = true;
                // Filtering by currency 840 writes its name into the search box and hides 3001007.
                C<ComboBox>(f, "cmb_curr").SelectedValue = 840;
                Assert.Equal("دولار أمريكي", C<TextBox>(f, "textBox_Search").Text);
                Assert.Null(Row(f, "3001007"));
            });
        }

        [Fact]
        public void SyncOfSelectedRowsAddsNewOnesAndMarksHeldOnes()
        {
            Gui.Run(() =>
            {
                // With all rows selected, the first sync sends 3001003 to the teller system, logs
                // it and colours it YellowGreen. The second sync of the same row colours it
                // OrangeRed, as already held.
                Form_Transfer_money f = Open();
                PaidToday("3001003");
                C<CheckBox>(f, "checkBox_TransTO_Ebda").Checked = true;
                C<Button>(f, "button_Update").PerformClick();
                Gui.WaitFor(() => Row(f, "3001003") != null);
                C<CheckBox>(f, "check_SelectAll_Sync").Checked = true;
                C<Button>(f, "button_Sync").PerformClick();
                Gui.WaitFor(() => Gui.Dialogs.Count == 1);
                Assert.Equal(Color.YellowGreen, Row(f, "3001003").DefaultCellStyle.BackColor);
                Assert.True(IBSoftNetworkProvider.HoldsIncoming(3001003));
                Assert.True(Synced("3001003"));
                C<Button>(f, "button_Sync").PerformClick();
                Gui.WaitFor(() => Gui.Dialogs.Count == 2);
                Assert.Equal(Color.OrangeRed, Row(f, "3001003").DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void CardImageIsSavedOnPaymentAndShowsForThatIdNumber()
        {
            Gui.Run(() =>
            {
                // Six random digits plus "00000" make an 11-digit ID that passes the length check
                // and is unlikely to match an image saved by an earlier run. A 40x25 JPEG stands
                // in for the scanned card.
                string id = new Random().Next(100000, 999999) + "00000", file = Path.Combine(Path.GetTempPath(), "card.jpg");
                using (Bitmap b = new Bitmap(40, 25)) b.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
                Form_Transfer_money f = Open();
                Find(f, "3001004");
                Assert.True(C<Button>(f, "button_OPEN_img1").Enabled);
                Beneficiary(f, id);
                Assert.Null(C<PictureBox>(f, "pictureBox1").Image);
                C<PictureBox>(f, "pictureBox1").Image = Image.FromFile(file);
                // The picture box and the byte buffer are set directly, without using the
                // open-image button. The saved file is named after the ID with "_Frnt.jpg" in
                // IMAGE_CARD under the current directory.
                Gui.Set(f, "byteImage1", File.ReadAllBytes(file));
                Save(f);
                WaitPaid(f, "3001004");
                Assert.True(File.Exists(Environment.CurrentDirectory + @"\IMAGE_CARD\" + id + "_Frnt.jpg"));
                // Typing that ID again loads the saved image back into the picture box.
                C<TextBox>(f, "BEN_ID_NUMBER").Text = id;
                Assert.NotNull(C<PictureBox>(f, "pictureBox1").Image);
            });
        }
    }
}

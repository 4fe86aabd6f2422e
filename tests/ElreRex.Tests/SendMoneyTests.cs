/*
 * Drives Form_Send_Money end to end inside Gui.Run. Each test signs in, opens the form, reaches
 * its controls and handlers by name through Gui.Get and Gui.Call, and checks the results in three
 * places: the remittances in Gui.Data, the local Remit_Sync_Send table and IBSoftNetworkProvider's
 * outgoing transfers. Held seeds remittances into Gui.Data so the list has known rows, and Row
 * finds a row by its PublicNumber. Gui.Run deletes the local database before each body, so Rows[0]
 * of Remit_Sync_Send is the only row the test caused.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IBSLinkService;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ElreRex.Tests
{
    public class SendMoneyTests
    {
        /// <summary>
        /// Shared across tests to give each held remittance its own nine-digit code; Next's upper
        /// bound is exclusive, so codes run from 100000000 to 999999998.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// Sign-in comes first so the session fields on Program are set before the form is built;
        /// pumping for the default 300 ms lets the form's queued messages run before the test
        /// touches it.
        /// </summary>
        static Form_Send_Money Open()
        {
            Gui.SignIn();
            Form_Send_Money form = new Form_Send_Money();
            form.Show();
            Gui.Pump();
            return form;
        }

        static T C<T>(Form_Send_Money form, string name) => Gui.Get<T>(form, name);

        /// <summary>A remittance agent1's agent sent, held by the API stand-in.</summary>
        static string Held(string user = "agent1", string date = null)
        {
            string code = random.Next(100000000, 999999999).ToString();
            // Every column of ApiServer.Server.RemitColumns starts as "1"; the lines below
            // overwrite only the fields the tests filter, match or look up on.
            JObject r = new JObject(ApiServer.Server.RemitColumns.Select(c => new JProperty(c, "1")));
            // PublicNumber and TheNumber share the code, which is what Row and the sync checks
            // match on.
            r["PublicNumber"] = r["TheNumber"] = code;
            r["TheDate"] = date ?? DateTime.Now.ToString("dd/MM/yyyy");
            r["USERID"] = user;
            r["Agent"] = "101";
            r["DeliverStatus"] = "PENDING";
            // Sender name and phone embed the code so the search and mobile-lookup tests find
            // exactly one match.
            r["SenderName"] = "مرسل " + code;
            r["SenderPhone"] = "7" + code;
            if (Gui.Data["remittances"] == null) Gui.Data["remittances"] = new JArray();
            ((JArray)Gui.Data["remittances"]).Add(r);
            return code;
        }

        /// <summary>
        /// Returns null when no row carries the code; the placeholder new row is skipped, and an
        /// empty cell compares as null rather than throwing.
        /// </summary>
        static DataGridViewRow Row(Form_Send_Money form, string code) =>
            C<DataGridView>(form, "dGV").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => !r.IsNewRow && r.Cells["PublicNumber"].Value?.ToString() == code);

        /// <summary>
        /// Clicking Update refetches the list; WaitFor pumps messages until the row shows up and
        /// throws TimeoutException after 15 seconds.
        /// </summary>
        static void Reload(Form_Send_Money form, string code)
        {
            C<Button>(form, "button_Update").PerformClick();
            Gui.WaitFor(() => Row(form, code) != null);
        }

        [Fact]
        public void SendGivesFeeTotalInWordsAndCodeThenListsAndSyncsIt()
        {
            Gui.Run(() =>
            {
                Form_Send_Money form = Open();
                C<Button>(form, "button_New").PerformClick();
                C<TextBox>(form, "ORIGINATION_AMOUNT").Text = "50000";
                C<ComboBox>(form, "RegionId").SelectedValue = 2;
                // The Leave handler is called directly because setting Text moves no focus; the
                // fee arrives later, so the test waits for 700 and a fee currency before going on.
                Gui.Call(form, "ORIGINATION_AMOUNT_Leave", form, EventArgs.Empty);
                Gui.WaitFor(() => C<TextBox>(form, "FEE_AMOUNT").Text == "700" && C<TextBox>(form, "FEE_CUR_CODE").Text != "");
                Gui.Call(form, "ORIGINATION_CURRENCY_Leave", form, EventArgs.Empty);
                Assert.Equal("ريال يمني", C<TextBox>(form, "FEE_CUR_CODE").Text);
                // The total is amount plus fee, 50000 + 700 = 50700, and the label spells that
                // total in words.
                Assert.Equal("50700", C<TextBox>(form, "Total_AMOUNT").Text);
                Assert.Equal("خمسون ألف وسبعمئة ريال يمني", C<Label>(form, "label_Total_AMOUNT").Text);
                C<TextBox>(form, "SENDER_NAME").Text = "علي أحمد";
                C<TextBox>(form, "BEN_NAME").Text = "خالد سعيد";
                C<Button>(form, "button_Save").PerformClick();

                string code = C<TextBox>(form, "REMIT_CODE").Text;
                Assert.Equal("تم إرسال الحوالة رقم " + code, Gui.Dialogs[0]);
                JObject held = Gui.Data["remittances"].Children<JObject>().Single(r => (string)r["PublicNumber"] == code);
                Assert.Equal("PENDING", C<TextBox>(form, "DeliverStatus").Text);
                Assert.Equal((string)held["TheNumber"], C<TextBox>(form, "REMIT_SEQ").Text);
                Assert.Equal("700", (string)held["AgentCommission"]);
                Assert.True(C<TextBox>(form, "BEN_NAME").ReadOnly);
                Assert.False(C<Button>(form, "button_Save").Enabled);
                Assert.True(C<Button>(form, "button_Print").Enabled);
                // Listing and syncing to IBSoftNetworkProvider finish after save returns, so both
                // are waited for; the sync result is the second answered dialog.
                Gui.WaitFor(() => Row(form, code) != null && IBSoftNetworkProvider.HoldsOutgoing(long.Parse(code)));
                Gui.WaitFor(() => Gui.Dialogs.Count == 2);
                Assert.StartsWith(" المزامنة إلى نظام الصراف True", Gui.Dialogs[1]);
                Assert.Equal(code, new DataAccessLayer().SelectData("select REMIT_CODE from Remit_Sync_Send").Rows[0][0].ToString());
            });
        }

        [Fact]
        public void RefusedSendShowsTheServersMessageAndChangesNothing()
        {
            Gui.Run(() =>
            {
                Form_Send_Money form = Open();
                // Counted before saving; ?. and ?? 0 cover the case where no remittances array
                // exists yet.
                int count = Gui.Data["remittances"]?.Count() ?? 0;
                C<Button>(form, "button_New").PerformClick();
                C<TextBox>(form, "ORIGINATION_AMOUNT").Text = "1000";
                C<TextBox>(form, "SENDER_NAME").Text = "علي أحمد";
                C<Button>(form, "button_Save").PerformClick();
                // Without a beneficiary name the only dialog is the refusal, and the form stays
                // editable with no code.
                Assert.Equal(new[] { "يجب إدخال اسم المستلم" }, Gui.Dialogs);
                Assert.Equal("", C<TextBox>(form, "REMIT_CODE").Text);
                Assert.True(C<Button>(form, "button_Save").Enabled);
                Assert.False(C<TextBox>(form, "BEN_NAME").ReadOnly);
                Assert.Equal(count, Gui.Data["remittances"]?.Count() ?? 0);
            });
        }

        [Fact]
        public void DaysListShowsThisUsersRemittancesAndColoursTheSyncedOnes()
        {
            Gui.Run(() =>
            {
                // Four rows: one to mark as synced, one left unsynced, one from agent2 and one
                // dated yesterday.
                string synced = Held(), other = Held(), otherUser = Held("agent2"), yesterday = Held(date: DateTime.Now.AddDays(-1).ToString("dd/MM/yyyy"));
                // A local Remit_Sync_Send row with MyResult_State 'True' is what turns synced
                // YellowGreen in the list.
                new DataAccessLayer().InsertAndUpdate_Data("insert into Remit_Sync_Send (TheNumber,REMIT_CODE,REMIT_DATE,MyResult_State,MyResult_Description,FromSnd) values ('" + synced + "','" + synced + "','" + DateTime.Now.ToString("dd/MM/yyyy") + "','True','','Mohet')");
                Form_Send_Money form = Open();
                Gui.WaitFor(() => Row(form, other) != null);
                Assert.Equal(Color.YellowGreen, Row(form, synced).DefaultCellStyle.BackColor);
                Assert.NotEqual(Color.YellowGreen, Row(form, other).DefaultCellStyle.BackColor);
                Assert.Null(Row(form, otherUser));
                Assert.Null(Row(form, yesterday));
                // Ticking check_All_User and reloading brings in agent2's row, while yesterday's
                // stays out, so the day filter still applies.
                C<CheckBox>(form, "check_All_User").Checked = true;
                Reload(form, otherUser);
                Assert.Null(Row(form, yesterday));
            });
        }

        [Fact]
        public void RegionListsItsAgents()
        {
            Gui.Run(() =>
            {
                // Agents come from RegionsDtl.sql; region 2 shows panel10 with its two agents, and
                // region 3 hides the panel.
                Gui.LoadRegions();
                Form_Send_Money form = Open();
                ComboBox region = C<ComboBox>(form, "RegionId");
                region.SelectedValue = 2;
                Assert.True(C<Panel>(form, "panel10").Visible);
                Assert.Equal(new[] { "B201", "B202" }, ((DataTable)C<ComboBox>(form, "ToAgent").DataSource).Rows.Cast<DataRow>().Select(r => r["UniqCode"].ToString()));
                region.SelectedValue = 3;
                Assert.False(C<Panel>(form, "panel10").Visible);
            });
        }

        [Fact]
        public void SyncSendsTheSelectedRowsAndCountsNewAndAlreadyHeld()
        {
            Gui.Run(() =>
            {
                string fresh = Held(), known = Held();
                // Registering known with IBSoftNetworkProvider beforehand makes it count as
                // already held when synced.
                new IBSoftNetworkProvider().AddOutgoingTransfers(new[] { new Transfers { PublicNumber = long.Parse(known) } });
                Form_Send_Money form = Open();
                Gui.WaitFor(() => Row(form, known) != null);
                C<DataGridView>(form, "dGV").ClearSelection();
                Row(form, fresh).Selected = Row(form, known).Selected = true;
                C<CheckBox>(form, "checkBox_SendTO_Ebda").Checked = true;
                C<Button>(form, "button_Sync").PerformClick();
                Gui.WaitFor(() => Gui.Dialogs.Any(d => d.Contains("مزامنتها")));
                // The summary counts one new and one already held; the new row turns YellowGreen,
                // the held one OrangeRed, and only the new one is written to Remit_Sync_Send.
                Assert.Equal(" عدد الحوالات التي تم مزامنتها  1\n عدد الحوالات الموجودة مسبقاً 1", Gui.Dialogs.Last());
                Assert.True(IBSoftNetworkProvider.HoldsOutgoing(long.Parse(fresh)));
                Assert.Equal(Color.YellowGreen, Row(form, fresh).DefaultCellStyle.BackColor);
                Assert.Equal(Color.OrangeRed, Row(form, known).DefaultCellStyle.BackColor);
                Assert.Equal(fresh, new DataAccessLayer().SelectData("select REMIT_CODE from Remit_Sync_Send").Rows[0][0].ToString());
            });
        }

        [Fact]
        public void SyncSendsNoRowThatDoesNotConvertAndGoesOnPastOneThatFails()
        {
            Gui.Run(() =>
            {
                string bad = Held();
                // A non-numeric amount on the first row makes it fail conversion, so it must not
                // be sent.
                Gui.Data["remittances"].Last["RemittanceAmount"] = "مئة";
                string one = Held(), two = Held();
                Form_Send_Money form = Open();
                Gui.WaitFor(() => Row(form, two) != null);
                C<DataGridView>(form, "dGV").ClearSelection();
                Row(form, bad).Selected = Row(form, one).Selected = Row(form, two).Selected = true;
                C<CheckBox>(form, "checkBox_SendTO_Ebda").Checked = true;
                // With IBSoftNetworkProvider.Unreachable set to 1, the assertions expect exactly
                // one of the two good rows to be sent and a summary of 1 synced and 0 already
                // held, so the run goes on past the failure.
                IBSoftNetworkProvider.Unreachable = 1;
                C<Button>(form, "button_Sync").PerformClick();
                Gui.WaitFor(() => Gui.Dialogs.Any(d => d.Contains("مزامنتها")));
                Assert.Equal(" عدد الحوالات التي تم مزامنتها  1\n عدد الحوالات الموجودة مسبقاً 0", Gui.Dialogs.Last());
                Assert.Single(new[] { one, two }, c => IBSoftNetworkProvider.HoldsOutgoing(long.Parse(c)));
            });
        }

        [Fact]
        public void SyncAfterSaveSendsNoHalfFilledTransfer()
        {
            Gui.Run(() =>
            {
                Form_Send_Money form = Open();
                // A SyncData row with every column "1" and a yyyy-MM-dd date is planted in the
                // form's resultData field, then Send_Sync runs on it directly without any save.
                JObject row = new JObject(ApiServer.Server.RemitColumns.Select(c => new JProperty(c, "1")));
                row["TheDate"] = DateTime.Now.ToString("yyyy-MM-dd");
                Gui.Set(form, "resultData", new JObject { ["result"] = 1, ["SyncData"] = new JArray(row) }.ToString());
                Gui.Call(form, "Send_Sync");
                // A transfer cut short before its last field has PublicNumber 0.
                Assert.False(IBSoftNetworkProvider.HoldsOutgoing(0));
            });
        }

        [Fact]
        public void SearchTextFiltersTheList()
        {
            Gui.Run(() =>
            {
                string one = Held(), two = Held();
                Form_Send_Money form = Open();
                Gui.WaitFor(() => Row(form, two) != null);
                // Setting Text alone filters, with no button click; the sender name matches only
                // one of the two rows.
                C<TextBox>(form, "textBox_Search").Text = "مرسل " + one;
                Assert.NotNull(Row(form, one));
                Assert.Null(Row(form, two));
            });
        }

        [Fact]
        public void PrintShowsTheReceiptOfTheChosenRemittance()
        {
            Gui.Run(() =>
            {
                string code = Held();
                Form_Send_Money form = Open();
                Gui.WaitFor(() => Row(form, code) != null);
                Gui.Call(form, "dGV_CellClick", form, new DataGridViewCellEventArgs(0, Row(form, code).Index));
                Assert.Equal("مرسل " + code, C<TextBox>(form, "SENDER_NAME").Text);
                C<Button>(form, "button_Print").PerformClick();
                // Print opens a Form_Report_View whose local report gets 23 parameters and one
                // data source named DataSet1; Print is disabled afterwards.
                Form_Report_View report = Application.OpenForms.OfType<Form_Report_View>().Single();
                var values = report.reportViewer1.LocalReport.ParameterValues;
                Assert.Equal(23, values.Count);
                Assert.Equal(code, values["PublicNumber"]);
                Assert.Equal("مرسل " + code, values["SenderName"]);
                Assert.Equal("agent1", values["ID_User"]);
                Assert.Equal("DataSet1", report.reportViewer1.LocalReport.DataSources.Single().Name);
                Assert.False(C<Button>(form, "button_Print").Enabled);
            });
        }

        [Fact]
        public void LeavingAMobileFillsTheNameOfItsCustomer()
        {
            Gui.Run(() =>
            {
                string code = Held();
                Form_Send_Money form = Open();
                C<TextBox>(form, "BEN_MOBILE").Text = "771234567";
                // The beneficiary name comes from a lookup on the mobile, so the test waits for it
                // to appear.
                Gui.Call(form, "BEN_MOBILE_Leave", form, EventArgs.Empty);
                Gui.WaitFor(() => C<TextBox>(form, "BEN_NAME").Text == "سعيد ناصر الحميري");
                TextBox mobile = C<TextBox>(form, "SENDER_MOBILE");
                // "7" + code is the SenderPhone Held set, so the lookup finds that remittance's
                // sender; the handler is called with the mobile box as sender.
                mobile.Text = "7" + code;
                Gui.Call(form, "SENDER_NAME_Leave", mobile, EventArgs.Empty);
                Gui.WaitFor(() => C<TextBox>(form, "SENDER_NAME").Text == "مرسل " + code);
            });
        }
    }
}

/*
 * Runs the send screen: it loads the lists, keeps the amount in words and the total in step with
 * the amount, commission and currency, and posts a new remittance to the API's sendRemit method.
 * The constructor takes dataSet1's DataTable_Send table as dt_rpt for the receipt. The
 * amount-change paths swallow conversion errors, so a half-typed amount leaves the total as it was
 * and the words label empty. A successful send locks the form, enables printing and starts
 * Send_Sync and set_dataSend on background threads.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ElreRex
{
    public partial class Form_Send_Money
    {
        DataAccessLayer DCL = new DataAccessLayer();
        DataTable dt_rpt;
        DataTable DataTable_Dgv_Remit_Send = new DataTable();
        DataTable dt_view = new DataTable();
        DataTable dataSend = new DataTable();
        DataTable dt_Check_Remit_Sync_Mohet_SEND = new DataTable();
        DateTime d;
        object input = new object();
        string resultData = "";
        string REQUEST_CODE = "";
        string Get_Name_h = "";
        string PRMTYPE = "";
        string Key_old = "-";
        string B_ID_TYPE_TXT = "";
        string B_ID_NUMBER = "";
        bool tab = false;
        bool CH_Spac = false;
        bool Control_Pressed = false;
        int sys_send = 0;
        int sys_M = 0;

        public Form_Send_Money()
        {
            InitializeComponent();
            dt_rpt = dataSet1.Tables["DataTable_Send"];
        }

        private void Form_Send_Money_Load(object sender, EventArgs e)
        {
            ORIGINATION_CURRENCY.DataSource = Program.Int_Values(Program.ListCurr, "CurrencyCode");
            ORIGINATION_CURRENCY.DisplayMember = "CurrencyArDesc";
            ORIGINATION_CURRENCY.ValueMember = "CurrencyCode";
            // SelectedValue is set after DataSource and ValueMember, because the value is matched
            // against the bound rows' CurrencyCode values.
            ORIGINATION_CURRENCY.SelectedValue = 886;
            // The country list has a single entry, which binding selects, so the Country sent is
            // its code.
            COUNTRY.DataSource = new[] { new { Code = "967", Name = "اليمن" } };
            COUNTRY.DisplayMember = "Name";
            COUNTRY.ValueMember = "Code";
            PURPOSE_ID.Items.AddRange(new object[] { "مساعدة عائلية", "تجارة", "علاج", "دراسة" });
            RegionId.DataSource = Program.Int_Values(Program.RegionsList, "Region_Id");
            RegionId.DisplayMember = "Region_Name";
            RegionId.ValueMember = "Region_Id";
            RegionId.SelectedValue = Program.Region;
            REMIT_DATE_Find.Value = DateTime.Now;
            // Load ends by running button_Update_Click, as if the button had been pressed.
            button_Update_Click(sender, e);
        }

        private void Clear_text()
        {
            // This clears the entry boxes and the computed boxes, but leaves REMIT_CODE,
            // REMIT_DATE, REMIT_SEQ and DeliverStatus as they are.
            foreach (TextBox t in new[] { ORIGINATION_AMOUNT, AgentCommission, FEE_AMOUNT, FEE_CUR_CODE, CenterCommission, CommissionCurrency, Total_AMOUNT, ExchangerAccountAmount, ExchangerAccountCurrencyName, SoucrceName, Status, GlobalCode, SENDER_NAME, SENDER_ADDRESS, SENDER_MOBILE, BEN_NAME, BEN_ADDRESS, BEN_MOBILE, PURPOSE_DESCRIPTION, Note_PURPOSE })
            {
                t.Text = "";
            }
            label_ORIGINATION_AMOUNT.Text = "";
            label_Total_AMOUNT.Text = "";
        }

        /// <summary>
        /// boo sets ReadOnly on the text boxes and boo2 sets Enabled on the combo boxes, so the two
        /// flags have opposite senses. The call (true, false) locks everything and (false, true)
        /// unlocks it.
        /// </summary>
        private void Locked_text(bool boo, bool boo2)
        {
            foreach (TextBox t in new[] { ORIGINATION_AMOUNT, AgentCommission, GlobalCode, SENDER_NAME, SENDER_ADDRESS, SENDER_MOBILE, BEN_NAME, BEN_ADDRESS, BEN_MOBILE, PURPOSE_DESCRIPTION, Note_PURPOSE })
            {
                t.ReadOnly = boo;
            }
            foreach (ComboBox c in new[] { ORIGINATION_CURRENCY, COUNTRY, RegionId, ToAgent, PURPOSE_ID })
            {
                c.Enabled = boo2;
            }
        }

        private void Sum_Total_AMOUNT()
        {
            try
            {
                // An empty commission counts as 0. For example, amount 100 with commission 5 gives
                // a total of "105". Parsing uses the current culture, and a non-numeric amount or
                // commission throws and is swallowed, leaving the previous total.
                double comm = AgentCommission.Text.Trim() == "" ? 0 : Convert.ToDouble(AgentCommission.Text.Trim());
                Total_AMOUNT.Text = (Convert.ToDouble(ORIGINATION_AMOUNT.Text.Trim()) + comm).ToString();
                label_Total_AMOUNT.Text = Program.CONV_CHAR(Total_AMOUNT.Text, ORIGINATION_CURRENCY.Text.Trim(), "");
            }
            catch
            {

            }
        }

        private void TRANSACTION_AMOUNT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // If the conversion fails, the words label is blanked, but the total is still
                // recomputed below.
                label_ORIGINATION_AMOUNT.Text = Program.CONV_CHAR(ORIGINATION_AMOUNT.Text.Trim(), ORIGINATION_CURRENCY.Text.Trim(), "");
            }
            catch
            {
                label_ORIGINATION_AMOUNT.Text = "";
            }
            Sum_Total_AMOUNT();
        }

        private void ORIGINATION_CURRENCY_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A currency change reruns the amount handler so the words use the new currency name.
            TRANSACTION_AMOUNT_TextChanged(sender, e);
        }

        /// <summary>
        /// Sends the form's remittance; on result 1 shows its code, locks the form, syncs it to the
        /// teller system and reloads the list, otherwise shows the server's message.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // Amounts go as trimmed text, unparsed. ToAgent is sent only when panel10 is
                // visible and a name is chosen; otherwise it is sent as an empty string.
                var remit = new
                {
                    invoker = Program.ID_User,
                    AgentCode = Program.AgntCode,
                    REQUEST_CODE = REQUEST_CODE,
                    Amount = ORIGINATION_AMOUNT.Text.Trim(),
                    Currency = ORIGINATION_CURRENCY.SelectedValue,
                    Country = COUNTRY.SelectedValue,
                    RegionId = RegionId.SelectedValue,
                    ToAgent = panel10.Visible && ToAgent.Text.Trim() != string.Empty ? ToAgent.SelectedValue : "",
                    SenderName = SENDER_NAME.Text.Trim(),
                    SenderAddress = SENDER_ADDRESS.Text.Trim(),
                    SenderPhone = SENDER_MOBILE.Text.Trim(),
                    ReceiverName = BEN_NAME.Text.Trim(),
                    ReceiverAddress = BEN_ADDRESS.Text.Trim(),
                    ReceiverPhone = BEN_MOBILE.Text.Trim(),
                    Purpose = PURPOSE_ID.Text.Trim(),
                    Notes = PURPOSE_DESCRIPTION.Text.Trim(),
                    Note_PURPOSE = Note_PURPOSE.Text.Trim(),
                    AgentCommission = AgentCommission.Text.Trim(),
                    GlobalCode = GlobalCode.Text.Trim(),
                    MAC_Address = Program.MAC_Address,
                    PCNAME = Program.PCNAME
                };
                string reply = new Class2().api_Process("sendRemit", remit);
                Rootobject_Remit_Send root = JsonConvert.DeserializeObject<Rootobject_Remit_Send>(reply);
                // result 1 is the only success code. Any other shows stMsg as a notice and leaves
                // the form editable for another try.
                if (root.result != 1)
                {
                    CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", root.stMsg);
                    return;
                }
                CLS_MessagBox.Messag_Data_Resualt_iformatin("info", root.stMsg);
                resultData = reply;
                // The code, date, sequence and statuses all come from the first SyncData row. A
                // success reply with no rows throws here and is reported by the catch, after the
                // success notice has already been shown.
                REMIT_CODE.Text = root.SyncData.Rows[0]["PublicNumber"].ToString();
                REMIT_DATE.Text = root.SyncData.Rows[0]["TheDate"].ToString();
                REMIT_SEQ.Text = root.SyncData.Rows[0]["TheNumber"].ToString();
                DeliverStatus.Text = root.SyncData.Rows[0]["DeliverStatus"].ToString();
                Status.Text = root.SyncData.Rows[0]["Status"].ToString();
                // Disabling Save and locking the fields keeps the sent remittance from being
                // resubmitted from this form, and Print becomes available.
                button_Save.Enabled = false;
                Locked_text(true, false);
                button_Print.Enabled = true;
                // Both threads are background threads, so they are cut off if the application
                // exits. They run off the UI thread, so they must not touch controls directly.
                new Thread(new ThreadStart(Send_Sync)) { IsBackground = true }.Start();
                new Thread(new ThreadStart(set_dataSend)) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                CLS_MessagBox.Messag_Data_Resualt(false, ex.Message);
            }
        }
    }
}

/*
 * Fills the cash wallet screen's currency lists from Program.ListCurr and looks up wallets through
 * the API for deposits and withdrawals. Each search button posts the agent, user, trimmed wallet
 * number, amount and machine details to its own API method and reads the reply's ResponseObject.
 * The reply then either shows the server's error text or fills in the customer's name, plus the
 * fee for withdrawals. Both searches clear their result fields before calling, so a failed or
 * thrown lookup leaves them empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ElreRex
{
    public partial class Form_Blocked_movements_Cash : Form
    {
        bool tab = false;
        string Type_copy = "";

        public Form_Blocked_movements_Cash()
        {
            InitializeComponent();
        }

        private void Form_Blocked_movements_Cash_Load(object sender, EventArgs e)
        {
            try
            {
                // Only com_currencyId is bound to the table. comboBox1 and comboBox4 get plain
                // copies of the names, so only com_currencyId gives a CurrencyCode through
                // SelectedValue.
                com_currencyId.DataSource = Program.ListCurr;
                com_currencyId.DisplayMember = "CurrencyArDesc";
                com_currencyId.ValueMember = "CurrencyCode";
                foreach (DataRow row in Program.ListCurr.Rows)
                {
                    comboBox1.Items.Add(row["CurrencyArDesc"].ToString());
                    comboBox4.Items.Add(row["CurrencyArDesc"].ToString());
                }
            }
            catch { }
            // The chained assignment gives all four date pickers the same current moment.
            E_DATE_Find.Value = S_DATE_Find.Value = FromDate.Value = toDate.Value = DateTime.Now;
            // The screen opens with only New enabled.
            button_New.Enabled = true; button_Save.Enabled = false; button_RoolBack.Enabled = false;
        }

        /// <summary>
        /// The box's amount in words with the currency name.
        /// </summary>
        string Woard_Amount(TextBox text_Amount, string curr)
        {
            return Program.CONV_CHAR(text_Amount.Text.Trim(), curr, "");
        }

        private void E_searchButton_Click(object sender, EventArgs e)
        {
            var postdata = new { AGNT_CODE = Program.AgntCode.ToString(), ID_User = Program.ID_User, Wallet_No = E_Text_IDWallet.Text.Trim(), Amount = E_Text_Amount.Text.Trim(), MAC_ADDRESS = Program.MAC_Address, PCNAME = Program.PCNAME };
            try
            {
                E_Label_Details.Text = "";
                string message = new Class2().api_Process("DeskBr_DepositeRequest", postdata);
                shamelClasses.DepositeRequest _reponse = JsonConvert.DeserializeObject<shamelClasses.DepositeRequest>(message);
                // ErrorNo 0 is the only success value. Any other value shows ErrorNa as a failure
                // and leaves the name label empty.
                if (_reponse.ResponseObject.Result.ErrorNo != 0)
                {
                    CLS_MessagBox.Messag_Data_Resualt(false, _reponse.ResponseObject.Result.ErrorNa);
                    return;
                }
                E_Label_Details.Text = _reponse.ResponseObject.EXDATA.customer.cust_name;
            }
            catch { }
        }

        private void S_searchButton_Click(object sender, EventArgs e)
        {
            var postdata = new { AGNT_CODE = Program.AgntCode.ToString(), ID_User = Program.ID_User, Wallet_No = S_Text_IDWallet.Text.Trim(), Amount = S_Text_Amount.Text.Trim(), MAC_ADDRESS = Program.MAC_Address, PCNAME = Program.PCNAME };
            try
            {
                S_Label_Details.Text = ""; S_Text_FeeAmount.Text = "";
                string message = new Class2().api_Process("DeskBr_WithDrawRequest", postdata);
                shamelClasses.WithDrawRequest _reponse = JsonConvert.DeserializeObject<shamelClasses.WithDrawRequest>(message);
                if (_reponse.ResponseObject.Result.ErrorNo != 0)
                {
                    CLS_MessagBox.Messag_Data_Resualt(false, _reponse.ResponseObject.Result.ErrorNa);
                    return;
                }
                S_Label_Details.Text = _reponse.ResponseObject.EXDATA.customer.cust_name;
                // The fee is shown with ToString, so it follows the current culture's number
                // format.
                S_Text_FeeAmount.Text = _reponse.ResponseObject.EXDATA.Fee.Fee_Amt.ToString();
            }
            catch { }
        }
    }
}

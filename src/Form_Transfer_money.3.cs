/*
 * Looks up a remittance by code when the search button is clicked and fills the transfer form from
 * the reply. The handler first clears earlier results and checks that a service and a remittance
 * code are given. It then sends a "getAgentRemit" request through Class2.api_Process and reads the
 * JSON reply as a DataTable, using only its first row. ResCode 0 ends the search with a message,
 * and ResCode 2 asks the user to accept a notice first. Other codes go on to fill the controls and
 * the form-level fields (Eshaaar, curr, DeliverVia, RemitType, ExtraComm, USERID). A pending
 * remittance with status 1 also unlocks the image buttons.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
namespace ElreRex
{
    public partial class Form_Transfer_money : Form
    {

        private async void Button_Serch_Click(Object sender, EventArgs e)
        {
            // Clears what an earlier search left on the form; any error from clearing is ignored
            // so the search still runs.
            try { Clear_text(); } catch { }
            try
            {
                // The return inside this try leaves the whole handler, so no request is sent
                // without a service.
                if (Srvc.Text.Trim() == string.Empty)
                {
                    CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإختيار خدمة الصرف");
                    Srvc.Focus(); return;
                }


            }
            catch { }

            try
            {
                if (REMIT_CODE.Text.Trim() == string.Empty)
                {
                    CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال رقم الحوالة");
                    REMIT_CODE.Focus(); return;
                }

            }
            catch { }

            string _CheckBoxChecked = "";
            // The search-type box is sent as the string flag UseServ: "1" when checked, "0"
            // otherwise.
            if (Chek_Serch_Type.Checked == true) { _CheckBoxChecked = "1"; } else { _CheckBoxChecked = "0"; }
            // The notice checkbox is hidden before each request and is shown again only by the
            // ResCode 2 path or the reset block below.
            checkBox1.Checked = true;
            checkBox1.Visible = false;
            // A new request code is made for each search and sent in the payload.
            string _RequestCode = Program.REQUEST_CODE_();
            try
            {
                // AccountId comes from the selected service's value; a non-numeric value throws,
                // and the outer catch shows the error and ends the search.
                var data = new
                {
                    UserID = Program.ID_User,
                    CodeParam = REMIT_CODE.Text.Trim(),
                    AccountId = Convert.ToInt32(Srvc.SelectedValue),
                    ReturnTypePayment = "1",
                    RequestCode = _RequestCode,
                    LangID = 1,
                    UseServ = _CheckBoxChecked,
                    IdCenterRecipient = 1,
                    MAC_Add = Program.MAC_Address,
                    IP_Address = Program.PCNAME
                };
                Class2 apiClient = new Class2();

                // The reply string is read below as a JSON array of rows; "[]" means no match.
                string DATA = apiClient.api_Process("getAgentRemit", data);
                try
                {
                    // An empty array ends the search with no message. A reply that does not parse,
                    // or a table with no rows, throws at the Rows[0] access; the catch at the end
                    // of this block swallows it silently.
                    if (DATA != "[]")
                    {

                        var obj = JsonConvert.DeserializeObject<DataTable>(DATA);

                        // ResCode "0" shows the server's ResMsg as information and stops before
                        // any field is filled.
                        if (Convert.ToString(obj.Rows[0]["ResCode"].ToString()).ToString() == "0")
                        {

                            CLS_MessagBox.Messag_Data_Resualt_iformatin("info", obj.Rows[0]["ResMsg"].ToString());
                            return;
                        }
                        else if (Convert.ToString(obj.Rows[0]["ResCode"].ToString()).ToString() == "2")
                        {
                            // ResCode "2" carries a notice. Declining it clears Eshaaar and stops.
                            // Accepting it keeps the text in Eshaaar, shows it as checkBox1's
                            // caption and goes on to fill the form.
                            if (!CLS_MessagBox.Messag_Data_return_Check("stop", "إشعار", obj.Rows[0]["ResMsg"].ToString()))
                            {
                                Eshaaar = "";
                                return;
                            }
                            else
                            {
                                Eshaaar = obj.Rows[0]["ResMsg"].ToString().ToString();
                                checkBox1.Visible = true;
                                checkBox1.Checked = true;
                                button_Save.Enabled = false;
                                checkBox1.Text = Eshaaar.ToString();
                                button_Save.Enabled = true;
                                Eshaaar = obj.Rows[0]["ResMsg"].ToString().ToString();
                            }
                        }

                        try
                        {
                            // This block runs on every successful lookup; checkBox1 stays shown
                            // only for an accepted notice.
                            button_Save.Enabled = true;
                            button_Print.Enabled = false;
                            checkBox1.Visible = Eshaaar != "";
                            RECEIPT_AMOUNT.Text = "";
                            EXCHANGE_RATE.Text = "";
                            BEN_EXP_DATE.Text = "";
                            RECID_ISSUE_DATE.Text = "";
                            BEN_MOBILE2.ReadOnly = false;
                            BEN_NATIONALITY.Enabled = true;
                            BEN_ISSUE_PLACE.ReadOnly = false;
                            BEN_EXP_DATE.Enabled = true;
                            RECID_ISSUE_DATE.Enabled = true;
                            BEN_ID_TYPE.Enabled = true;
                            BEN_ID_NUMBER.ReadOnly = false;
                            BEN_ADDRESS.ReadOnly = false;
                            PURPOSE_DESCRIPTION.ReadOnly = false;
                            button_Print.Enabled = false;
                            birthDate.Enabled = true;

                        }
                        catch { }

                        // The second beneficiary mobile box gets a prompt text, not data from the
                        // reply.
                        try { BEN_MOBILE2.Text = "أدخل موبايل المستلم"; } catch (Exception) { }
                        // The code the user typed is replaced with the server's RemitCode.
                        try { REMIT_CODE.Text = obj.Rows[0]["RemitCode"].ToString(); } catch { }
                        try { REMIT_DATE.Text = obj.Rows[0]["RemitDate"].ToString().ToString(); } catch { }
                        try { REMIT_SEQ.Text = obj.Rows[0]["TheNumber"].ToString(); } catch { }
                        // Parsing and reformatting normalizes the number, so "100.00" is shown as
                        // "100"; text that does not parse leaves the box unchanged.
                        try { ORIGINATION_AMOUNT.Text = double.Parse(obj.Rows[0]["TransactionAmount"].ToString()).ToString(); } catch { }
                        try
                        {
                            ORIGINATION_CURRENCY.Text = obj.Rows[0]["RemittanceCurrencyName"].ToString();
                            // If OriginationCurrency does not parse, curr keeps its earlier value.
                            try { curr = Convert.ToInt32(obj.Rows[0]["OriginationCurrency"].ToString()); } catch { }
                        }
                        catch { }
                        try { SENDER_NAME.Text = obj.Rows[0]["SenderName"].ToString(); } catch { }
                        try { SENDER_ADDRESS = ""; } catch { }
                        try { SENDER_MOBILE.Text = obj.Rows[0]["SenderMobile"].ToString(); } catch { }
                        try { BEN_NAME.Text = obj.Rows[0]["BenName"].ToString(); } catch { }
                        try { BEN_ADDRESS.Text = obj.Rows[0]["BEN_ADDRESS"].ToString(); } catch { }
                        try { RECEIPT_CURR_ID.Text = obj.Rows[0]["PaidCurrName"].ToString(); } catch { }
                        // The exchange-rate currency label copies the origination currency name
                        // just set above, not a column of the reply.
                        try { RECEIPT_EXCH_RATE_CURR.Text = ORIGINATION_CURRENCY.Text.Trim(); } catch { }
                        try { EXCHANGE_RATE.Text = obj.Rows[0]["ExchangeRate"].ToString(); } catch { }
                        // The receipt amount gets the raw TransactionAmount text, not the
                        // normalized form used for ORIGINATION_AMOUNT.
                        try { RECEIPT_AMOUNT.Text = obj.Rows[0]["TransactionAmount"].ToString(); } catch { }
                        try { BEN_MOBILE.Text = obj.Rows[0]["BenMobile"].ToString(); } catch { }
                        try { DeliverStatus.Text = obj.Rows[0]["DeliverStatus"].ToString().Trim(); } catch { }
                        try { Status.Text = obj.Rows[0]["Status"].ToString(); } catch { }
                        try { RegionId.Text = obj.Rows[0]["RegionId"].ToString(); } catch { }
                        try { PURPOSE_ID.Text = obj.Rows[0]["PurposeDescription"].ToString(); } catch { }
                        // An empty AgentCommission is changed to "0" in the row itself, so the
                        // parse at the AgentCommission box below gets a number.
                        if (obj.Rows[0]["AgentCommission"].ToString() == "") { obj.Rows[0]["AgentCommission"] = "0"; }
                        try { FEE_AMOUNT.Text = double.Parse(obj.Rows[0]["PaidComm"].ToString()).ToString(); } catch { }
                        try
                        {
                            // The prompt appears only when the fee parses as integer zero and the
                            // service value is not "1". A fee with a fraction, such as "2.5",
                            // fails Convert.ToInt32, and the catch skips the prompt.
                            if (Convert.ToInt32(FEE_AMOUNT.Text.Trim()) == 0 && Srvc.SelectedValue.ToString() != "1")
                            {
                                if (!CLS_MessagBox.Messag_Data_return_Check("stop", "إشعار", "الحوالة خارجية بعمولة صفرية هل تريد المتابعة"))
                                {
                                    // Declining leaves the handler with the fields filled so far
                                    // still on the form.
                                    return;
                                }

                            }
                        }
                        catch { }
                        try { DeliverVia = obj.Rows[0]["DeliverVia"].ToString(); } catch { }
                        try { RemitType = obj.Rows[0]["RemitType"].ToString(); } catch { }
                        try { ExtraComm = obj.Rows[0]["ExtraComm"].ToString(); } catch { }
                        try { SoucrceName.Text = obj.Rows[0]["SoucrceName"].ToString(); } catch { }
                        // The same SoucrceName value fills both source controls.
                        try { SOURCE_AGENT.Text = obj.Rows[0]["SoucrceName"].ToString(); } catch { }
                        try
                        {
                            // An empty ExchangerAccountAmount is shown as "0" instead of failing
                            // double.Parse.
                            if (obj.Rows[0]["ExchangerAccountAmount"].ToString() == "")
                            {
                                ExchangerAccountAmount.Text = "0";
                            }
                            else
                            {
                                ExchangerAccountAmount.Text = double.Parse(obj.Rows[0]["ExchangerAccountAmount"].ToString()).ToString();
                            }
                        }
                        catch { }
                        try { ExchangerAccountCurrencyName.Text = obj.Rows[0]["ExchangerAccountCurrencyName"].ToString(); } catch { }
                        try { USERID = obj.Rows[0]["USERID"].ToString(); } catch { }
                        try { CommissionCurrency.Text = obj.Rows[0]["CommissionCurrency"].ToString(); } catch { }
                        try { CenterCommission.Text = double.Parse(obj.Rows[0]["CenterCommission"].ToString()).ToString(); } catch { }
                        try { Note_Agent.Text = obj.Rows[0]["DeliveredNote"].ToString(); } catch { }
                        try
                        {
                            if (obj.Rows[0]["AgentCommission"].ToString() == "")
                            {
                                AgentCommission.Text = "0";
                            }
                            else
                            {
                                AgentCommission.Text = double.Parse(obj.Rows[0]["AgentCommission"].ToString()).ToString();
                            }
                        }
                        catch { }

                        // The label gets text built by Program.CONV_CHAR from the normalized
                        // amount, the currency name and an empty third argument.
                        try { label_ORIGINATION_AMOUNT.Text = Program.CONV_CHAR(double.Parse(obj.Rows[0]["TransactionAmount"].ToString().Trim()).ToString(), obj.Rows[0]["RemittanceCurrencyName"].ToString().Trim(), ""); } catch { }

                        // This reads "status" in lower case while the fill above reads "Status".
                        // DataTable column lookup falls back to a case-insensitive match, so both
                        // find the same column. The check sits outside any inner try, so a missing
                        // column throws into the silent catch below.
                        if (Convert.ToString(obj.Rows[0]["DeliverStatus"].ToString()).ToString().Trim() == "PENDING" &&
                            Convert.ToString(obj.Rows[0]["status"].ToString()).ToString().Trim() == "1")
                        {
                            Chek_Serch_Type.Checked = false;
                            BEN_MOBILE2.ReadOnly = false;
                            BEN_NATIONALITY.Enabled = true;
                            BEN_ISSUE_PLACE.ReadOnly = false;
                            BEN_EXP_DATE.Enabled = true;

                            RECID_ISSUE_DATE.Enabled = true;
                            BEN_ID_TYPE.Enabled = true;
                            // The ID type is reset to its first entry so the user picks it again
                            // for this remittance.
                            BEN_ID_TYPE.SelectedIndex = 0;
                            BEN_ID_NUMBER.ReadOnly = false;
                            PURPOSE_DESCRIPTION.ReadOnly = false;
                            // Image open and scan buttons are enabled only for a pending
                            // remittance with status 1.
                            button_OPEN_img1.Enabled = true;
                            button_OPEN_img2.Enabled = true;
                            button_Scan_img1.Enabled = true;
                            button_Scan_img2.Enabled = true;
                        }


                    } 
                }
                catch
                {


                }
            }
            catch (Exception ex)
            {
                // Shows errors raised while building or sending the request, such as a service
                // value that is not numeric. Errors after the reply arrives are caught by the
                // inner catch without a message.
                CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", ex.Message);
            }


        }

    }
}

/*
 * Handles the input events of a money-transfer entry form: focus colouring, a keyboard path from
 * field to field, character filtering for names, name lookups by phone number, loading a grid row
 * into the fields, syncing selected grid rows to a network provider, and searching the grid. Leave
 * handlers move focus only while the shared tab flag is set, then clear it, and KeyDown handlers
 * record Ctrl presses in Control_Pressed and Key_old, which the name KeyPress handlers read. A
 * phone lookup stores the search value and type in Get_Name_h and PRMTYPE. A background thread
 * then builds the request on the UI thread, posts it through Class2.api_Process and writes the
 * name back with Invoke. The sync runs on its own thread, reads each selected row through Invoke,
 * sends it, colours the row by the reply and counts results in sys_send and sys_M, which
 * button_Sync_Click resets before each run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using IBS;
using IBS.Services;
using IBSLinkService;
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;

namespace ElreRex
{
    public partial class Form_Send_Money : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each Enter handler marks the focused field by painting it YellowGreen, and the matching
        /// Leave handler paints it back to White, so only one field shows the highlight at a time.
        /// </summary>
        private void COUNTRY_Enter(System.Object sender, System.EventArgs e)
        {
            COUNTRY.BackColor = System.Drawing.Color.YellowGreen;
        }

        /// <summary>
        /// Restores the colour and runs get_Amol each time COUNTRY loses focus, whether or not its
        /// value changed.
        /// </summary>
        private void COUNTRY_Leave(System.Object sender, System.EventArgs e)
        {
            COUNTRY.BackColor = System.Drawing.Color.White;

            get_Amol();

            // The tab flag is a one-shot request: the Leave handler that sees it set moves focus
            // to the next field and clears it, so the jump happens once and later Leave events
            // keep the default focus order.
            if (tab)
            {
                RegionId.Focus();
                tab = false;
            }
        }

        private void RegionId_Enter(System.Object sender, System.EventArgs e)
        {
            RegionId.BackColor = System.Drawing.Color.YellowGreen;
        }

        /// <summary>
        /// Runs get_Amol like COUNTRY_Leave. panel10 is made visible by
        /// RegionId_SelectedIndexChanged only when the chosen region has agent rows, so the tab
        /// jump goes to the agent list in that case and straight to the amount otherwise.
        /// </summary>
        private void RegionId_Leave(System.Object sender, System.EventArgs e)
        {
            RegionId.BackColor = System.Drawing.Color.White;
            get_Amol();
            if (tab)
            {
                if (panel10.Visible == true)
                {
                    ToAgent.Focus();
                }
                else
                {
                    ORIGINATION_AMOUNT.Focus();
                }
                tab = false;
            }
        }

        private void ORIGINATION_AMOUNT_Enter(System.Object sender, System.EventArgs e)
        {
            // Any exception from the colour change is dropped by the empty catch, and focus
            // proceeds.
            try
            {
                ORIGINATION_AMOUNT.BackColor = System.Drawing.Color.YellowGreen;
            }
            catch
            {

            }
        }

        private void ORIGINATION_CURRENCY_Enter(System.Object sender, System.EventArgs e)
        {
            ORIGINATION_CURRENCY.BackColor = System.Drawing.Color.YellowGreen;
        }

        private void PURPOSE_ID_Enter(System.Object sender, System.EventArgs e)
        {
            PURPOSE_ID.BackColor = System.Drawing.Color.YellowGreen;
        }

        /// <summary>
        /// PURPOSE_ID, PURPOSE_DESCRIPTION and then button_Save are the last steps of the tab path
        /// that starts at GlobalCode.
        /// </summary>
        private void PURPOSE_ID_Leave(System.Object sender, System.EventArgs e)
        {
            PURPOSE_ID.BackColor = System.Drawing.Color.White;
            if (tab)
            {
                PURPOSE_DESCRIPTION.Focus();
                tab = false;
            }
        }

        private void Note_PURPOSE_Enter(System.Object sender, System.EventArgs e)
        {
            Note_PURPOSE.BackColor = System.Drawing.Color.YellowGreen;
        }

        private void Note_PURPOSE_Leave(System.Object sender, System.EventArgs e)
        {
            Note_PURPOSE.BackColor = System.Drawing.Color.White;
        }

        private void PURPOSE_DESCRIPTION_Enter(System.Object sender, System.EventArgs e)
        {
            PURPOSE_DESCRIPTION.BackColor = System.Drawing.Color.YellowGreen;
        }

        private void PURPOSE_DESCRIPTION_Leave(System.Object sender, System.EventArgs e)
        {
            PURPOSE_DESCRIPTION.BackColor = System.Drawing.Color.White;
            if (tab)
            {
                // Focusing the save button raises button_Save_Enter, which can recompute the fee
                // before saving.
                button_Save.Focus();
                tab = false;
            }
        }

        private void BEN_NAME_Enter(System.Object sender, System.EventArgs e)
        {
            BEN_NAME.BackColor = System.Drawing.Color.YellowGreen;
        }
        /// <summary>
        /// With the tab flag set, focus goes from the beneficiary name to the beneficiary address.
        /// </summary>
        private void BEN_NAME_Leave(System.Object sender, System.EventArgs e)
        {
            BEN_NAME.BackColor = System.Drawing.Color.White;

            if (tab)
            {
                BEN_ADDRESS.Focus();
                tab = false;
            }
        }
        private void BEN_MOBILE_Enter(System.Object sender, System.EventArgs e)
        {
            BEN_MOBILE.BackColor = System.Drawing.Color.YellowGreen;
        }

        /// <summary>
        /// Fills a party name from the agentRequest service. Get_Name_h holds the search value and
        /// PRMTYPE selects which name field is filled; both must be set before the call.
        /// </summary>
        private void Get_Name_BenORSender_()
        {
            try
            {
                Random rd = new Random();
                // Invoke runs the delegate on the UI thread and waits for it, so check_All_User is
                // read and input is assigned before the request below is sent.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    int rand_num = rd.Next(10000, 100000000);
                    // Each lookup stores a new REQUEST_CODE from Program.REQUEST_CODE_() in the
                    // form's field.
                    REQUEST_CODE = Program.REQUEST_CODE_();
                    string All_Sender_Or_Agent = "0";
                    if (check_All_User.Checked == true)
                    {
                        All_Sender_Or_Agent = "1";
                    }
                    else
                    {
                        All_Sender_Or_Agent = "0";
                    }

                    // input is a form field reused by every lookup. Here only Get_Name_h, PRMTYPE,
                    // REQUEST_CODE and ALL_SEND_OR_AGENT change between calls, and the last is "1"
                    // only while check_All_User is ticked.
                    input = new
                    {
                        UserCode = Program.ID_User,
                        ID_User = Program.ID_User,
                        ALL_AGENT = "0",
                        AgentCode = Program.AgntCode,
                        Sender_Or_Agent = "0",
                        Type = "1",
                        Transaction = "16",
                        REQUEST_CODE = REQUEST_CODE,
                        RequestType = 0,
                        ALL_SEND_OR_AGENT = All_Sender_Or_Agent,
                        Get_Name_h = Get_Name_h,
                        PRMTYPE = PRMTYPE,
                        MAC_Address = Program.MAC_Address,
                        PCNAME = Program.PCNAME
                    };
                }));
                Class2 M = new Class2();
                string POST = M.api_Process("agentRequest", input);
                // The reply is JSON text. Exactly "[]" means no match and skips deserializing, and
                // an empty table is also ignored by the row-count check.
                if (POST != "[]")
                {
                    DataTable resultS = JsonConvert.DeserializeObject<DataTable>(POST);
                    if (resultS.Rows.Count > 0)
                    {
                        try
                        {
                            // PRMTYPE "3" fills the beneficiary name from ReceiverName and "5"
                            // fills the sender name from SenderName, using the first row only. Any
                            // other value leaves both fields as they are.
                            if (PRMTYPE == "3")
                            {

                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    try
                                    {
                                        BEN_NAME.Text = resultS.Rows[0]["ReceiverName"].ToString();
                                    }
                                    catch
                                    {

                                    }
                                }));
                            }
                            else if (PRMTYPE == "5")
                            {
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                    try
                                    {
                                        SENDER_NAME.Text = resultS.Rows[0]["SenderName"].ToString();
                                    }
                                    catch
                                    {

                                    }
                                }));
                            }
                        }
                        catch
                        {

                        }

                    }

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts Get_Name_BenORSender1 on a new background thread. IsBackground lets the process
        /// exit without waiting for a lookup still in flight, and a failure to start is swallowed.
        /// </summary>
        private void Thread_Get_Data_Ben_Sender()
        {

            try
            {
                System.Threading.Thread thread = new System.Threading.Thread(Get_Name_BenORSender1);
                thread.IsBackground = true;
                thread.Start();
            }
            catch
            {

            }

        }

        /// <summary>
        /// Looks up a name by phone number through DeskBr_GetSendNameORBenAndData. It reads
        /// Get_Name_h and PRMTYPE, which the Leave handlers set before starting the thread, and
        /// writes the result back with Invoke because it runs off the UI thread.
        /// </summary>
        public void Get_Name_BenORSender1()
        {
            try
            {
                Random rd = new Random();
                this.Invoke(new MethodInvoker(delegate ()
                {
                    int rand_num = rd.Next(10000, 100000000);
                    string REQUEST_CODE = Program.AgntCode + Convert.ToString(rand_num); ;


                    // This request sends Program.AgntCode as ID_User and passes the search value
                    // and its type as Get_Name_h1 and PRMTYPE1.
                    input = new
                    {
                        UserCode = Program.ID_User,
                        ID_User = Program.AgntCode,
                        Get_Name_h1 = Get_Name_h,
                        PRMTYPE1 = PRMTYPE,
                        Mac_add = Program.MAC_Address,
                        Pc_Name = Program.PCNAME
                    };


                }));
                Class2 M = new Class2();
                string POST = M.api_Process("DeskBr_GetSendNameORBenAndData", input);
                if (POST != "[]")
                {
                    DataTable resultS = JsonConvert.DeserializeObject<DataTable>(POST);
                    // An empty table makes Rows[0] throw inside the Invoke delegate. The
                    // delegate's own catch swallows it, so the name field keeps whatever it held.
                    try
                    {
                        // "BEN_MOBILE" maps to BEN_FIRST_NAME in the beneficiary name and
                        // "SENDER_MOBILE" maps to SENDER_FIRST_NAME in the sender name. A found
                        // name replaces any text already typed there.
                        if (PRMTYPE == "BEN_MOBILE")
                        {

                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                try
                                {
                                    BEN_NAME.Text = resultS.Rows[0]["BEN_FIRST_NAME"].ToString();
                                }
                                catch
                                {

                                }
                            }));
                        }
                        else if (PRMTYPE == "SENDER_MOBILE")
                        {
                            this.Invoke(new MethodInvoker(delegate ()
                            {
                                try
                                {
                                    SENDER_NAME.Text = resultS.Rows[0]["SENDER_FIRST_NAME"].ToString();
                                }
                                catch
                                {

                                }
                            }));
                        }


                    }
                    catch
                    {

                    }

                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts the same Get_Name_BenORSender1 lookup as Thread_Get_Data_Ben_Sender, with the
        /// same background-thread settings.
        /// </summary>
        private void Thread_Get_Data_Ben_Sender1()
        {

            try
            {
                System.Threading.Thread thread = new System.Threading.Thread(Get_Name_BenORSender1);
                thread.IsBackground = true;
                thread.Start();
            }
            catch
            {

            }

        }


        /// <summary>
        /// A blank phone skips the lookup. The lookup runs asynchronously, so the tab jump to
        /// BEN_NAME happens at once and the found name arrives later, overwriting that field.
        /// </summary>
        private void BEN_MOBILE_Leave(System.Object sender, System.EventArgs e)
        {
            BEN_MOBILE.BackColor = System.Drawing.Color.White;
            if (BEN_MOBILE.Text.Trim() != string.Empty)
            {
                // Get_Name_h and PRMTYPE are set before the thread starts because the worker reads
                // them when it builds its request.
                Get_Name_h = BEN_MOBILE.Text.Trim();
                PRMTYPE = "BEN_MOBILE";
                Thread_Get_Data_Ben_Sender1();
            }

            if (tab)
            {
                BEN_NAME.Focus();
                tab = false;
            }

        }
        private void BEN_ADDRESS_Enter(System.Object sender, System.EventArgs e)
        {
            BEN_ADDRESS.BackColor = System.Drawing.Color.YellowGreen;
        }
        /// <summary>
        /// With the tab flag set, focus moves from the beneficiary block to the sender block,
        /// starting at the sender mobile.
        /// </summary>
        private void BEN_ADDRESS_Leave(System.Object sender, System.EventArgs e)
        {
            BEN_ADDRESS.BackColor = System.Drawing.Color.White;
            if (tab)
            {
                SENDER_MOBILE.Focus();
                tab = false;
            }
        }

        /// <summary>
        /// One Enter handler is shared by four controls and picks the one to highlight by comparing
        /// sender to each. A sender that matches none has no effect.
        /// </summary>
        private void SENDER_NAME_Enter_1(System.Object sender, System.EventArgs e)
        {
            if (sender.Equals(SENDER_NAME))
            {
                SENDER_NAME.BackColor = System.Drawing.Color.YellowGreen;
            }

            else if (sender.Equals(SENDER_MOBILE))
            {
                SENDER_MOBILE.BackColor = System.Drawing.Color.YellowGreen;
            }

            else if (sender.Equals(SENDER_ADDRESS))
            {
                SENDER_ADDRESS.BackColor = System.Drawing.Color.YellowGreen;
            }
            else if (sender.Equals(GlobalCode))
            {
                GlobalCode.BackColor = System.Drawing.Color.YellowGreen;
            }

        }

        /// <summary>
        /// Shared Leave handler for the same four controls. Its tab path runs GlobalCode to
        /// BEN_MOBILE, and SENDER_MOBILE to SENDER_NAME to SENDER_ADDRESS to PURPOSE_ID.
        /// </summary>
        private void SENDER_NAME_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (sender.Equals(SENDER_NAME))
                {
                    SENDER_NAME.BackColor = System.Drawing.Color.White;
                    if (tab)
                    {
                        SENDER_ADDRESS.Focus();
                        tab = false;
                    }
                }
                else if (sender.Equals(SENDER_MOBILE))
                {
                    SENDER_MOBILE.BackColor = System.Drawing.Color.White;
                    // Same lookup as BEN_MOBILE_Leave, but with PRMTYPE "SENDER_MOBILE", so the
                    // reply fills SENDER_NAME.
                    if (SENDER_MOBILE.Text.Trim() != string.Empty)
                    {
                        Get_Name_h = SENDER_MOBILE.Text.Trim();
                        PRMTYPE = "SENDER_MOBILE";
                        Thread_Get_Data_Ben_Sender1();
                    }

                    if (tab)
                    {
                        SENDER_NAME.Focus();
                        tab = false;
                    }
                }
                else if (sender.Equals(SENDER_ADDRESS))
                {
                    SENDER_ADDRESS.BackColor = System.Drawing.Color.White;
                    if (tab)
                    {
                        PURPOSE_ID.Focus();
                        tab = false;
                    }
                }
                else if (sender.Equals(GlobalCode))
                {
                    GlobalCode.BackColor = System.Drawing.Color.White;
                    if (tab)
                    {
                        BEN_MOBILE.Focus();
                        tab = false;
                    }
                }
            }
            catch
            {

            }

        }


        private void REMIT_CODE_Leave(System.Object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Return opens the currency dropdown and moves focus to it.
        /// </summary>
        private void ORIGINATION_AMOUNT_KeyDown(System.Object sender, KeyEventArgs e)
        {
            // Key_old is taken from Control_Pressed before that flag is updated, so it records
            // whether the previous key was Ctrl. Example: Ctrl down sets Control_Pressed true; the
            // next key (say V) sets Key_old to "A" and Control_Pressed to false; a third key sets
            // Key_old back to "-".
            if (Control_Pressed == true)
            {
                Key_old = "A";
            }
            else
            {

                Key_old = "-";
            }
            if (e.KeyCode == Keys.ControlKey)
            {
                Control_Pressed = true;

            }
            else
            {
                Control_Pressed = false;

            }

            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                ORIGINATION_CURRENCY.DroppedDown = true;
                ORIGINATION_CURRENCY.Focus();
                return;

            }

        }

        /// <summary>
        /// Return moves from the currency to AgentCommission.
        /// </summary>
        private void ORIGINATION_CURRENCY_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Return))
            {
                AgentCommission.Focus();
            }

        }



        /// <summary>
        /// Return moves to BEN_ADDRESS, then Ctrl is tracked as in ORIGINATION_AMOUNT_KeyDown.
        /// Control_Pressed and Key_old are shared by all fields, so a Ctrl press in one field
        /// affects the next key in whichever field has focus.
        /// </summary>
        private void BEN_NAME_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = false;
                BEN_ADDRESS.Focus();
            }

            if (Control_Pressed == true)
            {

                Key_old = "A";
            }
            else
            {
                Key_old = "-";
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                Control_Pressed = true;

            }
            else
            {
                Control_Pressed = false;

            }
        }
        /// <summary>
        /// Return moves to BEN_NAME.
        /// </summary>
        private void BEN_MOBILE_KeyDown(System.Object sender, KeyEventArgs e)
        {

            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                BEN_NAME.Focus();
            }
            if (Control_Pressed == true)
            {
                Key_old = "A";
            }
            else
            {

                Key_old = "-";
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                Control_Pressed = true;

            }
            else
            {
                Control_Pressed = false;

            }
            // KeyData holds the key with its modifiers, so only exactly Shift+Tab matches, and it
            // moves focus back to AgentCommission.
            if (e.KeyData == (Keys.Shift | Keys.Tab))
            {
                AgentCommission.Focus();
            }
        }
        /// <summary>
        /// Return moves to SENDER_MOBILE, with the same Ctrl tracking.
        /// </summary>
        private void BEN_ADDRESS_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SENDER_MOBILE.Focus();
            }
            if (Control_Pressed == true)
            {

                Key_old = "A";
            }
            else
            {
                Key_old = "-";
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                Control_Pressed = true;

            }
            else
            {
                Control_Pressed = false;

            }
        }
        /// <summary>
        /// Return moves to SENDER_ADDRESS, with the same Ctrl tracking.
        /// </summary>
        private void SENDER_NAME_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                SENDER_ADDRESS.Focus();
            }
            if (Control_Pressed == true)
            {

                Key_old = "A";
            }
            else
            {
                Key_old = "-";
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                Control_Pressed = true;

            }
            else
            {
                Control_Pressed = false;

            }
        }

        /// <summary>
        /// Return moves to SENDER_NAME, with the same Ctrl tracking.
        /// </summary>
        private void SENDER_MOBILE_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {

                SENDER_NAME.Focus();
            }
            if (Control_Pressed == true)
            {

                Key_old = "A";
            }
            else
            {
                Key_old = "-";
            }
            if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
            {
                Control_Pressed = true;

            }
            else
            {
                Control_Pressed = false;

            }
        }


        /// <summary>
        /// Return opens the purpose dropdown. This handler does not track Ctrl, so Control_Pressed
        /// and Key_old keep the values left by the last field that did.
        /// </summary>
        private void SENDER_ADDRESS_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                PURPOSE_ID.DroppedDown = true;
                PURPOSE_ID.Focus();
            }
        }

        /// <summary>
        /// Return moves from the purpose list to its description.
        /// </summary>
        private void PURPOSE_ID_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                PURPOSE_DESCRIPTION.Focus();
            }

        }

        /// <summary>
        /// Activated fires whenever the form becomes the active window, so focus returns to the
        /// amount field each time, not only on first show.
        /// </summary>
        private void Form_Send_Money_Activated(System.Object sender, System.EventArgs e)
        {
            ORIGINATION_AMOUNT.Focus();
        }

        /// <summary>
        /// Rules for typed name characters: a space right after a space is dropped, backspace
        /// always passes, and a key that follows Ctrl passes unchecked. Any other character goes to
        /// validateValues, whose result becomes e.Handled, and true rejects the character.
        /// </summary>
        private void BEN_NAME_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            // CH_Spac marks that the last accepted character was a space. Typing "A", space,
            // space, "B" accepts the first space, drops the second and yields "A B".
            if (e.KeyChar.ToString() == " " && CH_Spac == true)
            {
                e.Handled = true;
                return;
            }
            else if (e.KeyChar.ToString() == " " && CH_Spac == false)
            {
                CH_Spac = true;
                e.Handled = false;
                return;
            }
            // Any non-space character, backspace included, clears CH_Spac, so a space is accepted
            // again after it.
            CH_Spac = false;
            e.Handled = false;
            try
            {
                // Char 8 is backspace. For Ctrl+V the V keydown leaves Control_Pressed false but
                // Key_old "A", and the Key_old check is what lets that character through without
                // validation.
                if (Convert.ToInt32(e.KeyChar) == 8)
                    e.Handled = false;
                else if (Control_Pressed == false && Key_old != "A")
                {
                    E_Functhion E = new E_Functhion();
                    e.Handled = E.validateValues(e.KeyChar.ToString());
                }


            }
            catch
            {
            }

        }

        /// <summary>
        /// Same rules as BEN_NAME_KeyPress with the same CH_Spac field. A space typed last in one
        /// name field therefore drops a leading space in the other.
        /// </summary>
        private void SENDER_NAME_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.ToString() == " " && CH_Spac == true)
            {
                e.Handled = true;
                return;
            }
            else if (e.KeyChar.ToString() == " " && CH_Spac == false)
            {
                CH_Spac = true;
                e.Handled = false;
                return;
            }
            CH_Spac = false;
            e.Handled = false;
            try
            {
                if (Convert.ToInt32(e.KeyChar) == 8)
                    e.Handled = false;
                else if (Control_Pressed == false && Key_old != "A")
                {
                    E_Functhion E = new E_Functhion();
                    e.Handled = E.validateValues(e.KeyChar.ToString());
                }


            }
            catch
            {
            }

        }

        /// <summary>
        /// Loads the clicked grid row into the form. The fields are cleared first and save is
        /// disabled; dGV_DoubleClick is what enables it again.
        /// </summary>
        private void dGV_CellClick(System.Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                try
                {
                    Clear_text();
                }
                catch
                {

                }
                button_Save.Enabled = false;
                // Convert.ToString turns a null cell into empty text, while Value.ToString()
                // throws on a null cell. A throw ends the handler with the remaining fields
                // unfilled, and a header click (RowIndex -1) throws at the first Rows access.
                REMIT_CODE.Text = Convert.ToString(dGV.Rows[e.RowIndex].Cells["PublicNumber"].Value);
                REMIT_DATE.Text = Convert.ToString(dGV.Rows[e.RowIndex].Cells["TheDate"].Value);
                REMIT_SEQ.Text = Convert.ToString(dGV.Rows[e.RowIndex].Cells["TheNumber"].Value);
                ORIGINATION_AMOUNT.Text = dGV.Rows[e.RowIndex].Cells["RemittanceAmount"].Value.ToString();
                ORIGINATION_CURRENCY.Text = dGV.Rows[e.RowIndex].Cells["RemittanceCurrencyName"].Value.ToString();
                SENDER_NAME.Text = dGV.Rows[e.RowIndex].Cells["SenderName"].Value.ToString();
                SENDER_MOBILE.Text = dGV.Rows[e.RowIndex].Cells["SenderPhone"].Value.ToString();
                BEN_NAME.Text = dGV.Rows[e.RowIndex].Cells["ReceiverName"].Value.ToString();
                BEN_MOBILE.Text = dGV.Rows[e.RowIndex].Cells["ReceiverPhone"].Value.ToString();
                DeliverStatus.Text = dGV.Rows[e.RowIndex].Cells["DeliverStatus"].Value.ToString();
                PURPOSE_DESCRIPTION.Text = dGV.Rows[e.RowIndex].Cells["Notes"].Value.ToString();
                SoucrceName.Text = dGV.Rows[e.RowIndex].Cells["SoucrceName"].Value.ToString();
                RegionId.Text = dGV.Rows[e.RowIndex].Cells["RegionName"].Value.ToString();
                ExchangerAccountAmount.Text = dGV.Rows[e.RowIndex].Cells["ExchangerAccountAmount"].Value.ToString();
                ExchangerAccountCurrencyName.Text = dGV.Rows[e.RowIndex].Cells["ExchangerAccountCurrencyName"].Value.ToString();
                PURPOSE_ID.Text = dGV.Rows[e.RowIndex].Cells["RemittancePurpose"].Value.ToString();
                AgentCommission.Text = dGV.Rows[e.RowIndex].Cells["AgentCommission1"].Value.ToString();
                CenterCommission.Text = dGV.Rows[e.RowIndex].Cells["CenterCommission"].Value.ToString();
                CommissionCurrency.Text = dGV.Rows[e.RowIndex].Cells["CommissionCurrency"].Value.ToString();
                GlobalCode.Text = dGV.Rows[e.RowIndex].Cells["GlobalCode"].Value.ToString();
                FEE_AMOUNT.Text = dGV.Rows[e.RowIndex].Cells["feeAmount"].Value.ToString();
                FEE_CUR_CODE.Text = dGV.Rows[e.RowIndex].Cells["FeeCurr"].Value.ToString();
                // PENDING, paid and CANCEL enable printing and call Locked_text(true, false). Any
                // other status disables printing and calls Locked_text(false, true), the same call
                // dGV_DoubleClick uses for a new entry. The comparison is case-sensitive.
                try
                {
                    //it may be Null value of Column  
                    if (DeliverStatus.Text == "PENDING" || DeliverStatus.Text.Trim() == "paid" || DeliverStatus.Text.Trim() == "CANCEL")
                    {
                        button_Print.Enabled = true;
                        Locked_text(true, false);
                    }
                    else
                    {
                        button_Print.Enabled = false;
                        Locked_text(false, true);
                    }
                }
                catch
                {

                }
                Status.Text = dGV.Rows[e.RowIndex].Cells["Status"].Value.ToString();
                try
                {
                    // Runs the amount TextChanged handler directly with the grid's arguments. Its
                    // failure is swallowed so that Sum_Total_AMOUNT still runs.
                    this.TRANSACTION_AMOUNT_TextChanged(sender, e);
                }
                catch
                {

                }

                Sum_Total_AMOUNT();
            }
            catch (System.Exception ex)
            {

            }
        }

        /// <summary>
        /// The menu item performs the same sync as button_Sync_Click, including the checkbox test
        /// and counter reset.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                button_Sync_Click(sender, e);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Runs on a worker thread. Each selected row is built into a Transfers object, sent alone
        /// through AddOutgoingTransfers, coloured by the reply and counted.
        /// </summary>
        private void Send_Sync_LAT()
        {
            try
            {
                int n = 0;
                // The loop stops before the last row, so with 5 rows it visits indexes 0 to 3 and
                // never sends the last row.
                while (n < dGV.Rows.Count - 1)
                {
                    // A row is sent only when it is selected and its TheNumber text is non-empty.
                    // A null TheNumber value throws here, and the outer catch ends the whole loop
                    // without showing the message.
                    if (dGV.Rows[n].Selected == true && dGV.Rows[n].Cells["TheNumber"].Value.ToString() != string.Empty)
                    {

                        IBSoftNetworkProvider IBS = new IBSoftNetworkProvider();
                        List<Transfers> lstTransfer = new List<Transfers>();
                        Transfers Transfer = new Transfers();
                        // Cells are read on the UI thread through Invoke. Invoke blocks until the
                        // delegate finishes, so Transfer is filled or null, and the captured n
                        // still points at the current row.
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            try
                            {
                                Transfer.TheNumber = Convert.ToInt64(dGV.Rows[n].Cells["TheNumber"].Value.ToString());
                                Transfer.RemittanceAmount = Convert.ToDouble(dGV.Rows[n].Cells["RemittanceAmount"].Value.ToString());

                                Transfer.RemittanceCurrencyName = dGV.Rows[n].Cells["RemittanceCurrencyName"].Value.ToString();

                                Transfer.ReceiverName = dGV.Rows[n].Cells["ReceiverName"].Value.ToString();

                                Transfer.ReceiverPhone = dGV.Rows[n].Cells["ReceiverPhone"].Value.ToString();

                                Transfer.SenderName = dGV.Rows[n].Cells["SenderName"].Value.ToString();

                                Transfer.SenderPhone = dGV.Rows[n].Cells["SenderPhone"].Value.ToString();
                                // TheDate must be text in exactly the dd/MM/yyyy form; any other
                                // form throws and leaves Transfer null.
                                Transfer.TheDate = DateTime.ParseExact(dGV.Rows[n].Cells["TheDate"].Value.ToString(), "dd/MM/yyyy", null);

                                Transfer.SoucrceName = dGV.Rows[n].Cells["SoucrceName"].Value.ToString();
                                Transfer.TheTarget = dGV.Rows[n].Cells["RegionName"].Value.ToString();

                                Transfer.Notes = dGV.Rows[n].Cells["Notes"].Value.ToString();
                                Transfer.ExchangerAccountAmount = Convert.ToDouble(dGV.Rows[n].Cells["ExchangerAccountAmount"].Value.ToString());
                                Transfer.ExchangerAccountCurrencyName = dGV.Rows[n].Cells["ExchangerAccountCurrencyName"].Value.ToString();
                                Transfer.RemittancePurpose = dGV.Rows[n].Cells["RemittancePurpose"].Value.ToString();
                                Transfer.AgentCommission = Convert.ToDouble(dGV.Rows[n].Cells["AgentCommission"].Value.ToString());
                                Transfer.CommissionCurrency = dGV.Rows[n].Cells["CommissionCurrency"].Value.ToString();
                                Transfer.CenterCommission = Convert.ToDouble(dGV.Rows[n].Cells["CenterCommission"].Value.ToString());
                                Transfer.PublicNumber = Convert.ToInt64(dGV.Rows[n].Cells["PublicNumber"].Value.ToString());
                            }
                            catch
                            {
                                Transfer = null;
                            }
                        }));
                        // The list holds only this row's transfer, so each call sends one
                        // transfer. A null Transfer is added but never sent, because of the check
                        // below.
                        lstTransfer.Add(Transfer);

                        try
                        {
                            // A row whose cells do not all convert is not sent, and a send that
                            // throws ends only its own row. Like a null Result, neither colours
                            // the row or adds to a counter.
                            var Reysult = Transfer == null ? null : IBS.AddOutgoingTransfers(lstTransfer.ToArray());
                            // A reply counts only when it and its Result are non-null. State true
                            // turns the row YellowGreen and adds to sys_send; false turns it
                            // OrangeRed and adds to sys_M.
                            if (Reysult != null && Reysult.Result != null)
                            {
                                if (Reysult.State == true)
                                {


                                    this.Invoke(new MethodInvoker(() => dGV.Rows[n].DefaultCellStyle.BackColor = System.Drawing.Color.YellowGreen));

                                    DataAccessLayer dc = new DataAccessLayer();
                                    // sys_send is increased before the insert, so a row counts as
                                    // synced even if recording it fails.
                                    sys_send = sys_send + 1;
                                    try
                                    {
                                        // Records the synced row in Remit_Sync_Send with its
                                        // TheNumber, PublicNumber, TheDate, the reply State and
                                        // Description, and a fixed FromSnd text. Quotes in the
                                        // text values are doubled, and an insert failure is
                                        // swallowed.
                                        dc.InsertAndUpdate_Data("insert into Remit_Sync_Send (TheNumber,REMIT_CODE,REMIT_DATE,MyResult_State,MyResult_Description,FromSnd) values ('" + Convert.ToInt64(dGV.Rows[n].Cells["TheNumber"].Value).ToString().Trim() + "','" + dGV.Rows[n].Cells["PublicNumber"].Value.ToString().Trim().Replace("'", "''") + "','" + dGV.Rows[n].Cells["TheDate"].Value.ToString().Trim().Replace("'", "''") + "','" + Reysult.State.ToString() + "','" + Reysult.Description.ToString().Replace("'", "''") + "','Mohet'  )");
                                    }
                                    catch
                                    {

                                    }
                                }
                                else
                                {
                                    this.Invoke(new MethodInvoker(() => dGV.Rows[n].DefaultCellStyle.BackColor = System.Drawing.Color.OrangeRed));
                                    sys_M = sys_M + 1;
                                }
                            }
                        }
                        catch
                        {

                        }
                    }

                    n += 1;
                }

                // Shown from the worker thread after every row has been tried, first with sys_send
                // and then with sys_M.
                MessageBox.Show(" عدد الحوالات التي تم مزامنتها  " + sys_send + "\n" + " عدد الحوالات الموجودة مسبقاً " + sys_M);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Counters are reset before the worker starts, so the message reports only this run.
        /// Nothing is sent while checkBox_SendTO_Ebda is unchecked.
        /// </summary>
        private void button_Sync_Click(object sender, EventArgs e)
        {

            sys_send = 0;
            sys_M = 0;
            try
            {
                if (checkBox_SendTO_Ebda.Checked == true)
                {
                    // Called from the UI thread, Invoke runs the delegate directly; the separate
                    // thread is what keeps the form responsive during the sync.
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        try
                        {
                            System.Threading.Thread thread = new System.Threading.Thread(Send_Sync_LAT);
                            thread.IsBackground = true;
                            thread.Start();
                        }
                        catch
                        {

                        }
                    }));
                }
            }
            catch
            {

            }

        }
        private void REMIT_CODE_Click(System.Object sender, System.EventArgs e)
        {

        }


        /// <summary>
        /// Selecting or clearing every row decides what Send_Sync_LAT sends, because it reads each
        /// row's Selected flag.
        /// </summary>
        private void check_SelectAll_Sync_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (check_SelectAll_Sync.Checked == true)
                {
                    foreach (DataGridViewRow row in dGV.Rows)
                    {
                        dGV.Rows[row.Index].Selected = true;
                    }
                }
                else
                {
                    foreach (DataGridViewRow row in dGV.Rows)
                    {
                        dGV.Rows[row.Index].Selected = false;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// When the commission is blank and the country value is "967", the fee amount is used as
        /// the commission. With no country selected the commission is left as it is.
        /// </summary>
        private void sum_()
        {
            if (AgentCommission.Text.Trim() == "" && Convert.ToString(COUNTRY.SelectedValue) == "967")
            {
                AgentCommission.Text = FEE_AMOUNT.Text.Trim();
            }
            Sum_Total_AMOUNT();
        }
        /// <summary>
        /// Applies the same commission rule as sum_, then recalculates the total. If anything
        /// throws first, the catch skips the colour reset and the field stays YellowGreen.
        /// </summary>
        private void AgentCommission_Leave(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (AgentCommission.Text.Trim() == "" && Convert.ToString(COUNTRY.SelectedValue) == "967")
                {
                    AgentCommission.Text = FEE_AMOUNT.Text.Trim();
                }
                Sum_Total_AMOUNT();
                AgentCommission.BackColor = Color.White;
                if (tab)
                {
                    GlobalCode.Focus();
                    tab = false;
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Filters the bound table across all listed columns at once. The search text is put into
        /// the LIKE patterns as typed, its quotes doubled.
        /// </summary>
        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string search = textBox_Search.Text.Trim().Replace("'", "''");
                (dGV.DataSource as DataTable).DefaultView.RowFilter = "PublicNumber Like '%" + search + "%' " + " or " +
                                                                      " TheDate  Like '%" + search + "%' " + " or " +
                                                                      " WinUser  Like '%" + search + "%' " + " or " +
                                                                      " PcName  Like '%" + search + "%' " + " or " +
                                                                      " RemittanceAmount Like '%" + search + "%' " + " or " +
                                                                      " RemittanceCurrencyName Like '%" + search + "%' " + " or " +
                                                                      " SenderName Like '%" + search + "%'  " + " or " +
                                                                      " SenderPhone Like '%" + search + "%' " + " or " +
                                                                      " ReceiverName Like '%" + search + "%' " + " or " +
                                                                      " ReceiverPhone Like '%" + search + "%' " + " or " +
                                                                      " SoucrceName Like '%" + search + "%' " + " or " +
                                                                      " RegionName Like '%" + search + "%' " + " or " +
                                                                      " USERID Like '%" + search + "%' " + " or " +
                                                                      " RemittancePurpose Like '%" + search + "%' " + " or " +
                                                                      " DeliverStatus Like '%" + search + "%' " + " or " +
                                                                      " TheNumber Like '%" + search + "%' ";

                dGV.Refresh();
                // When the filter leaves no visible row and the box is not empty, the grid is
                // rebound to dt_view. A DataSource that is not a DataTable makes the cast null,
                // and the resulting throw is swallowed.
                if (dGV.RowCount <= 0)
                {
                    if (textBox_Search.Text.Trim() != string.Empty)
                    {

                        dGV.DataSource = dt_view;

                    }

                }

            }
            catch
            {

            }
        }


        /// <summary>
        /// Return in the date field runs button_Update_Click with the key event as its arguments.
        /// </summary>
        private void REMIT_DATE_Find_KeyDown(System.Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                button_Update_Click(sender, e);
            }

        }

        /// <summary>
        /// Focus is moved only when save is enabled. Focusing it raises button_Save_Enter, which
        /// fills a missing fee first.
        /// </summary>
        private void M_Save_Click(System.Object sender, System.EventArgs e)
        {
            if (button_Save.Enabled == true)
            {
                button_Save.Focus();
            }

        }

        private void label40_Click(System.Object sender, System.EventArgs e)
        {
        }

        private void REMIT_CODE_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Reloads the agents of the chosen region into ToAgent and shows panel10 only when there
        /// are any, then recomputes amounts.
        /// </summary>
        private void RegionId_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            try
            {

                // The selected value is converted to int before it goes into the query, and a null
                // value becomes 0. A value that cannot be converted throws before ToAgent is
                // touched, so the list and panel10 keep their state.
                DataTable dt_agents = DCL.SelectData("select Region_Id,UniqCode,AgentName from RegionsDtl where Region_Id=" + Convert.ToInt32(RegionId.SelectedValue) + " order by UniqCode");
                // The list is cleared before rebinding, so a region with no agents ends with an
                // empty list and panel10 hidden.
                ToAgent.DataSource = null;
                if (dt_agents.Rows.Count > 0)
                {
                    ToAgent.DataSource = dt_agents;
                    ToAgent.DisplayMember = "AgentName";
                    ToAgent.ValueMember = "UniqCode";
                    panel10.Visible = true;
                }
                else
                {
                    panel10.Visible = false;
                }
            }
            catch
            {

            }
            // get_Amol and Sum_Total_AMOUNT run outside the try, so they run even when the agent
            // lookup failed.
            get_Amol();
            Sum_Total_AMOUNT();

        }

        /// <summary>
        /// Starts a new entry from the form's current values: save is enabled, printing disabled
        /// and the fields unlocked.
        /// </summary>
        private void dGV_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                Random rd = new Random();
                int rand_num = rd.Next(10000, 100000000);
                // The new REQUEST_CODE is the agent code followed by the digits of a number from
                // 10000 to 99999999, since the upper bound of Next is exclusive.
                REQUEST_CODE = Program.AgntCode + Convert.ToString(rand_num); ;
                button_Save.Enabled = true;
                button_Print.Enabled = false;

                Locked_text(false, true);
                // Only the remittance identifiers, status and description are cleared; every other
                // field keeps the values last loaded.
                REMIT_CODE.Text = "";
                REMIT_DATE.Text = "";
                REMIT_SEQ.Text = "";
                DeliverStatus.Text = "";
                PURPOSE_DESCRIPTION.Text = "";

            }
            catch { }
            try
            {
                // sum_ fills an empty commission from the fee when the country is "967" and
                // recalculates the total.
                sum_();
            }
            catch (Exception)
            {

            }
        }

        private void button_Save_Enter(object sender, EventArgs e)
        {
            // Only a blank fee or exactly "0" triggers the recalculation, so text such as "0.00"
            // does not. Refresh repaints the form so the new values show before the click.
            if (FEE_AMOUNT.Text.Trim() == string.Empty || FEE_AMOUNT.Text == "0")
            {
                ORIGINATION_AMOUNT_Leave(sender, e);
                this.Refresh();
            }

        }
    }
}

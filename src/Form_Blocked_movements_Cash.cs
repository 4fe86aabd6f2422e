/*
 * Collects recipient and sender details, an amount and a currency for a cash send, checks that
 * every field is filled, and passes the values to Class2.api_Process under "DeskBr_SendCash". When
 * the reply has a result code of "1", the returned code and date are shown and Print_Sanad opens a
 * receipt. Button handlers move the form between an editing state (New: fields cleared and
 * unlocked, Save and rollback enabled) and a finished state (only New enabled). Two list views
 * call "Get_tamTrans" for one picked date with a kind flag of "1" or "2" and bind the JSON rows to
 * grids, and a click on an E_dGV row copies it into detail fields. Enter, Leave and PreviewKeyDown
 * handlers compare the sender against each field to highlight the focused one and, after Tab, move
 * focus along a fixed field order using the form's tab flag.
 */
using Microsoft.Reporting.WinForms;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ElreRex
{
    public partial class Form_Blocked_movements_Cash : Form
    {

        /// <summary>
        /// Saves a cash send only after every required field passes its check. On success it fills
        /// REMIT_CODE and REMIT_DATE from the reply, prints, and locks the buttons so the same form
        /// cannot be sent twice.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: recipient's four names, phone, address, then the
            // sender's four names, phone, address, then amount, currency and notes. The first
            // blank field (after trimming) gets a message and focus, and the method returns
            // without calling the service. The two full-name boxes are not checked because they
            // are built from the name parts.
            if (text_B_firstName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الأول للمستلم");
                this.text_B_firstName.Focus();
                return;
            }
            if (text_B_secondeName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الثاني للمستلم");
                this.text_B_secondeName.Focus();
                return;
            }
            if (text_B_middleName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الثالث للمستلم");
                this.text_B_middleName.Focus();
                return;
            }
            if (text_B_lastName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الرابع المستلم");
                this.text_B_lastName.Focus();
                return;
            }

            if (text_B_msisdn.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال رقم موبايل المستلم");
                this.text_B_msisdn.Focus();
                return;
            }
            if (BEN_ADDRESS.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال عنوان المستلم");
                this.BEN_ADDRESS.Focus();
                return;
            }
            if (text_S_firstName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الأول للمرسل");
                this.text_S_firstName.Focus();
                return;
            }
            if (text_S_secondeName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الثاني للمرسل");
                this.text_S_secondeName.Focus();
                return;
            }
            if (text_S_middleName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الثالث للمرسل");
                this.text_S_middleName.Focus();
                return;
            }
            if (text_S_lastName.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال الأسم الرابع للمرسل");
                this.text_S_lastName.Focus();
                return;
            }
            if (text_S_msisdn.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال رقم موبايل المرسل");
                this.text_S_msisdn.Focus();
                return;
            }

            if (SENDER_ADDRESS.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال عنوان المرسل");
                this.SENDER_ADDRESS.Focus();
                return;
            }
            // Only emptiness is checked here. The digits allowed in the amount are limited at
            // typing time by text_amount_KeyPress.
            if (text_amount.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال مبلغ الحوالة");
                this.text_amount.Focus();
                return;
            }
            // This check reads the combo's display Text, while the request below sends its
            // SelectedValue and the receipt prints its Text.
            if (com_currencyId.Text.Trim() == "")
            {
                MessageBox.Show("قم بإختيار عملة الحوالة");
                this.com_currencyId.Focus();
                return;
            }
            if (text_comment.Text.Trim() == "")
            {
                MessageBox.Show("قم بإدخال ملاحظات الارسال");
                this.text_comment.Focus();
                return;
            }
            // These are the 22 positional values: agent code, user id and branch code, then the
            // recipient's four names, phone and full name, the sender's four names, phone and full
            // name, the recipient and sender addresses, amount, currency value, notes, MAC address
            // and PC name. Moving any argument changes which slot carries which field.
            w<string, string, string, string, string, string, string, string,
                string, string, string, string, string, string
                , string, string, string, string, string, string, string, string> _parameter
                = new w<string, string, string, string, string, string, string, string, string,
                    string, string, string, string, string
                , string, string, string, string, string, string, string, string>
                (Program.AgntCode.ToString(), Program.ID_User, Program.Brcode.ToString(),
               text_B_firstName.Text.Trim(), text_B_secondeName.Text.Trim(), text_B_middleName.Text.Trim(),
               text_B_lastName.Text.Trim(), text_B_msisdn.Text.Trim(), text_Full_Name_B.Text.Trim(),
               text_S_firstName.Text.Trim(), text_S_secondeName.Text.Trim(), text_S_middleName.Text.Trim(),
               text_S_lastName.Text.Trim(), text_S_msisdn.Text.Trim(), text_Full_Name_S.Text.Trim(),
               BEN_ADDRESS.Text.Trim(), SENDER_ADDRESS.Text.Trim(), text_amount.Text.Trim(),
               com_currencyId.SelectedValue.ToString(), text_comment.Text.Trim(), Program.MAC_Address, Program.PCNAME);
            try { 
            Class2 class2 = new Class2();
            String result = class2.api_Process("DeskBr_SendCash", _parameter);
            // A reply of exactly "[]" means nothing came back and the form stays unchanged with no
            // message; any other text is parsed as a result object, and a failed call or parse is
            // shown to the agent.
            if (result != "[]")
            {
                try
                {
                    // The reply is read into Rootobject_Result_Pcash. A non-JSON reply makes this
                    // call throw, and the inner catch shows the exception message.
                    Rootobject_Result_Pcash _reponse_info = JsonConvert.DeserializeObject<Rootobject_Result_Pcash>(result);
                    if (_reponse_info.ResultCode.ToString() == "1")
                    {
                        // The code and date must be set before Print_Sanad runs, because
                        // Print_Sanad returns at once when REMIT_CODE is blank and prints
                        // REMIT_DATE.
                        REMIT_CODE.Text = _reponse_info.passcode.ToString();
                        REMIT_DATE.Text = _reponse_info.DateNow.ToString();

                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", _reponse_info.passcode.ToString());

                            // Type "1" is sent to the report as P_image_copy. The reprint button
                            // sends "2".
                            Print_Sanad("1");
                            // Disabling Save and rollback and enabling only New leaves the form in
                            // its finished state until New clears it.
                            button_Save.Enabled = false; button_RoolBack.Enabled = false; button_New.Enabled = true;
                        }
                    else
                    {
                            // Any result code other than "1" is shown to the agent, and the
                            // buttons and fields stay as they were, so the agent can correct the
                            // data and save again.
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", _reponse_info.ResultCode.ToString());
                        }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            } catch (Exception ex) { MessageBox.Show(ex.Message); }

        }
        /// <summary>
        /// Builds the receipt from the form's current controls, not from the service reply. It
        /// works only once REMIT_CODE holds a value, so it does nothing before a successful save or
        /// after New clears the code.
        /// </summary>
        void Print_Sanad(string Type_Print)
        {
            try
            {
                if (REMIT_CODE.Text.Trim() == "")
                {
                    return;
                }
                // Disables buttonPrintDetils as soon as a receipt is about to be built.
                buttonPrintDetils.Enabled = false;
            }
            catch { }

            try
            {
                Form_Report_View _form_Report_View = new Form_Report_View();
                // The array size must equal the number of assignments below, indexes 0 to 27.
                // Adding a report parameter needs both a larger size and a new index, or the array
                // holds a null entry or the assignment goes out of range.
                ReportParameter[] parameters = new ReportParameter[28];

                parameters[0] = new ReportParameter("REMIT_CODE", REMIT_CODE.Text.Trim());
                parameters[1] = new ReportParameter("BRANCHNAME", Program.Agnt_Name);
                parameters[2] = new ReportParameter("P_image_copy", Type_Print);
                // Delivery status, ID type and number, purpose, phone and fax are sent as empty
                // strings because this form has no inputs for them.
                parameters[3] = new ReportParameter("DeliverStatus", "");
                parameters[4] = new ReportParameter("recNum", REMIT_SEQ.Text.Trim());

                parameters[5] = new ReportParameter("ReceiverName", text_Full_Name_B.Text.Trim());
                parameters[6] = new ReportParameter("BEN_ADDRESS", BEN_ADDRESS.Text.Trim());
                parameters[7] = new ReportParameter("ReceiverPhone", text_B_msisdn.Text.Trim());
                parameters[8] = new ReportParameter("BEN_ID_TYPE", "");
                parameters[9] = new ReportParameter("BEN_ID_NUMBER", "");

                parameters[10] = new ReportParameter("SenderName", text_Full_Name_S.Text.Trim());
                parameters[11] = new ReportParameter("SENDER_ADDRESS", SENDER_ADDRESS.Text.Trim());
                parameters[12] = new ReportParameter("SenderPhone", text_S_msisdn.Text.Trim());
                parameters[13] = new ReportParameter("REMIT_DATE", REMIT_DATE.Text.Trim());

                // Origin and transaction amounts both come from text_amount, and both currencies
                // from the combo. The receipt therefore shows the same value and currency on each
                // side, with text_amount_Woard as the label for both.
                parameters[14] = new ReportParameter("ORIGINATION_AMOUNT", text_amount.Text.Trim());
                parameters[15] = new ReportParameter("ORIGINATION_CURRENCY", com_currencyId.Text.Trim());
                parameters[16] = new ReportParameter("label_ORIGINATION_AMOUNT", text_amount_Woard.Text.Trim());
                parameters[17] = new ReportParameter("TRANSACTION_AMOUNT", text_amount.Text.Trim());
                parameters[18] = new ReportParameter("DESTINATION_CURRENCY", com_currencyId.Text.Trim());
                parameters[19] = new ReportParameter("label_TRANSACTION_AMOUNT", text_amount_Woard.Text.Trim());

                parameters[20] = new ReportParameter("AgentCommission", FEE_AMOUNT.Text);
                parameters[21] = new ReportParameter("FeeCurr", com_currencyId.Text.Trim());

                parameters[22] = new ReportParameter("Notes",  text_comment.Text.Trim());
                parameters[23] = new ReportParameter("RemittancePurpose", "");
                parameters[24] = new ReportParameter("ID_User", Program.ID_User);
                // In a custom .NET format, "/" and ":" are replaced by the current culture's date
                // and time separators, so the printed stamp follows machine settings.
                parameters[25] = new ReportParameter("P_DateTime", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                parameters[26] = new ReportParameter("TEL_NUM", "");
                parameters[27] = new ReportParameter("FAX_NUM", "");

                // This name must match the embedded resource path of the report file. Any failure
                // in loading or in setting parameters falls into the empty catch below, and then
                // no viewer window appears.
                _form_Report_View.reportViewer1.LocalReport.ReportEmbeddedResource = "ElreRex.Report_Send_Cash.rdlc";
                _form_Report_View.reportViewer1.LocalReport.SetParameters(parameters);

                _form_Report_View.reportViewer1.Refresh();


                // Show is non-modal, so the agent can keep working on the form while the receipt
                // is open.
                _form_Report_View.Show();
            }
            catch { }
        }
        /// <summary>
        /// Recomputes the amount label through Woard_Amount whenever the amount changes.
        /// com_currencyId_SelectedIndexChanged does the same on a currency change, so the label
        /// follows both inputs.
        /// </summary>
        private void text_amount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                text_amount_Woard.Text = Woard_Amount(text_amount, com_currencyId.Text.ToString());
            }
            catch { }
        }

        private void text_amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                E_Functhion functh = new E_Functhion();
                // E_SendKeys decides from the current text and the key whether to block it.
                // Setting Handled to true stops the character from reaching the box.
                e.Handled = functh.E_SendKeys(text_amount.Text.Trim(), e);
            }
            catch { }
        }
        /// <summary>
        /// boo sets ReadOnly on the entry boxes, while boo2 sets Enabled on the currency combo, so
        /// the two flags work in opposite senses. Unlocking everything is (false, true), as
        /// button_New_Click calls it, and locking would be (true, false).
        /// </summary>
        public void Locked_text_Send(bool boo, bool boo2)
        {
            try
            {
                E_Text_IDWallet.ReadOnly = boo;
                text_B_firstName.ReadOnly = boo;
                text_B_secondeName.ReadOnly = boo;
                text_B_middleName.ReadOnly = boo;
                text_B_lastName.ReadOnly = boo;
                text_B_msisdn.ReadOnly = boo;
                this.BEN_ADDRESS.ReadOnly = boo;
                text_S_firstName.ReadOnly = boo;
                text_S_secondeName.ReadOnly = boo;
                text_S_middleName.ReadOnly = boo;
                text_S_lastName.ReadOnly = boo;
                text_S_msisdn.ReadOnly = boo;
                this.SENDER_ADDRESS.ReadOnly = boo;

                text_amount.ReadOnly = boo;
                com_currencyId.Enabled = boo2;


                this.text_comment.ReadOnly = boo;

            }
            catch { }
        }
        /// <summary>
        /// Resets the form to the editing state: it clears the result fields and every input,
        /// selects the first currency, unlocks the inputs and enables Save and rollback.
        /// button_RoolBack_Click relies on this and then changes the button states back.
        /// </summary>
        private void button_New_Click(object sender, EventArgs e)
        {
            try
            {
                this.REMIT_CODE.Text = "";
                this.REMIT_DATE.Text = "";
                this.REMIT_SEQ.Text = "";


                this.text_B_firstName.Text = "";
                this.text_B_secondeName.Text = "";
                this.text_B_middleName.Text = "";
                this.text_B_lastName.Text = "";
                this.text_B_msisdn.Text = "";
                this.text_Full_Name_B.Text = "";
                this.BEN_ADDRESS.Text = "";

                this.text_S_firstName.Text = "";
                this.text_S_secondeName.Text = "";
                this.text_S_middleName.Text = "";
                this.text_S_lastName.Text = "";
                this.text_S_msisdn.Text = "";
                this.text_Full_Name_S.Text = "";
                this.SENDER_ADDRESS.Text = "";

                this.text_amount.Text = "";
                // SelectedIndex = 0 throws when the combo has no items, which aborts the rest of
                // this block through the outer catch. The inputs would then stay uncleared and
                // locked.
                this.com_currencyId.SelectedIndex = 0;
                this.text_comment.Text = "";



                Locked_text_Send(false, true);
                button_New.Enabled = false; button_Save.Enabled = true; button_RoolBack.Enabled = true;

                try
                {
                    com_currencyId.SelectedIndex = 0;
                }
                catch { }
                this.text_B_firstName.Focus();

            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the recipient's full name from all four parts, skipping blank ones so no double
        /// spaces appear. For example, "Ali", "", "Hasan", "Omar" gives "Ali Hasan Omar". Since it
        /// reads every part, the same method gives the right result whichever part box raises the
        /// event.
        /// </summary>
        private void text_B_firstName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.text_Full_Name_B.Text = "";
                if (text_B_firstName.Text.Trim() != "")
                {
                    text_Full_Name_B.Text = text_B_firstName.Text.Trim();
                }
                if (text_B_secondeName.Text.Trim() != "")
                {
                    text_Full_Name_B.Text = text_Full_Name_B.Text + " " + text_B_secondeName.Text.Trim();
                }
                if (text_B_middleName.Text.Trim() != "")
                {
                    text_Full_Name_B.Text = text_Full_Name_B.Text + " " + text_B_middleName.Text.Trim();
                }
                if (text_B_lastName.Text.Trim() != "")
                {
                    text_Full_Name_B.Text = text_Full_Name_B.Text + " " + text_B_lastName.Text.Trim();
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the sender's full name in the same way as the recipient's. text_Full_Name_S is
        /// the value sent to the service and printed as SenderName.
        /// </summary>
        private void text_S_firstName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.text_Full_Name_S.Text = "";
                if (text_S_firstName.Text.Trim() != "")
                {
                    text_Full_Name_S.Text = text_S_firstName.Text.Trim();
                }
                if (text_S_secondeName.Text.Trim() != "")
                {
                    text_Full_Name_S.Text = text_Full_Name_S.Text + " " + text_S_secondeName.Text.Trim();
                }
                if (text_S_middleName.Text.Trim() != "")
                {
                    text_Full_Name_S.Text = text_Full_Name_S.Text + " " + text_S_middleName.Text.Trim();
                }
                if (text_S_lastName.Text.Trim() != "")
                {
                    text_Full_Name_S.Text = text_Full_Name_S.Text + " " + text_S_lastName.Text.Trim();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the form through button_New_Click, then sets the buttons back to the finished
        /// state. This must run after that call, because button_New_Click enables Save and
        /// rollback.
        /// </summary>
        private void button_RoolBack_Click(object sender, EventArgs e)
        {
            try
            {
                button_New_Click(sender, e);
                button_New.Enabled = true; button_Save.Enabled = false; button_RoolBack.Enabled = false;

            }
            catch { }
        }

        private void com_currencyId_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                text_amount_Woard.Text = Woard_Amount(text_amount, com_currencyId.Text.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Reprints the receipt for the code on screen with print type "2". Before any save,
        /// REMIT_CODE is blank and nothing prints.
        /// </summary>
        private void buttonPrintRemit_Send_Click(object sender, EventArgs e)
        {
            Print_Sanad("2");
        }

        /// <summary>
        /// Clears the field's highlight when it loses focus. If the focus left through Tab (the
        /// flag set in text_B_firstName_PreviewKeyDown), it moves focus to the next field in a
        /// fixed chain and clears the flag. Without the Tab flag, focus goes where the mouse or
        /// other keys put it.
        /// </summary>
        private void text_B_firstName_Leave(object sender, EventArgs e)
        {
            if (sender == text_B_firstName)
            {
                text_B_firstName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_B_secondeName.Focus();
                    tab = false;
                }
            }
            if (sender == text_B_secondeName)
            {
                text_B_secondeName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_B_middleName.Focus();
                    tab = false;
                }
            }
            if (sender == text_B_middleName)
            {
                text_B_middleName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_B_lastName.Focus();
                    tab = false;
                }
            }
            if (sender == text_B_lastName)
            {
                text_B_lastName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_B_msisdn.Focus();
                    tab = false;
                }
            }
            if (sender == text_B_msisdn)
            {
                text_B_msisdn.BackColor = Color.White;
                if (tab == true)
                {
                    this.BEN_ADDRESS.Focus();
                    tab = false;
                }
            }
            if (sender == BEN_ADDRESS)
            {
                BEN_ADDRESS.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_S_firstName.Focus();
                    tab = false;
                }
            }
            if (sender == text_S_firstName)
            {
                text_S_firstName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_S_secondeName.Focus();
                    tab = false;
                }
            }
            if (sender == text_S_secondeName)
            {
                text_S_secondeName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_S_middleName.Focus();
                    tab = false;
                }
            }
            if (sender == text_S_middleName)
            {
                text_S_middleName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_S_lastName.Focus();
                    tab = false;
                }
            }
            if (sender == text_S_lastName)
            {
                text_S_lastName.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_S_msisdn.Focus();
                    tab = false;
                }
            }
            if (sender == text_S_msisdn)
            {
                text_S_msisdn.BackColor = Color.White;
                if (tab == true)
                {
                    this.SENDER_ADDRESS.Focus();
                    tab = false;
                }
            }
            if (sender == SENDER_ADDRESS)
            {
                SENDER_ADDRESS.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_amount.Focus();
                    tab = false;
                }
            }
            // From the amount, Tab moves to the currency combo and opens its list, so a currency
            // can be picked by keyboard right away.
            if (sender == text_amount)
            {


                text_amount.BackColor = Color.White;
                if (tab == true)
                {
                    com_currencyId.Focus();

                    com_currencyId.DroppedDown = true;
                    tab = false;
                }
            }
            if (sender == com_currencyId)
            {
                com_currencyId.BackColor = Color.White;
                if (tab == true)
                {
                    this.text_comment.Focus();
                    tab = false;
                }
            }
            // The chain ends at the Save button. The order here, not the designer's TabIndex,
            // decides where Tab moves after each field.
            if (sender == text_comment)
            {
                text_comment.BackColor = Color.White;
                if (tab == true)
                {
                    this.button_Save.Focus();
                    tab = false;
                }
            }

        }

        /// <summary>
        /// Highlights whichever of the chained fields received focus. The matching Leave handler
        /// restores white.
        /// </summary>
        private void text_B_firstName_Enter(object sender, EventArgs e)
        {
            if (sender == text_B_firstName)
            {
                text_B_firstName.BackColor = Color.YellowGreen;
            }
            if (sender == text_B_secondeName)
            {
                text_B_secondeName.BackColor = Color.YellowGreen;
            }
            if (sender == text_B_middleName)
            {
                text_B_middleName.BackColor = Color.YellowGreen;
            }
            if (sender == text_B_lastName)
            {
                text_B_lastName.BackColor = Color.YellowGreen;
            }
            if (sender == text_B_msisdn)
            {
                text_B_msisdn.BackColor = Color.YellowGreen;
            }
            if (sender == BEN_ADDRESS)
            {
                BEN_ADDRESS.BackColor = Color.YellowGreen;
            }
            if (sender == text_S_firstName)
            {
                text_S_firstName.BackColor = Color.YellowGreen;
            }
            if (sender == text_S_secondeName)
            {
                text_S_secondeName.BackColor = Color.YellowGreen;
            }
            if (sender == text_S_middleName)
            {
                text_S_middleName.BackColor = Color.YellowGreen;
            }
            if (sender == text_S_lastName)
            {
                text_S_lastName.BackColor = Color.YellowGreen;
            }
            if (sender == text_S_msisdn)
            {
                text_S_msisdn.BackColor = Color.YellowGreen;
            }
            if (sender == SENDER_ADDRESS)
            {
                SENDER_ADDRESS.BackColor = Color.YellowGreen;
            }
            if (sender == text_amount)
            {
                text_amount.BackColor = Color.YellowGreen;
            }
            if (sender == com_currencyId)
            {
                com_currencyId.BackColor = Color.YellowGreen;
            }


            if (sender == text_comment)
            {
                text_comment.BackColor = Color.YellowGreen;
            }
        }

        /// <summary>
        /// Only records that Tab was pressed. The Leave handler reads the flag and moves the focus,
        /// because by the time Leave runs the key event has passed.
        /// </summary>
        private void text_B_firstName_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                tab = true;
            }
        }

        /// <summary>
        /// Applies the same key filter as the send amount, but checks it against S_Text_FeeAmount's
        /// text.
        /// </summary>
        private void S_Text_FeeAmountAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                E_Functhion functh = new E_Functhion();
                e.Handled = functh.E_SendKeys(S_Text_FeeAmount.Text.Trim(), e);
            }
            catch { }
        }

        /// <summary>
        /// Lists kind "1" records for the single day picked in E_DATE_Find, which is sent as both
        /// the start and end date. A reply of "[]" leaves the previous grid and count unchanged.
        /// </summary>
        private void E_button_ViewDetils_Click(object sender, EventArgs e)
        {
            y<string
            , string
            , string
            , string
            , string
            , string
            , string
            , string>
            _parameter
            = new y<string
                , string
                , string
                , string
                , string
                , string
                , string
                , string>
           (Program.AgntCode.ToString(),
            Program.ID_User, Program.Brcode.ToString(),
            "1", E_DATE_Find.Value.Date.ToString("yyyy/MM/dd").Replace("-", "/"),
            E_DATE_Find.Value.Date.ToString("yyyy/MM/dd").Replace("-", "/"), Program.MAC_Address, Program.PCNAME);
            try { 
            Class2 class2 = new Class2();
            String result = class2.api_Process("Get_tamTrans", _parameter);
            if (result != "[]")
            {
                DataTable dataTable = JsonConvert.DeserializeObject<DataTable>(result);
                // The count label shows the number of returned rows.
                label_E_Count.Text = "0"; label_E_Count.Text = dataTable.Rows.Count.ToString();

                // Clearing the data source and columns first drops the columns built for the
                // previous result, so the names and order set below apply to a fresh set.
                E_dGV.DataSource = null; E_dGV.Columns.Clear();

                E_dGV.DataSource = dataTable;
                // These column names must match the JSON fields the service returns; a missing one
                // throws, and the catch shows that failure.
                E_dGV.Columns["TRANS_SEQ"].HeaderText = "رقم الحركة";
                E_dGV.Columns["TRA_DATE"].HeaderText = "تاريخ الحركة";
                E_dGV.Columns["AMOUNT"].HeaderText = "المبلغ";
                E_dGV.Columns["CURR_NAME"].HeaderText = "العملة";
                E_dGV.Columns["CLIENT_ACC"].HeaderText = "حساب العميل";
                E_dGV.Columns["CLIENT_NAME"].HeaderText = "اسم العميل";
                E_dGV.Columns["STATUS"].HeaderText = "الحالة";
                E_dGV.Columns["TRANS_SEQ"].DisplayIndex = 0;
                E_dGV.Columns["TRA_DATE"].DisplayIndex = 1;
                E_dGV.Columns["AMOUNT"].DisplayIndex = 2;
                E_dGV.Columns["CURR_NAME"].DisplayIndex = 3;
                E_dGV.Columns["CLIENT_ACC"].DisplayIndex = 4;
                E_dGV.Columns["CLIENT_NAME"].DisplayIndex = 5;
                E_dGV.Columns["STATUS"].DisplayIndex = 6;

            }
            } catch (Exception ex) { MessageBox.Show(ex.Message); }

        }
        private void button_openFileCustm_Click(object sender, EventArgs e)
        {
            this.tabControl1.SelectedIndex = 4;
        }

        /// <summary>
        /// Copies the clicked row into the detail fields and sets Type_copy to "2". A header click
        /// gives RowIndex -1 and makes Rows throw, and the empty catch then leaves the fields
        /// unchanged.
        /// </summary>
        private void E_dGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Type_copy = "2";
                E_Text_IDWallet.Text = E_dGV.Rows[e.RowIndex].Cells["CLIENT_ACC"].FormattedValue.ToString() + " " + E_dGV.Rows[e.RowIndex].Cells["CLIENT_NAME"].FormattedValue.ToString();
                E_SEQ.Text = E_dGV.Rows[e.RowIndex].Cells["TRANS_SEQ"].FormattedValue.ToString();
                E_TRA_DATE.Text = E_dGV.Rows[e.RowIndex].Cells["TRA_DATE"].FormattedValue.ToString();
                E_Text_Amount.Text = E_dGV.Rows[e.RowIndex].Cells["AMOUNT"].FormattedValue.ToString();
                comboBox1.Text = E_dGV.Rows[e.RowIndex].Cells["CURR_NAME"].FormattedValue.ToString();
                this.E_SEQ.Text = E_dGV.Rows[e.RowIndex].Cells["TRANS_SEQ"].FormattedValue.ToString();
                this.E_Label_Details.Text = E_dGV.Rows[e.RowIndex].Cells["CLIENT_ACC"].FormattedValue.ToString() + " " + E_dGV.Rows[e.RowIndex].Cells["CLIENT_NAME"].FormattedValue.ToString();

                // Print is enabled only for rows with a non-blank client name. It is never
                // disabled here, so it stays enabled after a later row with a blank name.
                if (E_dGV.Rows[e.RowIndex].Cells["CLIENT_NAME"].FormattedValue.ToString().Trim() != "")
                {
                    E_button_Print.Enabled = true;
                }
                // The amount-in-words label uses the clicked row's currency name, not the send
                // combo.
                E_Text_Amount_Word.Text = Woard_Amount(E_Text_Amount, E_dGV.Rows[e.RowIndex].Cells["CURR_NAME"].FormattedValue.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Lists kind "2" records for the single day picked in S_DATE_Find and adds a Fee column to
        /// the results. The date is handled as in E_button_ViewDetils_Click.
        /// </summary>
        private void S_button_ViewDetils_Click(object sender, EventArgs e)
        {
            y<string
            , string
            , string
            , string
            , string
            , string
            , string
            , string>
            _parameter
            = new y<string
                , string
                , string
                , string
                , string
                , string
                , string
                , string>
              (Program.AgntCode.ToString(),
             Program.ID_User, Program.Brcode.ToString(),
             "2", S_DATE_Find.Value.Date.ToString("yyyy/MM/dd").Replace("-", "/"),
             S_DATE_Find.Value.Date.ToString("yyyy/MM/dd").Replace("-", "/"), Program.MAC_Address, Program.PCNAME);
            try {
                Class2 class2 = new Class2();
                String result = class2.api_Process("Get_tamTrans", _parameter);
                if (result != "[]")
                {
                    DataTable dataTable = JsonConvert.DeserializeObject<DataTable>(result);
                    label_S_Count.Text = "0"; label_S_Count.Text = dataTable.Rows.Count.ToString();

                    S_dGV.DataSource = null; S_dGV.Columns.Clear();
                    try
                    {
                        // Adds an empty Fee column to the returned rows. Columns.Add throws when
                        // the reply already has a column named Fee, and the catch then keeps the
                        // returned one.
                        dataTable.Columns.Add("Fee");
                    }
                    catch { }
                    S_dGV.DataSource = dataTable;
                    S_dGV.Columns["TRANS_SEQ"].HeaderText = "رقم الحركة";
                    S_dGV.Columns["TRA_DATE"].HeaderText = "تاريخ الحركة";
                    S_dGV.Columns["AMOUNT"].HeaderText = "المبلغ";
                    S_dGV.Columns["CURR_NAME"].HeaderText = "العملة";
                    // Fee sits at display position 4, between currency and client account, so the
                    // later columns move up one place compared with E_dGV.
                    S_dGV.Columns["Fee"].HeaderText = "العمولة";
                    S_dGV.Columns["CLIENT_ACC"].HeaderText = "حساب العميل";
                    S_dGV.Columns["CLIENT_NAME"].HeaderText = "اسم العميل";
                    S_dGV.Columns["STATUS"].HeaderText = "الحالة";
                    S_dGV.Columns["TRANS_SEQ"].DisplayIndex = 0;
                    S_dGV.Columns["TRA_DATE"].DisplayIndex = 1;
                    S_dGV.Columns["AMOUNT"].DisplayIndex = 2;
                    S_dGV.Columns["CURR_NAME"].DisplayIndex = 3;
                    S_dGV.Columns["Fee"].DisplayIndex = 4;
                    S_dGV.Columns["CLIENT_ACC"].DisplayIndex = 5;
                    S_dGV.Columns["CLIENT_NAME"].DisplayIndex = 6;
                    S_dGV.Columns["STATUS"].DisplayIndex = 7;
                }
            } catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void S_Text_Amount_Leave(object sender, EventArgs e)
        {
            if (S_Text_Amount.Text.Trim() == "")
            {
                return;
            }
        }
    }

}

/*
 * Drives the send-money form's remittance list and its entry fields. set_dataSend runs on a worker
 * thread and posts an agentRequest to the API. It rebinds the grid with the returned rows, loads
 * the last 60 days of synced codes from the local Remit_Sync_Send table, and colours grid rows by
 * whether their PublicNumber appears there. Send_Sync reads the stored response that set_dataSend
 * keeps in resultData and forwards its first sync row as an outgoing transfer; on success it
 * inserts a Remit_Sync_Send row, which the colouring query reads later. get_Amol starts the fee
 * lookup on its own worker thread when the amount or currency field loses focus. The other
 * handlers reset the entry form, fill it and a one-row report table from a cached remittance
 * table, and print a receipt from an embedded RDLC report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using IBSLinkService;
using Microsoft.Reporting.WinForms;
using System.Threading;

namespace ElreRex
{
    public partial class Form_Send_Money : Form
    {
        /// <summary>
        /// Loads the remittance list for the chosen date into dGV. It is meant to run on a
        /// background thread, as button_Update_Click starts it, so every control access goes
        /// through Invoke. The API call itself runs on the worker. Any exception ends the whole
        /// refresh without a message, and the grid keeps whatever state it had reached.
        /// </summary>
        private void set_dataSend()
        {
            try
            {
                // This read happens on the worker thread, not inside Invoke. If it throws, the
                // empty catch keeps the date stored earlier and the request uses that.
                d = REMIT_DATE_Find.Value;
            }
            catch
            {

            }
            try
            {
                // The request object is built inside Invoke because it reads check_All_User.
                // Invoke blocks until the lambda finishes, so input is set before api_Process runs
                // below.
                this.Invoke(new MethodInvoker(() =>
                {
                    string regId = "0";

                    // A ticked check_All_User sends v_regID "1"; otherwise the value stays "0".
                    if (check_All_User.Checked)
                    {
                        regId = "1";
                    }
                    else
                    {
                        regId = "0";
                    }
                    Random random = new Random();
                    // Next's upper bound is exclusive, so the suffix lies between 10000 and
                    // 99999999. With AgntCode "X" and 12345 drawn, SourceCode becomes "X12345".
                    int randomNum = random.Next(10000, 100000000);


                    string SouceCode = Program.AgntCode + Convert.ToString(randomNum);

                    // The date is sent as text in day/month/year form, e.g. 5 March 2024 becomes
                    // "05/03/2024".
                    input = new
                    {
                        v_invoker = Program.ID_User,
                        v_UserId = Program.ID_User,
                        v_Criteria = "0",
                        v_Agent = Program.AgntCode,
                        v_FromType = "0",
                        v_Status = "1",
                        v_PGCode = "2",
                        SourceCode = SouceCode,
                        destAgentId = 0,
                        v_regID = regId,
                        v_Date = d.ToString("dd/MM/yyyy"),
                        MAC_Address = Program.MAC_Address,
                        PCNAME = Program.PCNAME
                    };




                }));

                // The result is kept in the resultData field, not a local, because Send_Sync later
                // deserializes this same reply.
                resultData = new Class2().api_Process("agentRequest", input);
                // Only the literal reply "[]" counts as empty. In that case nothing in the grid or
                // labels changes.
                if (resultData != "[]")
                {
                    // The reply must be a JSON array of objects for DataTable conversion. Any
                    // other shape throws and is swallowed by the outermost catch.
                    DataTable resultS = JsonConvert.DeserializeObject<DataTable>(resultData);
                    // A ResCode of "0" in the first row is handled as a message-only reply. The
                    // grid is emptied, the count is set to 0, ResMsg is shown, and the method
                    // returns before any binding or colouring.
                    if (resultS.Rows[0]["ResCode"].ToString() == "0")
                    {
                        try
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    this.Refresh();
                                    dGV.Rows.Clear();
                                }
                                catch
                                {

                                }
                            }));
                        }
                        catch
                        {

                        }

                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.Refresh();
                            label_RemitCount.Text = "0";
                        }));


                        this.Invoke(new MethodInvoker(() =>
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", resultS.Rows[0]["ResMsg"].ToString());

                        }));

                        return;
                    }

                    // From here the reply rows are taken as remittance records to display.
                    if (resultS.Rows.Count > 0)
                    {
                        try
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // The count label shows the number of reply rows, not the number
                                // of rows the grid ends up showing.
                                label_RemitCount.Text = resultS.Rows.Count.ToString();
                            }));
                        }
                        catch
                        {

                        }





                        try
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // The new DataTable is replaced at once: dt_view ends up referring
                                // to the same table object as resultS.
                                dt_view = new DataTable();
                                dt_view = resultS;

                            }));



                            // The old binding, rows and columns are removed in three separate
                            // Invokes so that a failure in one step does not stop the others. This
                            // leaves an empty grid before the reordered table is bound.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    dGV.DataSource = null;
                                }
                                catch
                                {

                                }
                            }));

                            this.Invoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    dGV.Rows.Clear();

                                }
                                catch
                                {

                                }

                            }));

                            this.Invoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    dGV.Columns.Clear();

                                }
                                catch
                                {

                                }


                            }));
                        }

                        catch
                        {

                        }

                        this.Invoke(new MethodInvoker(() =>
                        {
                            try
                            {
                                dt_view.Columns["PublicNumber"].SetOrdinal(0);
                                dt_view.Columns["TheDate"].SetOrdinal(1);
                                dt_view.Columns["RemittanceAmount"].SetOrdinal(2);
                                dt_view.Columns["RemittanceCurrencyName"].SetOrdinal(3);
                                dt_view.Columns["SenderName"].SetOrdinal(4);
                                dt_view.Columns["SenderPhone"].SetOrdinal(5);
                                dt_view.Columns["ReceiverName"].SetOrdinal(6);
                                dt_view.Columns["ReceiverPhone"].SetOrdinal(7);
                                dt_view.Columns["TheNumber"].SetOrdinal(8);
                                dt_view.Columns["DeliverStatus"].SetOrdinal(9);
                                dt_view.Columns["Notes"].SetOrdinal(10);
                                dt_view.Columns["SoucrceName"].SetOrdinal(11);
                                dt_view.Columns["RegionId"].SetOrdinal(12);
                                dt_view.Columns["RegionName"].SetOrdinal(13);
                                dt_view.Columns["ExchangerAccountAmount"].SetOrdinal(14);
                                dt_view.Columns["ExchangerAccountCurrencyName"].SetOrdinal(15);
                                dt_view.Columns["RemittancePurpose"].SetOrdinal(16);
                                dt_view.Columns["AgentCommission"].SetOrdinal(17);
                                dt_view.Columns["CenterCommission"].SetOrdinal(18);
                                dt_view.Columns["CommissionCurrency"].SetOrdinal(19);
                                dt_view.Columns["USERID"].SetOrdinal(20);
                                dt_view.Columns["ResCode"].SetOrdinal(21);
                                dt_view.Columns["ResMsg"].SetOrdinal(22);
                                dt_view.Columns["TransKey"].SetOrdinal(23);
                                dt_view.Columns["PcName"].SetOrdinal(24);
                                dt_view.Columns["WinUser"].SetOrdinal(25);
                                dt_view.Columns["feeAmount"].SetOrdinal(26);
                                dt_view.Columns["GlobalCode"].SetOrdinal(27);
                                dt_view.Columns["FeeCurr"].SetOrdinal(28);
                                dt_view.Columns["Status"].SetOrdinal(29);
                                dt_view.Columns["TheTarget"].SetOrdinal(30);
                                dt_view.Columns["NOTE"].SetOrdinal(31);
                                dt_view.Columns["AgentCommission1"].SetOrdinal(32);

                                dGV.RowsDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                this.Refresh();
                                // Binding happens after the reorder, so the grid builds its
                                // columns from the new order.
                                dGV.DataSource = dt_view;
                                // An unbound button column is appended after the 33 data columns.
                                // Its cells have no value, so the NullValue text appears as the
                                // button caption in every row.
                                DataGridViewButtonColumn dgvCmd = new DataGridViewButtonColumn();
                                dgvCmd.HeaderText = "إجراء";
                                dgvCmd.DefaultCellStyle.NullValue = "إرسال من سجل";

                                dGV.Columns.Add(dgvCmd);

                                // The whole grid is made read-only. Button cells still raise
                                // clicks.
                                dGV.ReadOnly = true;

                                dGV.Refresh();
                                this.Refresh();
                            }
                            catch
                            {

                            }
                        }));


                        try
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                this.Refresh();
                                dGV.Refresh();
                            }));
                        }
                        catch
                        {

                        }

                        try
                        {
                            // The cutoff is today's date minus 60 days, with the time part
                            // dropped. If today is 10 March, the query keeps REMIT_DATE values
                            // after 9 January.
                            DateTime toDate = new DateTime();



                            this.Invoke(new MethodInvoker(() => this.Refresh()));

                            this.Invoke(new MethodInvoker(() => dGV.Refresh()));


                            toDate = DateTime.Now;
                            toDate = toDate.Date;

                            toDate = toDate.AddDays(-60);


                            this.Invoke(new MethodInvoker(() =>
                            {
                                try
                                {
                                    // Both sides of the comparison are reformatted as yyyy/MM/dd
                                    // and converted back with cDate, so only the date part is
                                    // compared. The query result replaces
                                    // dt_Check_Remit_Sync_Mohet_SEND, which Color_dgv and
                                    // chec_dataSend search by REMIT_CODE. If the query throws, the
                                    // previous table stays in use.
                                    dt_Check_Remit_Sync_Mohet_SEND = DCL.SelectData("select TheNumber, REMIT_CODE from Remit_Sync_Send where cDate(Format(REMIT_DATE,'yyyy/MM/dd')) >  cDate(Format(#" + toDate.Date.ToString("yyyy/MM/dd") + "#,'yyyy/MM/dd'));");
                                }

                                catch
                                {

                                }
                            }));
                        }

                        catch
                        {

                        }

                        // Colouring runs after the sync table is loaded. Because this call is
                        // already on the UI thread, the Invokes inside Color_dgv run at once.
                        this.Invoke(new MethodInvoker(() => Color_dgv(dt_view)));

                        try
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {

                                // dataSend points to the same reply table, and chec_dataSend
                                // iterates it.
                                dataSend = resultS;
                            }));

                            this.Invoke(new MethodInvoker(() =>
                            {

                                dGV.Refresh();
                            }));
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
        /// Colours grid rows by sync status, walking dataSend and using a running index i as the
        /// matching dGV row. This works only while grid row order matches dataSend row order.
        /// </summary>
        private void chec_dataSend()
        {
            int i = 0;
            try
            {

                this.Invoke(new MethodInvoker(() =>
                {

                    // The loop runs inside one Invoke, so the nested Invokes below run straight
                    // away on the UI thread, before i is incremented.
                    foreach (DataRow rw in dataSend.Rows)
                    {
                        try
                        {

                            // The PublicNumber cell is matched against REMIT_CODE, with single
                            // quotes doubled so the value stays a valid DataTable filter literal.
                            string expression1 = " REMIT_CODE='" + dGV.Rows[i].Cells["PublicNumber"].Value.ToString().Trim().Replace("'", "''") + "'";

                            string sortOrder1 = "REMIT_CODE ASC";

                            DataRow[] foundRowsd1 = dt_Check_Remit_Sync_Mohet_SEND.Select(expression1, sortOrder1);

                            // When no sync row matches, foundRowsd1[0] throws and the catch leaves
                            // that row uncoloured. Orange applies only when a row matches but its
                            // REMIT_CODE is blank.
                            if (foundRowsd1[0]["REMIT_CODE"].ToString().Trim() != string.Empty)
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    dGV.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                                }));
                            }
                            else
                            {
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    dGV.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
                                }));
                            }
                        }
                        catch
                        {

                        }
                        // i advances even after a failed row, so each later row still lines up
                        // with its dataSend row.
                        i++;
                    }



                }));

            }
            catch
            {

            }
        }

        /// <summary>
        /// Same colouring as chec_dataSend, but it walks the table passed in (dt_view from
        /// set_dataSend) and checks for a match before indexing. Rows without a match in the sync
        /// table keep their current colour.
        /// </summary>
        private void Color_dgv(DataTable dt)
        {
            int i = 0;

            try
            {

                foreach (DataRow rw in dt.Rows)
                {
                    try
                    {

                        string expression1 = " REMIT_CODE='" + dGV.Rows[i].Cells["PublicNumber"].Value.ToString().Trim().Replace("'", "''") + "'";

                        // Select with only a filter returns the matches. A count of zero skips the
                        // row without an exception.
                        if (dt_Check_Remit_Sync_Mohet_SEND.Select(expression1).Length > 0)
                        {
                            try
                            {
                                string sortOrder1 = "REMIT_CODE ASC";

                                DataRow[] foundRowsd1 = dt_Check_Remit_Sync_Mohet_SEND.Select(expression1, sortOrder1);



                                // YellowGreen marks a remittance already recorded in
                                // Remit_Sync_Send. Orange marks a match whose stored REMIT_CODE is
                                // blank after trimming.
                                if (foundRowsd1[0]["REMIT_CODE"].ToString().Trim() != string.Empty)
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        try
                                        {
                                            dGV.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;
                                        }
                                        catch
                                        {

                                        }
                                    }));
                                }
                                else
                                {
                                    this.Invoke(new MethodInvoker(() =>
                                    {
                                        try
                                        {
                                            dGV.Rows[i].DefaultCellStyle.BackColor = Color.Orange;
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
                    // The index keeps growing in step with the data rows, so a failed row does not
                    // shift later colours onto the wrong grid rows.
                    i++;
                }

            }
            catch
            {

            }
        }




        /// <summary>
        /// Forwards one remittance from the stored agentRequest reply to IBSoftNetworkProvider as
        /// an outgoing transfer. It relies on resultData having been set by set_dataSend. When
        /// result is not 1, or the reply does not deserialize, it does nothing.
        /// </summary>
        private void Send_Sync()
        {
            try
            {
                Rootobject_Remit_Send resultSS = JsonConvert.DeserializeObject<Rootobject_Remit_Send>(resultData);
                if (resultSS.result == 1)
                {

                    // The provider and list are created before the UI read. The Transfer fields
                    // are filled inside Invoke further down.
                    IBSoftNetworkProvider v = new IBSoftNetworkProvider();


                    List<Transfers> transferList = new List<Transfers>();
                    Transfers Transfer = new Transfers();



                    this.Invoke(new MethodInvoker(() =>
                    {


                        try
                        {
                            // Only the first SyncData row is used, so each call sends exactly one
                            // transfer. If any conversion below throws, nothing is sent.
                            Transfer.TheNumber = Convert.ToInt64(resultSS.SyncData.Rows[0]["TheNumber"].ToString());

                            Transfer.RemittanceAmount = Convert.ToDouble(resultSS.SyncData.Rows[0]["RemittanceAmount"].ToString());

                            Transfer.RemittanceCurrencyName = resultSS.SyncData.Rows[0]["RemittanceCurrencyName"].ToString();


                            Transfer.ReceiverName = resultSS.SyncData.Rows[0]["ReceiverName"].ToString(); ;

                            Transfer.ReceiverPhone = resultSS.SyncData.Rows[0]["ReceiverPhone"].ToString();

                            Transfer.SenderName = resultSS.SyncData.Rows[0]["SenderName"].ToString();

                            Transfer.SenderPhone = resultSS.SyncData.Rows[0]["SenderPhone"].ToString();

                            // TheDate must be text in exact day/month/year form, e.g.
                            // "05/03/2024"; anything else throws and nulls Transfer.
                            Transfer.TheDate = DateTime.ParseExact(resultSS.SyncData.Rows[0]["TheDate"].ToString(), "dd/MM/yyyy", null);


                            Transfer.SoucrceName = resultSS.SyncData.Rows[0]["SoucrceName"].ToString();


                            Transfer.TheTarget = resultSS.SyncData.Rows[0]["TheTarget"].ToString();


                            Transfer.Notes = resultSS.SyncData.Rows[0]["Notes"].ToString();





                            // Conversions here use the current culture's number format, so a
                            // decimal separator that differs from it can throw and cancel the
                            // send.
                            Transfer.ExchangerAccountAmount = Convert.ToDouble(resultSS.SyncData.Rows[0]["ExchangerAccountAmount"].ToString());

                            Transfer.ExchangerAccountCurrencyName = resultSS.SyncData.Rows[0]["ExchangerAccountCurrencyName"].ToString();

                            Transfer.RemittancePurpose = resultSS.SyncData.Rows[0]["RemittancePurpose"].ToString();

                            if (Convert.ToDouble(resultSS.SyncData.Rows[0]["AgentCommission"].ToString()) == 0)
                            {
                                Transfer.AgentCommission = 0;
                            }
                            else
                            {
                                Transfer.AgentCommission = Convert.ToDouble(resultSS.SyncData.Rows[0]["AgentCommission"].ToString());
                            }

                            Transfer.CommissionCurrency = resultSS.SyncData.Rows[0]["CommissionCurrency"].ToString();
                            Transfer.CenterCommission = Convert.ToDouble(resultSS.SyncData.Rows[0]["CenterCommission"].ToString());

                            Transfer.PublicNumber = Convert.ToInt64(resultSS.SyncData.Rows[0]["PublicNumber"].ToString());
                        }
                        catch
                        {
                            // Setting Transfer to null is how the UI-thread lambda reports a
                            // failed conversion to the worker code after Invoke returns.
                            Transfer = null;
                        }


                    }));


                    // The null check must come after Invoke, which waits for the lambda, so
                    // Transfer is final by this point.
                    if (Transfer == null) return;
                    transferList.Add(Transfer);


                    try
                    {

                        // The list holds exactly one transfer here, so the call carries a
                        // one-element array.
                        IBS.Services.MethodResult result = v.AddOutgoingTransfers(transferList.ToArray());

                        try
                        {
                            // A null Result is reported with its State in a message. A non-null
                            // Result with State false shows nothing.
                            if (result.Result != null)
                            {
                                if (result.State)
                                {
                                    try
                                    {
                                        // Only the last grid row (dt_view row count minus 1) is
                                        // coloured. With an empty dt_view the index is -1, so the
                                        // call throws and the catch ignores it.
                                        this.Invoke(new MethodInvoker(() => dGV.Rows[dt_view.Rows.Count - 1].DefaultCellStyle.BackColor = Color.YellowGreen));
                                    }
                                    catch
                                    {

                                    }
                                    DataAccessLayer DAL = new DataAccessLayer();
                                    try
                                    {
                                        // Writes the synced record to Remit_Sync_Send, tagged
                                        // FromSnd 'Mohet'. Text values have single quotes doubled.
                                        // TheNumber goes through Convert.ToInt64, so a non-numeric
                                        // value throws and skips the insert, but the success
                                        // message below still shows. This table is what
                                        // set_dataSend reads to mark rows YellowGreen.
                                        DAL.InsertAndUpdate_Data("insert into Remit_Sync_Send (TheNumber,REMIT_CODE,REMIT_DATE,MyResult_State,MyResult_Description,FromSnd) values ('" + Convert.ToInt64(resultSS.SyncData.Rows[0]["TheNumber"].ToString().Trim()) + "','" + resultSS.SyncData.Rows[0]["PublicNumber"].ToString().Trim().Replace("'", "''") + "','" + resultSS.SyncData.Rows[0]["TheDate"].ToString().Trim().Replace("'", "''") + "','" + result.State.ToString() + "','" + result.Description.ToString().Replace("'", "''") + "','Mohet'  )");

                                    }
                                    catch
                                    {

                                    }

                                    // The message joins State, Result, Description and ExtraInfo
                                    // with slashes. It is shown only on a successful sync.
                                    MessageBox.Show(" المزامنة إلى نظام الصراف " + result.State.ToString() + "  /  " + result.Result + "  /  " + result.Description + "  /  " + result.ExtraInfo + "");
                                }

                            }
                            else
                            {

                                MessageBox.Show("المزامنة إلى نظام الصراف صادر " + result.State.ToString() + " ");
                            }
                        }
                        catch
                        {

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
        /// Asks the API for the fee on the current amount and currency, running on a worker thread
        /// started by get_Amol. It reads the inputs and writes the results through Invoke, and
        /// quits silently when the amount is not a valid number or the call fails.
        /// </summary>
        private void Get_FEE_AMOUNT()
        {
            try
            {
                object input = new object();
                // A fresh request code is generated for each fee lookup and sent as SoourceCode.
                string REQUEST_CODE_ = Program.REQUEST_CODE_();
                string V_ToAgent = "";

                this.Invoke(new MethodInvoker(() =>
                {
                    // StationCode is sent only when panel10 is visible and ToAgent has text;
                    // otherwise it is the empty string.
                    if (panel10.Visible && ToAgent.Text.Trim() != string.Empty)
                    {
                        V_ToAgent = ToAgent.SelectedValue.ToString();
                    }


                }));

                this.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        // If the amount text is not a number, Convert throws and nothing is sent
                        // to getFeeAgent.
                        input = new { invoker = Program.ID_User, Amount = Convert.ToDouble(ORIGINATION_AMOUNT.Text.Trim()), AgenCode1 = Program.UniqCode, AgenCode2 = RegionId.SelectedValue, StationCode = V_ToAgent, localCurrency = ORIGINATION_CURRENCY.SelectedValue, SoourceCode = REQUEST_CODE_, MAC_Address = Program.MAC_Address, PCNAME = Program.PCNAME };

                    }
                    catch
                    {
                        // Setting input to null passes the conversion failure back to the worker
                        // code after Invoke returns.
                        input = null;
                    }
                }));

                if (input == null) return;
                // This local resultData hides the field of the same name, so fee replies never
                // overwrite the agentRequest reply that Send_Sync reads.
                string resultData = new Class2().api_Process("getFeeAgent", input);

                if (resultData != "[]")
                {
                    Amouns r = JsonConvert.DeserializeObject<Amouns>(resultData);

                    this.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            // Fee fields change only while button_Save is enabled, which
                            // button_New_Click sets. A reply that arrives after saving is disabled
                            // leaves the displayed values alone.
                            if (button_Save.Enabled)
                            {

                                FEE_AMOUNT.Text = r.FeeAmount.ToString();
                            }
                        }
                        catch
                        {

                        }
                    }));

                    this.Invoke(new MethodInvoker(() =>
                    {
                        try
                        {
                            if (button_Save.Enabled)
                            {
                                // AgentCommission receives the same FeeAmount value as FEE_AMOUNT.
                                AgentCommission.Text = r.FeeAmount.ToString();
                            }
                        }
                        catch
                        {

                        }
                    }));

                    // A null FeeCurr makes ToString throw here, and the outer catch ends the
                    // method after the amount fields are already filled.
                    if (r.FeeCurr.ToString() != string.Empty)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            try
                            {
                                if (button_Save.Enabled)
                                {

                                    // FEE_CUR_CODE shows the name that Program.S_Curr_Name returns
                                    // for the currency code in the reply.
                                    FEE_CUR_CODE.Text = Program.S_Curr_Name(r.FeeCurr.ToString());
                                }

                            }
                            catch
                            {

                            }
                        }));
                    }


                }

            }
            catch
            {

            }

        }
        /// <summary>
        /// Starts a background fee lookup when both amount and currency have text, then updates the
        /// labels and totals on the UI thread. The total is computed without waiting for the fee
        /// thread, so it can use the fee values that were there before the reply arrives.
        /// </summary>
        private void get_Amol()
        {
            try
            {
                if (ORIGINATION_AMOUNT.Text.Trim() != string.Empty && ORIGINATION_CURRENCY.Text.Trim() != string.Empty)
                {
                    // IsBackground lets the process exit even while a fee request is still
                    // waiting.
                    new Thread(new ThreadStart(Get_FEE_AMOUNT)) { IsBackground = true }.Start();
                }
            }
            catch
            {


            }



            // Clearing the amount also clears its label, so no stale text remains.
            if (ORIGINATION_AMOUNT.Text.Trim() == "")
            {
                label_ORIGINATION_AMOUNT.Text = "";
            }




            try
            {
                // An empty total clears its label before Program.CONV_CHAR is called with the
                // trimmed total and currency.
                if (Total_AMOUNT.Text == "")
                {

                    label_Total_AMOUNT.Text = "";
                }

                Program.CONV_CHAR(Total_AMOUNT.Text.Trim(), ORIGINATION_CURRENCY.Text.Trim(), "");

                Sum_Total_AMOUNT();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Re-runs the fee and total logic when the amount field loses focus. It also calls the
        /// transaction-amount and currency-change handlers so the dependent fields update.
        /// </summary>
        private void ORIGINATION_AMOUNT_Leave(object sender, EventArgs e)
        {
            ORIGINATION_AMOUNT.BackColor = Color.White;

            try
            {
                get_Amol();

            }
            catch
            {

            }

            get_Amol();




            ORIGINATION_CURRENCY.BackColor = Color.White;
            TRANSACTION_AMOUNT_TextChanged(sender, e);

            ORIGINATION_CURRENCY_SelectedIndexChanged(sender, e);

            Sum_Total_AMOUNT();
            // tab is a one-shot flag. When set, focus goes to the currency box and its list opens,
            // then the flag is cleared so later leaves do not jump again.
            if (tab)
            {
                ORIGINATION_CURRENCY.Focus();
                ORIGINATION_CURRENCY.DroppedDown = true;
                tab = false;

            }


        }
        /// <summary>
        /// Same recalculation when the currency box loses focus. Here a set tab flag moves focus on
        /// to AgentCommission.
        /// </summary>
        private void ORIGINATION_CURRENCY_Leave(object sender, EventArgs e)
        {



            try
            {
                get_Amol();
                ORIGINATION_CURRENCY.BackColor = Color.White;

                TRANSACTION_AMOUNT_TextChanged(sender, e);

                ORIGINATION_CURRENCY_SelectedIndexChanged(sender, e);

                Sum_Total_AMOUNT();

                if (tab)
                {


                    AgentCommission.Focus();
                    tab = false;
                }
            }


            catch
            {

            }

        }
        /// <summary>
        /// Opens the search dialog and, on OK, shows the table it returns in the grid and updates
        /// the count label. A cancelled dialog changes nothing.
        /// </summary>
        private void button_show_Click(object sender, EventArgs e)
        {
            try
            {
                Form_NewSearching_custome data_comm = new Form_NewSearching_custome();

                data_comm.dt = new DataTable();

                if (data_comm.ShowDialog() == DialogResult.OK)
                {
                    // dt_view now refers to the dialog's result, so later steps that use dt_view,
                    // such as Send_Sync's row colouring, work on this table.
                    dt_view = data_comm.GetData;



                    dGV.DataSource = dt_view;

                    label_RemitCount.Text = dt_view.Rows.Count.ToString();

                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Finds the remittance whose REMIT_CODE matches the text box in DataTable_Dgv_Remit_Send,
        /// copies it into the entry fields, and rebuilds dt_rpt as a single-row copy for the
        /// report.
        /// </summary>
        private void button_Find()
        {
            try
            {
                // Quotes in the entered code are doubled so the filter stays a valid string
                // literal.
                string expression = "REMIT_CODE = '" + REMIT_CODE.Text.Trim().Replace("'", "''") + "'";

                string sortOrder = "REMIT_CODE ASC";


                DataRow[] foundRows = DataTable_Dgv_Remit_Send.Select(expression, sortOrder);

                // When nothing matches, foundRows[0] throws before any field changes, so the form
                // keeps its current contents.
                REMIT_DATE.Text = foundRows[0]["REMIT_DATE"].ToString();
                ORIGINATION_AMOUNT.Text = foundRows[0]["ORIGINATION_AMOUNT"].ToString();
                ORIGINATION_CURRENCY.Text = foundRows[0]["ORIGINATION_CURRENCY"].ToString();
                label_ORIGINATION_AMOUNT.Text = foundRows[0]["label_ORIGINATION_AMOUNT"].ToString();

                SENDER_NAME.Text = foundRows[0]["SENDER_NAME"].ToString();

                SENDER_ADDRESS.Text = foundRows[0]["SENDER_ADDRESS"].ToString();

                SENDER_MOBILE.Text = foundRows[0]["SENDER_MOBILE"].ToString();

                BEN_NAME.Text = foundRows[0]["BEN_FIRST_NAME"].ToString();

                BEN_ADDRESS.Text = foundRows[0]["P_BEN_ADDRESS"].ToString();

                BEN_MOBILE.Text = foundRows[0]["BEN_MOBILE"].ToString();

                AgentCommission.Text = foundRows[0]["AgentComm"].ToString();

                REMIT_SEQ.Text = foundRows[0]["REMIT_SEQ"].ToString();

                COUNTRY.Text = foundRows[0]["P_BEN_COUNTRY"].ToString();

                RegionId.Text = foundRows[0]["RegionId"].ToString(); ;
                PURPOSE_ID.Text = foundRows[0]["P_PUPOSE"].ToString(); ;
                Note_PURPOSE.Text = foundRows[0]["Note_PURPOSE"].ToString();
                PURPOSE_DESCRIPTION.Text = foundRows[0]["PURPOSE_DESCRIPTION"].ToString();
                FEE_AMOUNT.Text = foundRows[0]["FEE_AMOUNT"].ToString();
                FEE_CUR_CODE.Text = foundRows[0]["FEE_CUR_CODE"].ToString();
                GlobalCode.Text = foundRows[0]["SOURCE"].ToString();


                // The report row is built in full before dt_rpt is cleared. If a column is
                // missing, the exception leaves dt_rpt with its previous row, while the text boxes
                // set above keep their new values.
                DataRow drs = dt_rpt.NewRow();

                drs["REMIT_CODE"] = foundRows[0]["REMIT_CODE"].ToString();
                drs["REMIT_DATE"] = foundRows[0]["REMIT_DATE"].ToString();
                drs["RegionId"] = foundRows[0]["RegionId"].ToString();
                drs["RegionName"] = foundRows[0]["RegionName"].ToString();
                drs["ORIGINATION_AMOUNT"] = foundRows[0]["ORIGINATION_AMOUNT"].ToString();
                drs["ORIGINATION_CURRENCY"] = foundRows[0]["ORIGINATION_CURRENCY"].ToString();
                drs["label_ORIGINATION_AMOUNT"] = foundRows[0]["label_ORIGINATION_AMOUNT"].ToString();
                drs["SENDER_NAME"] = foundRows[0]["SENDER_NAME"].ToString();
                drs["SENDER_ADDRESS"] = foundRows[0]["SENDER_ADDRESS"].ToString();
                drs["SENDER_MOBILE"] = foundRows[0]["SENDER_MOBILE"].ToString();
                drs["BEN_FIRST_NAME"] = foundRows[0]["BEN_FIRST_NAME"].ToString();
                drs["P_BEN_ADDRESS"] = foundRows[0]["P_BEN_ADDRESS"].ToString();
                drs["BEN_MOBILE"] = foundRows[0]["BEN_MOBILE"].ToString();
                drs["DELIVER_STATUS"] = foundRows[0]["DELIVER_STATUS"].ToString();
                drs["STATUS"] = foundRows[0]["STATUS"].ToString();
                drs["REMIT_SEQ"] = foundRows[0]["REMIT_SEQ"].ToString();
                drs["P_DEST_AGENT"] = foundRows[0]["P_DEST_AGENT"].ToString();
                drs["P_BEN_COUNTRY"] = foundRows[0]["P_BEN_COUNTRY"].ToString();
                drs["P_BEN_CITY"] = foundRows[0]["P_BEN_CITY"].ToString();
                drs["P_PUPOSE"] = foundRows[0]["P_PUPOSE"].ToString();
                drs["Note_PURPOSE"] = foundRows[0]["Note_PURPOSE"].ToString();
                drs["PURPOSE_DESCRIPTION"] = foundRows[0]["PURPOSE_DESCRIPTION"].ToString();
                drs["AgntCode"] = foundRows[0]["AgntCode"].ToString();
                drs["Agnt_Name"] = foundRows[0]["Agnt_Name"].ToString();
                drs["AgentComm"] = foundRows[0]["AgentComm"].ToString();
                drs["CommissionCurrency"] = foundRows[0]["CommissionCurrency"].ToString();

                drs["CenterCommission"] = foundRows[0]["CenterCommission"].ToString();
                drs["ExchangerAccountAmount"] = foundRows[0]["ExchangerAccountAmount"].ToString();
                drs["ExchangerAccountCurrencyName"] = foundRows[0]["ExchangerAccountCurrencyName"].ToString();

                drs["UserID"] = foundRows[0]["UserID"].ToString();
                drs["Date_Save"] = foundRows[0]["Date_Save"].ToString();
                drs["FEE_AMOUNT"] = foundRows[0]["FEE_AMOUNT"].ToString();
                drs["FEE_CUR_CODE"] = foundRows[0]["FEE_CUR_CODE"].ToString();
                drs["BEN_ID_TYPE"] = foundRows[0]["BEN_ID_TYPE"].ToString();
                drs["BEN_ID_NUMBER"] = foundRows[0]["BEN_ID_NUMBER"].ToString();
                drs["BEN_ISSUE_PLACE"] = foundRows[0]["BEN_ISSUE_PLACE"].ToString();
                drs["RECID_ISSUE_DATE"] = foundRows[0]["RECID_ISSUE_DATE"].ToString();
                drs["BEN_EXP_DATE"] = foundRows[0]["BEN_EXP_DATE"].ToString();
                drs["BEN_NATIONALITY"] = foundRows[0]["BEN_NATIONALITY"].ToString();
                drs["SENDER_ID_TYPE"] = foundRows[0]["SENDER_ID_TYPE"].ToString();
                drs["SENDER_ID_NUMBER"] = foundRows[0]["SENDER_ID_NUMBER"].ToString();
                drs["SENDER_ISSUE_PLACE"] = foundRows[0]["SENDER_ISSUE_PLACE"].ToString();
                drs["SENDER_ISSUE_DATE"] = foundRows[0]["SENDER_ISSUE_DATE"].ToString();
                drs["SENDER_EXP_DATE"] = foundRows[0]["SENDER_EXP_DATE"].ToString();
                drs["SENDER_NATIONALITY"] = foundRows[0]["SENDER_NATIONALITY"].ToString();
                drs["SOURCE"] = foundRows[0]["SOURCE"].ToString();
                drs["SoucrceName"] = foundRows[0]["SoucrceName"].ToString();
                drs["ResCode"] = foundRows[0]["ResCode"].ToString();
                drs["ResMsg"] = foundRows[0]["ResMsg"].ToString();
                // Clearing before Add keeps exactly one row in dt_rpt.
                dt_rpt.Rows.Clear();
                dt_rpt.Rows.Add(drs);
            }
            catch
            {

            }
        }
        private void SetReportParameters()
        {
        }

        /// <summary>
        /// Shows the printed receipt for the remittance currently on the form.
        /// </summary>
        private void button_Print_Click(object sender, EventArgs e)
        {
            try
            {


                try
                {
                    // A Status of zero or less stops printing. A non-numeric Status throws, and
                    // the catch lets printing continue with the button still enabled.
                    if (Convert.ToDouble(Status.Text.Trim()) <= 0)
                    {
                        return;
                    }
                    button_Print.Enabled = false;
                }
                catch
                {

                }

                Form_Report_View reportfrm = new Form_Report_View();
                ReportDataSource ds = new ReportDataSource();
                DataTable dt = new DataTable();


                // The report is bound to the DataTable_Send table of dataSet1 through
                // bindingSource1. The name "DataSet1" must match the dataset name the RDLC file
                // expects.
                dt = dataSet1.Tables["DataTable_Send"];

                bindingSource1.DataSource = dt;

                ds.Name = "DataSet1";
                ds.Value = bindingSource1;
                reportfrm.reportViewer1.LocalReport.DataSources.Add(ds);

                // The array size of 23 must equal the number of parameters set below (indices 0 to
                // 22). A null slot or a parameter the report does not define makes SetParameters
                // throw, and the window is never shown.
                Microsoft.Reporting.WinForms.ReportParameter[] reportParameter = new Microsoft.Reporting.WinForms.ReportParameter[23];
                reportParameter[0] = new Microsoft.Reporting.WinForms.ReportParameter("PublicNumber", REMIT_CODE.Text.Trim());
                reportParameter[1] = new Microsoft.Reporting.WinForms.ReportParameter("agentCode", Program.Agnt_Name);
                reportParameter[2] = new Microsoft.Reporting.WinForms.ReportParameter("P_image_copy", "2");
                reportParameter[3] = new Microsoft.Reporting.WinForms.ReportParameter("DeliverStatus", DeliverStatus.Text.Trim());
                reportParameter[4] = new Microsoft.Reporting.WinForms.ReportParameter("recNum", REMIT_SEQ.Text.Trim());
                reportParameter[5] = new Microsoft.Reporting.WinForms.ReportParameter("ReceiverName", BEN_NAME.Text.Trim());
                reportParameter[6] = new Microsoft.Reporting.WinForms.ReportParameter("BEN_ADDRESS", BEN_ADDRESS.Text.Trim());
                reportParameter[7] = new Microsoft.Reporting.WinForms.ReportParameter("ReceiverPhone", BEN_MOBILE.Text.Trim());
                reportParameter[8] = new Microsoft.Reporting.WinForms.ReportParameter("BEN_ID_TYPE", B_ID_TYPE_TXT);
                reportParameter[9] = new Microsoft.Reporting.WinForms.ReportParameter("BEN_ID_NUMBER", B_ID_NUMBER);
                reportParameter[10] = new Microsoft.Reporting.WinForms.ReportParameter("SenderName", SENDER_NAME.Text.Trim());
                reportParameter[11] = new Microsoft.Reporting.WinForms.ReportParameter("SENDER_ADDRESS", SENDER_ADDRESS.Text.Trim());
                reportParameter[12] = new Microsoft.Reporting.WinForms.ReportParameter("SenderPhone", SENDER_MOBILE.Text.Trim());
                reportParameter[13] = new Microsoft.Reporting.WinForms.ReportParameter("TheDate", REMIT_DATE.Text.Trim());
                reportParameter[14] = new Microsoft.Reporting.WinForms.ReportParameter("RemittanceAmount", ORIGINATION_AMOUNT.Text.Trim());
                reportParameter[15] = new Microsoft.Reporting.WinForms.ReportParameter("RemittanceCurrencyName", ORIGINATION_CURRENCY.Text.Trim());
                reportParameter[16] = new Microsoft.Reporting.WinForms.ReportParameter("label_ORIGINATION_AMOUNT", label_ORIGINATION_AMOUNT.Text.Trim());
                reportParameter[17] = new Microsoft.Reporting.WinForms.ReportParameter("AgentCommission", AgentCommission.Text.Trim());
                reportParameter[18] = new Microsoft.Reporting.WinForms.ReportParameter("FeeCurr", FEE_CUR_CODE.Text.Trim());
                reportParameter[19] = new Microsoft.Reporting.WinForms.ReportParameter("Notes", PURPOSE_DESCRIPTION.Text.Trim());
                reportParameter[20] = new Microsoft.Reporting.WinForms.ReportParameter("RemittancePurpose", PURPOSE_ID.Text.Trim());
                reportParameter[21] = new Microsoft.Reporting.WinForms.ReportParameter("ID_User", Program.ID_User);
                // P_DateTime is Program.sysDate followed by the current time; the format string
                // starts with a space, so the two parts are separated, e.g. "… 14:05:09".
                reportParameter[22] = new Microsoft.Reporting.WinForms.ReportParameter("P_DateTime", Program.sysDate + DateTime.Now.ToString(" HH:mm:ss"));
                reportfrm.reportViewer1.LocalReport.ReportEmbeddedResource = "ElreRex.Report_Send.rdlc";

                reportfrm.reportViewer1.LocalReport.SetParameters(reportParameter);

                reportfrm.reportViewer1.Refresh();

                reportfrm.reportViewer1.ZoomPercent = 100;
                // The report window opens without blocking, and the grid is re-enabled straight
                // away.
                reportfrm.Show();
                dGV.Enabled = true;

            }
            catch
            {

            }
        }
        /// <summary>
        /// Prepares the form for a new remittance. It enables Save, disables Print, clears the
        /// fields, takes a new request code, and unlocks the inputs.
        /// </summary>
        private void button_New_Click(object sender, EventArgs e)
        {
            REMIT_CODE.Text = "";
            REMIT_DATE.Text = "";
            REMIT_SEQ.Text = "";
            button_Save.Enabled = true;
            button_Print.Enabled = false;
            Clear_text();
            REQUEST_CODE = Program.REQUEST_CODE_();

            Locked_text(false, true);

            try
            {
                // The default region comes from Program.Region. A value that is not numeric or is
                // not in the list is ignored.
                RegionId.SelectedValue = Convert.ToInt32(Program.Region);
            }
            catch
            { }

            try
            {
                ORIGINATION_AMOUNT.Focus();
                // The currency box is preselected to value 886. If that value is not in the list,
                // the exception is ignored.
                ORIGINATION_CURRENCY.SelectedValue = 886;
            }
            catch
            { }

            // Focus is set again outside the try so the amount box gets focus even if the region
            // or currency step failed.
            ORIGINATION_AMOUNT.Focus();
        }

        private void REMIT_CODE_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Clears the form and search fields, then reloads the list on a background thread. The
        /// grid fills in later, when set_dataSend finishes.
        /// </summary>
        private void button_Update_Click(object sender, EventArgs e)
        {
            try
            {
                Clear_text();
            }
            catch
            {

            }
            try
            {
                REMIT_CODE.Text = "";
                REMIT_DATE.Text = "";
                DeliverStatus.Text = "";
                textBox_Search.Text = "";
            }
            catch
            {

            }

            try
            {
                new Thread(new ThreadStart(set_dataSend)) { IsBackground = true }.Start();
            }

            catch
            {

            }

        }
    }
}

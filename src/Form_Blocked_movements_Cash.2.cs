/*
 * Handles report printing and grid selection for a cash-wallet movements form. The print handler
 * turns two radio buttons into a transaction-type code and sends it to the "Get_tamTrans" call.
 * The date range and session values from Program go with it. The JSON reply becomes a DataTable,
 * shown in a report viewer with one of two embedded RDLC layouts. A grid cell click copies the
 * chosen row into the S_ detail controls, and Enter in either wallet-id box runs the matching
 * search only when that box has text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using Microsoft.Reporting.WinForms;

namespace ElreRex
{
    public partial class Form_Blocked_movements_Cash : Form
    {
        private void button_Print_Rpt_Click(object sender, EventArgs e)
        {
            // Code "1" is the default, so the request still asks for type 1 when neither radio is
            // checked; credit maps to "2" and deposit to "1".
            string type_trans = "1";
            if (radio_tamCredit.Checked ==true)
            {
                type_trans = "2";
            }
            else if(radio_tamDeposit.Checked == true)
            {
                type_trans = "1";
            }
            // In a custom format "/" is the culture's date separator, so a culture that uses "-"
            // would give dashes; the Replace turns them back into slashes before sending.
            var postdata = new { AGNT_CODE = Program.AgntCode.ToString(), ID_User = Program.ID_User, Brcode = Program.Brcode.ToString(), Trans_Type = type_trans, 
                FromDate = FromDate.Value.Date.ToString("yyyy/MM/dd").Replace("-", "/"), toDate = toDate.Value.Date.ToString("yyyy/MM/dd").Replace("-", "/"), MAC_ADDRESS = Program.MAC_Address, PCNAME = Program.PCNAME };


            //send request to server
            try
            {
                Class2 newT2 = new Class2();
                string message = newT2.api_Process("Get_tamTrans", postdata);
                // Only the exact text "[]" counts as no rows. Anything else goes to DataTable
                // deserialization, and a failure there is shown to the agent.
                if (message != "[]")
                {
                    // The table's columns come straight from the JSON keys, so they must match the
                    // fields the RDLC's DataSet1 expects.
                    DataTable dt = JsonConvert.DeserializeObject<DataTable>(message);
                    Form_Report_View frm2 = new Form_Report_View();

                    // Both branches bind the same table under the name DataSet1 and differ only in
                    // title text and layout resource; if neither radio is checked here, the
                    // fetched data is not shown.
                    ReportDataSource rdase3 = new ReportDataSource();
                    if (radio_tamDeposit.Checked == true)
                    {
                        rdase3.Name = "DataSet1";
                        rdase3.Value = dt;
                        // All nine names must match parameters declared in the chosen report
                        // definition.
                        ReportParameter[] paras = new ReportParameter[9];
                        paras[0] = new ReportParameter("fromDate", FromDate.Value.Date.ToString("yyyy/MM/dd"));
                        paras[1] = new ReportParameter("toDate", toDate.Value.Date.ToString("yyyy/MM/dd"));
                        paras[2] = new ReportParameter("User", Program.ID_User);
                        // The print stamp is the local machine time at the moment of the click.
                        paras[3] = new ReportParameter("Date_print", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                        paras[4] = new ReportParameter("AgentName", Program.Agnt_Name);
                        paras[5] = new ReportParameter("BranchName", Program.Brcode.ToString());
                        paras[6] = new ReportParameter("ReportTitle", "تقرير حركات الإيداع لمحفظة كاش");
                        paras[7] = new ReportParameter("TEL_NUM", "-");
                        paras[8] = new ReportParameter("FAX_NUM", "-");
                        // Data source, layout resource and parameters are all set before Refresh,
                        // so the viewer renders with them.
                        frm2.reportViewer1.LocalReport.DataSources.Add(rdase3);
                        frm2.reportViewer1.LocalReport.ReportEmbeddedResource = "ElreRex.Report_TamCash_Mohet_E.rdlc";
                        frm2.reportViewer1.LocalReport.SetParameters(paras);
                        frm2.reportViewer1.LocalReport.Refresh();
                        frm2.reportViewer1.Refresh();
                        frm2.Show();
                    }
                    else if (radio_tamCredit.Checked == true)
                    {
                        rdase3.Name = "DataSet1";
                        rdase3.Value = dt;
                        ReportParameter[] paras = new ReportParameter[9];
                        paras[0] = new ReportParameter("fromDate", FromDate.Value.Date.ToString("yyyy/MM/dd"));
                        paras[1] = new ReportParameter("toDate", toDate.Value.Date.ToString("yyyy/MM/dd"));
                        paras[2] = new ReportParameter("User", Program.ID_User);
                        paras[3] = new ReportParameter("Date_print", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                        paras[4] = new ReportParameter("AgentName", Program.Agnt_Name);
                        paras[5] = new ReportParameter("BranchName", Program.Brcode.ToString());
                        paras[6] = new ReportParameter("ReportTitle", "تقرير حركات السحب من المحفظة");
                        paras[7] = new ReportParameter("TEL_NUM", "-");
                        paras[8] = new ReportParameter("FAX_NUM", "-");
                        frm2.reportViewer1.LocalReport.DataSources.Add(rdase3);
                        frm2.reportViewer1.LocalReport.ReportEmbeddedResource = "ElreRex.Report_TamCash_Mohet_S.rdlc";
                        frm2.reportViewer1.LocalReport.SetParameters(paras);
                        frm2.reportViewer1.LocalReport.Refresh();
                        frm2.reportViewer1.Refresh();
                        frm2.Show();
                    }
                }


            }
            catch (Exception ex)
            {
                // A failure in the request, the deserialization or the report setup reaches here
                // and is shown only as its message text.
                MessageBox.Show(ex.Message);
            }


        }



        /// <summary>
        /// For a header click e.RowIndex is -1, the row indexer throws, and the catch below leaves
        /// every control unchanged.
        /// </summary>
        private void S_dGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try {
                Type_copy = "2";
                // The wallet box shows account and client name joined by one space.
                S_Text_IDWallet.Text = S_dGV.Rows[e.RowIndex].Cells["CLIENT_ACC"].FormattedValue.ToString() + " " + S_dGV.Rows[e.RowIndex].Cells["CLIENT_NAME"].FormattedValue.ToString();
                S_SEQ.Text = S_dGV.Rows[e.RowIndex].Cells["TRANS_SEQ"].FormattedValue.ToString();
                S_TRA_DATE.Text = S_dGV.Rows[e.RowIndex].Cells["TRA_DATE"].FormattedValue.ToString();
                S_Text_Amount.Text = S_dGV.Rows[e.RowIndex].Cells["AMOUNT"].FormattedValue.ToString();
                comboBox4.Text = S_dGV.Rows[e.RowIndex].Cells["CURR_NAME"].FormattedValue.ToString();
                S_SEQ.Text = S_dGV.Rows[e.RowIndex].Cells["TRANS_SEQ"].FormattedValue.ToString();

                S_Label_Details.Text = S_dGV.Rows[e.RowIndex].Cells["CLIENT_ACC"].FormattedValue.ToString() + " " + S_dGV.Rows[e.RowIndex].Cells["CLIENT_NAME"].FormattedValue.ToString();
                // This step only turns the print button on, so a row with a blank name leaves it
                // in whatever state it had.
                if (S_dGV.Rows[e.RowIndex].Cells["CLIENT_NAME"].FormattedValue.ToString().Trim() != "")
                {
                    S_button_Print.Enabled = true;
                }
                // S_Text_Amount must already hold this row's amount, because the words text is
                // built from that box and the row's currency name.
                S_Text_Amount_Word.Text = Woard_Amount(S_Text_Amount, S_dGV.Rows[e.RowIndex].Cells["CURR_NAME"].FormattedValue.ToString());
            }
            catch { }
        }

        private void E_Text_IDWallet_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on a blank box does nothing; otherwise the deposit-side search runs as if its
            // button were clicked.
            if (E_Text_IDWallet.Text.Trim() != "" && e.KeyCode == Keys.Return)
            {
                E_searchButton_Click(sender, e);
            }
        }

        private void S_Text_IDWallet_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule for the withdrawal-side box and its search handler.
            if (S_Text_IDWallet.Text.Trim() != "" && e.KeyCode == Keys.Return)
            {
                S_searchButton_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and may be null when the form has
            // none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Pays out a remittance and pushes paid remittances to the IBSLinkService provider.
 * button_Save_Click validates the beneficiary's identity fields and asks for confirmation. It then
 * sends the payout through Class2.api_Process, to "paidRemit" when Srvc is "1" and to
 * "execExtRemit" otherwise. On a result of 1 it starts Send_Sync, saves images, may show a receipt
 * and resets the form. The raw response is kept in the shared resultData field, which Send_Sync
 * deserializes on its own thread, so resultData has to be set before that thread starts.
 * Send_Sync_LAT pushes every selected grid row, logs accepted ones in Remit_Sync_Transfer and
 * tallies outcomes in sys_send and sys_M.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ElreRex
{
    public partial class Form_Transfer_money : Form
    {
        /// <summary>
        /// Runs every check first, stopping at the first failure with a message and focus on the
        /// offending control. It sends the request only after the user confirms. Any exception not
        /// caught by an inner block reaches the outer catch, which re-enables dGV and button_Save
        /// and shows the exception text.
        /// </summary>
        void button_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or blank remittance code stops the save silently, with no message
                // shown.
                if (REMIT_CODE.Text.Trim() == string.Empty) return;// تحقق من رقم الحوالة
                // For any service other than "11" the birth date is unchecked and its panel
                // hidden, so P_Birth_Date is later sent as "". A null SelectedValue throws here
                // and goes to the outer catch.
                if (Srvc.SelectedValue.ToString() != "11")
                {
                    birthDate.Checked = false;
                    panel_prth.Visible = false;
                }
                try
                {
                    // Clears the placeholder prompt so that it is not sent as a mobile number and
                    // the empty-mobile check further down can catch it.
                    if (BEN_MOBILE2.Text.Trim() == "أدخل موبايل المستلم") BEN_MOBILE2.Text = "";
                }
                catch (Exception)
                {
                }
                try
                {
                    // Defaults the ID type to 1 when nothing is selected, so the length check
                    // below has a value to pass to CHECK_ListIDS_LENGTH.
                    if (BEN_ID_TYPE.SelectedValue == DBNull.Value || BEN_ID_TYPE.SelectedValue == null) BEN_ID_TYPE.SelectedValue = 1;
                }
                catch (Exception)
                {
                }
                if (BEN_ID_NUMBER.Text.Trim() != "")
                {
                    // The check returns text split on '#'. A first part of "0" means the number is
                    // rejected, and the second part is the message shown. For example, "0#text"
                    // shows "text" and stops the save.
                    string[] cs = Program.CHECK_ListIDS_LENGTH(BEN_ID_NUMBER.Text.Trim(), BEN_ID_TYPE.SelectedValue.ToString()).ToString().Split('#');
                    if (cs[0] == "0")
                    {
                        CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", cs[1]);
                        BEN_ID_NUMBER.Focus();
                        return;
                    }
                }
                // This runs only when both pickers are checked. The expiry date must fall after
                // the issue date and at least 360 days later.
                if (RECID_ISSUE_DATE.Checked && BEN_EXP_DATE.Checked)//RECID_ISSUE_DATE والتحقق من تاريخ الانتهاء وتاريخ الاصدار
                {
                    // The day count comes from the full difference including time of day, and
                    // .Days truncates. For example, an issue date 20 days after one expiry date,
                    // with expiry a year later less 10 days, gives 355 days and is rejected by the
                    // 360-day rule.
                    TimeSpan ss = BEN_EXP_DATE.Value - RECID_ISSUE_DATE.Value;
                    int diff = ss.Days;
                    if (BEN_EXP_DATE.Value.Date <= RECID_ISSUE_DATE.Value.Date)
                    {
                        CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "تاريخ الانتهاء غير صحيح");// تحقق من اصلاحية الوثيقة
                        BEN_EXP_DATE.Focus();
                        return;
                    }
                    if (diff < 360)
                    {
                        CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "تاريخ الانتهاء غير صحيح");// تحقق من اصلاحية الوثيقة
                        BEN_EXP_DATE.Focus();
                        return;
                    }
                    if (RECID_ISSUE_DATE.Checked == false) RECID_ISSUE_DATE.Checked = true;
                    if (BEN_EXP_DATE.Checked == false) BEN_EXP_DATE.Checked = true;
                }
                try
                {
                    // Service "11" requires a birth date. The picker is shown and checked before
                    // returning, so the next click passes this check with whatever date the picker
                    // then holds.
                    if (Srvc.SelectedValue.ToString() == "11")
                    {
                        if (!birthDate.Checked)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال تاريخ الميلاد");// تحقق من تم ادخال تاريخ الميلاد
                            birthDate.Visible = true;
                            birthDate.Checked = true;
                            birthDate.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                // For every service except "1" the beneficiary details below are required. Each
                // check sits in its own empty catch, so an exception inside one skips only that
                // check and the next check still runs.
                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        if (BEN_ID_TYPE.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإختيار هوية المستلم");// تحقق من تم اختيار نوع هوية المستلم
                            BEN_ID_TYPE.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        // The ID number is trimmed before testing, so spaces alone count as empty.
                        // The place, address and mobile checks below compare the raw text.
                        if (BEN_ID_NUMBER.Text.Trim() == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال رقم هوية المستلم");// تحقق من تم ادخال رقم هوية المستلم
                            BEN_ID_NUMBER.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        if (BEN_ISSUE_PLACE.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال مكان إصدار هوية المستلم");// تحقق من تم ادخال مكان اصدار هوية المستلم
                            BEN_ISSUE_PLACE.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }
                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        if (BEN_ADDRESS.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال عنوان المستلم");// تحقق من تم ادخال عنوان المستلم
                            BEN_ADDRESS.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        // This also catches the placeholder mobile text, because it was cleared to
                        // "" at the top of the method.
                        if (BEN_MOBILE2.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال موبايل المستلم");// تحقق من تم ادخال موبايل المستلم
                            BEN_MOBILE2.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        // Uses the picker's Text rather than Checked, following the same rule as
                        // the other required fields for non-"1" services.
                        if (RECID_ISSUE_DATE.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال تاريخ إصدار الهوية");
                            RECID_ISSUE_DATE.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        if (BEN_EXP_DATE.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإدخال تاريخ إنتهاء الهوية");
                            BEN_EXP_DATE.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    if (Srvc.SelectedValue.ToString() != "1")
                    {
                        if (BEN_NATIONALITY.Text == string.Empty)
                        {
                            CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإختيار جنسية المستلم");// تحقق من تم اختيار الجنسية
                            BEN_NATIONALITY.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                }

                // Eshaaar carries warning text from elsewhere in the form. When it is not empty,
                // the user must accept the warning dialog or the save stops here.
                if (Eshaaar == "") { }
                else
                {
                    if (CLS_MessagBox.Messag_Data_return_Check("stop", "تحذير ", Eshaaar.ToString()) == true){}
                    else return;
                }

                // The confirmation shows the beneficiary name, amount and currency. Declining
                // returns before any control is disabled or any request is sent.
                if (CLS_MessagBox.Messag_Data_return_Check("info", "صرف حوالة", "تأكيد عملية صرف حوالة للأخ  / " + BEN_NAME.Text.Trim() + "  بمبلغ وقدره/ " + ORIGINATION_AMOUNT.Text.Trim() + " " + ORIGINATION_CURRENCY.Text) == false) return;
                int m;
                // m is 1 when Chek_Serch_Type is checked and 0 otherwise. It is sent as
                // P_Select_Type only on the "paidRemit" path; the other path sends a fixed 1.
                if (Chek_Serch_Type.Checked != true) m = 0; else m = 1;// كيف تبحث عن العميل اللي بيستلم الحوالة الحالة
                // The button is disabled before the network call. Every failure path below, and
                // the outer catch, turns it back on.
                button_Save.Enabled = false;
                button_Save.Enabled = false;
                Program.REQUEST_CODE_();
                Class2 Httpclint = new Class2();
                // Cleared before the call so that Send_Sync never reads the previous remittance's
                // response if this call fails to assign a new one.
                resultData = "";
                // Service "1" sends the shorter "paidRemit" payload. All other services send the
                // fuller "execExtRemit" payload with sender, amount and birth date.
                if (Srvc.SelectedValue.ToString() == "1")
                {
                    // Dates are sent as day/month/year text, or as "" when their picker is
                    // unchecked. Here the issue place goes out under the key
                    // P_Ben_ID_Issue_Country.
                    var tabels = new
                    {
                        P_user_Code = Program.ID_User.ToString().Trim(),
                        P_Remt_Seq = REMIT_CODE.Text.Trim(),
                        P_Rep_Type = "1",
                        P_Notes = PURPOSE_DESCRIPTION.Text.Trim(),
                        P_Ben_Mobile = BEN_MOBILE2.Text.Trim(),
                        P_BenType = Convert.ToInt32(Srvc.SelectedValue),//نوع الإستلام
                        P_Ben_ID_Type = BEN_ID_TYPE.SelectedValue,
                        P_Ben_ID_Number = BEN_ID_NUMBER.Text.Trim(),
                        P_Ben_ID_Issue_Date = !RECID_ISSUE_DATE.Checked ? "" : RECID_ISSUE_DATE.Value.ToString("dd/MM/yyyy"),
                        P_Ben_ID_EXpiry_Date = !BEN_EXP_DATE.Checked ? "" : BEN_EXP_DATE.Value.ToString("dd/MM/yyyy"),
                        P_Ben_ID_Issue_Country = BEN_ISSUE_PLACE.Text.Trim(),
                        P_Select_Type = m,// كيف تبحث عن العميل اللي بيستلم الحوالة الحالة 
                        P_Ben_Address = BEN_ADDRESS.Text.Trim(),
                        P_MAC_Address = Program.MAC_Address,
                        P_PCNAME = Program.PCNAME,
                    };
                    object json = tabels;
                    resultData = Httpclint.api_Process("paidRemit", json);
                }
                else
                {
                    var Table2 = new
                    {
                        P_user_Code = Program.ID_User.ToString().Trim(),
                        P_Remt_Seq = REMIT_CODE.Text.Trim(),//رقم الحوالة المطلوب صرفها/ تسليمها للعميل
                        P_Rep_Type = "1",
                        P_Notes = PURPOSE_DESCRIPTION.Text.Trim(),
                        P_Ben_Mobile = BEN_MOBILE2.Text.Trim(),
                        P_BenType = Convert.ToInt32(Srvc.SelectedValue),//نوع الإستلام
                        P_Ben_ID_Type = BEN_ID_TYPE.SelectedValue,
                        P_Ben_ID_Number = BEN_ID_NUMBER.Text.Trim(),
                        P_Ben_ID_Issue_Date = !RECID_ISSUE_DATE.Checked ? "" : RECID_ISSUE_DATE.Value.ToString("dd/MM/yyyy"),
                        P_Ben_ID_EXpiry_Date = !BEN_EXP_DATE.Checked ? "" : BEN_EXP_DATE.Value.ToString("dd/MM/yyyy"),
                        P_Ben_ID_Issue_Place = BEN_ISSUE_PLACE.Text.Trim(),
                        P_HASH_IMG5 = Program.UniqCode,
                        P_ACT_Url = "",
                        P_Sender_Name = SENDER_NAME.Text.Trim(),
                        P_Ben_Name = BEN_NAME.Text.Trim(),
                        P_Nationality = "967",// الجنسية المستلم للحوالة
                        P_Select_Type = 1,
                        P_Ben_Address = BEN_ADDRESS.Text.Trim(),
                        P_Sender_Mobile = SENDER_MOBILE.Text.Trim(),
                        P_Birth_Date = !birthDate.Checked ? "" : birthDate.Value.ToString("dd/MM/yyyy"),
                        POR_IS_SSNAD_ALIEN = 1,
                        P_CURRENCYID = curr,
                        P_ORIGINATION_AMOUNT = Convert.ToDouble(ORIGINATION_AMOUNT.Text.Trim()),
                        P_BEN_BIRTHCOUNTRY_ID = "0",
                        P_MAC_Address = Program.MAC_Address,
                        P_PCNAME = Program.PCNAME,
                    };
                    object json = Table2;
                    resultData = Httpclint.api_Process("execExtRemit", json);
                }
                // A literal "[]" response is treated as no answer. The button is re-enabled and a
                // failure message is shown.
                if (resultData != "[]")
                {
                    // result 1 means the payout succeeded. Any other value shows stMsg, re-enables
                    // the button and stops, leaving the form as entered so it can be retried.
                    Rootobject_Select_RemitToPid root = Newtonsoft.Json.JsonConvert.DeserializeObject<Rootobject_Select_RemitToPid>(resultData);
                    if (root.result != 1)
                    {
                        button_Save.Enabled = true;
                        CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", root.stMsg.ToString());
                        return;
                    }
                    if (root.result == 1)
                    {
                        CLS_MessagBox.Messag_Data_Resualt_iformatin("info", root.stMsg.ToString());
                        // مزامنة الحوالة
                        try
                        {
                            // Starts Send_Sync as a background thread. Send_Sync reuses resultData
                            // from this call rather than fetching the remittance again.
                            this.Invoke((MethodInvoker)(() =>
                            {
                                Thread myThr = new Thread(Send_Sync);
                                myThr.IsBackground = true;
                                myThr.Start();
                            }));
                        }
                        catch { }
                        try
                        {
                            // save_img runs after a successful payout, and its exceptions are
                            // ignored so they cannot block the receipt or the reset.
                            save_img();
                        }
                        catch { }

                        // طباعة إيصال الاستلام 
                        try
                        {
                            // The receipt is built only when the first SyncData entry reports
                            // "paid". An empty or missing SyncData throws into the empty catch,
                            // which skips the receipt, but the form reset still runs.
                            if (root.SyncData[0].DeliverStatus.ToString().Trim() == "paid")// تحقق من حالة الحوالة
                            {
                                DeliverStatus.Text = "paid";
                                Form_Report_View get = new Form_Report_View();
                                // There are 27 parameters, indexed 0 to 26. Their names must match
                                // the parameters declared in the embedded Report_resvCopy report,
                                // or SetParameters fails and the receipt is skipped by the
                                // surrounding catch.
                                ReportParameter[] param = new ReportParameter[27];
                                param[0] = new ReportParameter("P_image_copy", "1");
                                param[1] = new ReportParameter("PublicNumber", REMIT_CODE.Text.Trim());// رقم الحوالة
                                param[2] = new ReportParameter("TheDate", Program.sysDate.ToString()); // تاريخ استلام الحوالة 
                                param[3] = new ReportParameter("RemittanceAmount", ORIGINATION_AMOUNT.Text.Trim());// المبلغ المسلم للعميل
                                param[4] = new ReportParameter("RemittanceCurrencyName", ORIGINATION_CURRENCY.Text.Trim());// عملة المبلغ المسلم للعميل
                                param[5] = new ReportParameter("SenderName", SENDER_NAME.Text.Trim());// اسم المرسل للحوالة 
                                param[6] = new ReportParameter("SenderPhone", SENDER_MOBILE.Text.Trim());// رقم موبايل المرسل للحوالة
                                param[7] = new ReportParameter("ReceiverName", BEN_NAME.Text.Trim());// اسم المستلم للحوالة
                                param[8] = new ReportParameter("ReceiverPhone", BEN_MOBILE.Text.Trim());// رقم موبايل المستلم للحوالة
                                param[9] = new ReportParameter("recNum", REMIT_SEQ.Text.Trim()); // رقم الدفعة ** على أنه رقم الطلب **
                                param[10] = new ReportParameter("DeliverStatus", DeliverStatus.Text.Trim()); // حالة الحوالة
                                param[11] = new ReportParameter("Notes", PURPOSE_DESCRIPTION.Text.Trim());// غرض الحوالة 
                                param[12] = new ReportParameter("SoucrceName", Program.Agnt_Name);// الوكيل المسلم للحوالة
                                param[13] = new ReportParameter("RegionName", RegionId.Text.Trim());// منطقة الدفع
                                param[14] = new ReportParameter("RemittancePurpose", PURPOSE_ID.Text.Trim()); // غرض الحوالة
                                param[15] = new ReportParameter("FeeAmount", FEE_AMOUNT.Text.Trim() + " " + RECEIPT_CURR_ID.Text.Trim());// مبلغ العمولة
                                param[16] = new ReportParameter("USERID", Program.ID_User.ToString());
                                param[17] = new ReportParameter("BEN_ID_TYPE", BEN_ID_TYPE.Text.Trim());
                                param[18] = new ReportParameter("BEN_ID_NUMBER", BEN_ID_NUMBER.Text.Trim());
                                param[19] = new ReportParameter("GlobalCode", "");
                                param[20] = new ReportParameter("agentCode", "أستلمت من شركة الأفق للصرافة الوكيل /الفرع/ " + Program.Agnt_Name + "الــحــوالــة المـــوضحــة في البيــانات الــتالــيــة:");
                                param[21] = new ReportParameter("BEN_ADDRESS", BEN_ADDRESS.Text.Trim());
                                param[22] = new ReportParameter("SENDER_ADDRESS", "");
                                param[23] = new ReportParameter("label_ORIGINATION_AMOUNT", label_ORIGINATION_AMOUNT.Text.Trim());
                                // Joins Program.sysDate with the local clock time, so the date
                                // part comes from Program and the time part from this machine.
                                param[24] = new ReportParameter("P_DateTime", Program.sysDate + " " + DateTime.Now.ToString("HH:mm:ss"));
                                param[25] = new ReportParameter("P_Srv", Srvc.SelectedValue.ToString());
                                param[26] = new ReportParameter("Note_Agent", Note_Agent.Text.Trim());

                                ReportDataSource rds = new ReportDataSource();
                                try
                                {
                                    // Builds a one-row table holding the two image byte arrays so
                                    // that the report can render them.
                                    DataTable ds = new DataTable();
                                    DataSet1 myDs = new DataSet1();
                                    try
                                    {
                                        // Tables.Add throws if DataSet1 already defines a table
                                        // with this name. The empty catch then lets the code fall
                                        // through and use the existing table.
                                        myDs.Tables.Add("DataTable_img");
                                        myDs.Tables["DataTable_img"].Columns.Add(new DataColumn("img1", typeof(byte[])));
                                        myDs.Tables["DataTable_img"].Columns.Add(new DataColumn("img2", typeof(byte[])));

                                    }
                                    catch { }
                                    ds = myDs.Tables["DataTable_img"];
                                    // Adds exactly one row, with byteImage1 in img1 and byteImage2
                                    // in img2.
                                    ds.Rows.Add(byteImage1, byteImage2);

                                    // This name must match the dataset name referenced inside the
                                    // report definition, or the images do not bind.
                                    rds.Name = "DataSet1";////this is dataset name
                                    rds.Value = ds;
                                }
                                catch { }
                                get.reportViewer1.LocalReport.DataSources.Add(rds);
                                get.reportViewer1.LocalReport.ReportEmbeddedResource = @"ElreRex.Report_resvCopy.rdlc";// " عرض تقرير استلام الحوالة 
                                get.reportViewer1.LocalReport.SetParameters(param);
                                // The report is always prepared, but the viewer is shown, and kept
                                // on top, only when checkBox2 is checked.
                                if (checkBox2.Checked == true)
                                {
                                    get.Show();
                                    get.TopMost = true;
                                }
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            // The grid refresh runs on its own thread, started before the fields
                            // below are cleared. It starts only when both the amount and the
                            // currency text are present.
                            if (ORIGINATION_AMOUNT.Text.Trim() != string.Empty && ORIGINATION_CURRENCY.Text != string.Empty)
                            {
                                Thread myThr = new Thread(set_dataInDgv);
                                myThr.IsBackground = true;
                                myThr.Start();
                            }
                        }
                        catch
                        {
                        }


                        // Locks the beneficiary inputs so the paid remittance cannot be edited or
                        // submitted again.
                        button_Save.Enabled = false;
                        BEN_NAME.ReadOnly = true;
                        BEN_EXP_DATE.Enabled = false;
                        BEN_NATIONALITY.Enabled = false;
                        BEN_MOBILE2.ReadOnly = true;
                        BEN_ADDRESS.ReadOnly = true;
                        BEN_ID_TYPE.Enabled = false;
                        BEN_ID_NUMBER.ReadOnly = true;
                        BEN_ISSUE_PLACE.ReadOnly = true;
                        PURPOSE_DESCRIPTION.ReadOnly = true;

                        // Resets the service selection to "1", the value for which the
                        // beneficiary-detail checks are skipped.
                        Srvc.SelectedValue = 1;

                        //تم طباعة الحوالة تفريغ كل بيانات الحوالة 
                        REMIT_DATE.Text = "";
                        // Clears the remittance identifiers and amounts used by the receipt and
                        // the request above.
                        REMIT_CODE.Text = "";
                        REMIT_SEQ.Text = "";
                        RECEIPT_AMOUNT.Text = "";
                        EXCHANGE_RATE.Text = "";
                        DeliverStatus.Text = "";

                        // Repeats the lock and also disables the issue date and birth date.
                        // PURPOSE_DESCRIPTION ends up editable, overriding the read-only set a few
                        // lines earlier.
                        BEN_MOBILE2.ReadOnly = true;
                        BEN_NATIONALITY.Enabled = false;
                        BEN_ISSUE_PLACE.ReadOnly = true;
                        BEN_EXP_DATE.Enabled = false;
                        RECID_ISSUE_DATE.Enabled = false;
                        BEN_ID_TYPE.Enabled = false;
                        BEN_ID_NUMBER.ReadOnly = true;
                        BEN_ADDRESS.ReadOnly = true;
                        PURPOSE_DESCRIPTION.ReadOnly = false;
                        birthDate.Enabled = false;

                        // Disables image open and scan buttons until another remittance is loaded.
                        button_OPEN_img1.Enabled = false;
                        button_OPEN_img2.Enabled = false;
                        button_Scan_img1.Enabled = false;
                        button_Scan_img2.Enabled = false;
                        try
                        {
                            // Reuses the button1 handler to clear the query area. Its errors are
                            // ignored so the counter below still updates.
                            button1_Click(sender, e);// تنظيف الاستعلام لتبدو نظيفة البيانات الشاشة
                        }
                        catch { }
                        REMIT_CODE.Text = "";
                        dGV.Enabled = true;
                        // Treats the label as a number and adds one. For example, "4" becomes "5".
                        // The label must hold numeric text, or this throws into the outer catch.
                        label_RemitCount.Text = Convert.ToString(Convert.ToDouble(label_RemitCount.Text) + 1);
                    }
                }
                else
                {
                    button_Save.Enabled = true;
                    CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "لم يتم صرف الحوالة");
                }
            }
            catch (Exception ex)
            {
                dGV.Enabled = true;
                button_Save.Enabled = true;
                CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", ex.Message);
            }
        }

        /// <summary>
        /// Doubles each single quote for use inside a SQL string literal, so it's becomes it''s. A
        /// null value is returned as null.
        /// </summary>
        static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //انشاء أرشيف ملف
        void Send_Arch()
        {
            // Builds a PL/SQL block that inserts one archive row and commits, rolling back on any
            // database error inside the block. It sends the block through the "DMLoperations"
            // endpoint.
            try
            {
                // Runs on the UI thread through Invoke because it reads REMIT_CODE and
                // SENDER_NAME.
                this.Invoke((MethodInvoker)(() =>
                {
                    // FILE_NO and FILE_REF get the remittance code, and ENGLISHNAME and
                    // global_code get the code, "_" and the agent code; for example, code 123 with
                    // agent A1 gives 123_A1. The archive and save dates and the year come from the
                    // database's sysdate.
                    var tabels2 = new
                    {
                        P_SQL = "begin insert into ARCH_FILES (FILE_NO,BRANCHID,NAME,ENGLISHNAME,FILE_REF,FILE_ARCHIVE_DATE,FILE_SAVE_DATE,FILE_CUE_WORDS,FILE_SENDER_NAME,FILE_DESCRIBE,FILE_FINAL_STATE,FILE_YEAR,BOX_NO,DOC_TYPE_NO,DEGREE_NO,MODE_NO,CATEGORY_NO,DEP_NO,ORG_NO,USERID,FILE_STATE,FILE_SHAPE,ORIGFILEDEPID,comboResolution,COMP_ID,global_code,agent_code) values('" + Quote(REMIT_CODE.Text.Trim()) + "','" + Program.Brcode + "',' حوالة مصروفة الوكيل المسلم" + Quote(Program.Agnt_Name) + "','" + Quote(REMIT_CODE.Text.Trim()) + "_" + Program.AgntCode + "','" + Quote(REMIT_CODE.Text.Trim()) + "',to_char(sysdate,'dd/MM/yyyy HH:mm:ss'),to_char(sysdate,'dd/MM/yyyy HH:mm:ss'),'حوالات مصروفة','" + Quote(SENDER_NAME.Text) + "','ملف حوالة رقم " + Quote(REMIT_CODE.Text.Trim()) + "',0,to_char(sysdate,'yyyy'),1,2,1,1,1,1,'" + Program.AgntCode + "','" + Program.ID_User + "',1,0,0,1,1,'" + Quote(REMIT_CODE.Text.Trim()) + "_" + Program.AgntCode + "','" + Program.AgntCode + "'); commit; EXCEPTION WHEN OTHERS THEN rollback; end;"
                    };
                    object js = tabels2;
                    Class2 ckh = new Class2();
                    string r = ckh.api_Process("DMLoperations", js);

                }));
            }
            catch
            {

            }
        }
        /// <summary>
        /// Empty handler; clicking the code box does nothing.
        /// </summary>
        private void REMIT_CODE_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Marking the key as handled blocks typed characters, so the purpose can only be chosen,
        /// not typed.
        /// </summary>
        private void PURPOSE_ID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Also swallows key-down events, such as arrows or Delete, on the purpose control.
        /// </summary>
        private void PURPOSE_ID_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Same key blocking for the source agent control.
        /// </summary>
        private void SOURCE_AGENT_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        //تحديد الكل غير مزامنةالحوالات
        private void check_SelectAll_Sync_CheckedChanged(object sender, EventArgs e)
        {
            // Selects or deselects every grid row. Send_Sync_LAT pushes exactly the rows that are
            // selected.
            try
            {
                if (check_SelectAll_Sync.Checked)
                {
                    foreach (DataGridViewRow row in dGV.Rows)
                        dGV.Rows[row.Index].Selected = true;
                }
                else
                {
                    foreach (DataGridViewRow row in dGV.Rows)
                        dGV.Rows[row.Index].Selected = false;
                }
            }
            catch { }
        }
        // استخدام الانتر للبيانات المدخلة في الفلترة
        private void transDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the date filter runs the same refresh as the update button.
            if (e.KeyCode == Keys.Return) button_Update_Click(sender, e);
        }

        /// <summary>
        /// Runs on a background thread started after a successful payout. It reads resultData,
        /// which must hold that payout's response.
        /// </summary>
        void Send_Sync()//مزامنة الحوالة لدى العميل الجديد
        {
            try
            {
                // The response is read as resultS for result, stMsg and SyncData. A result other
                // than 1 shows stMsg and stops before anything is pushed.
                resultS root = Newtonsoft.Json.JsonConvert.DeserializeObject<resultS>(resultData);
                SyncData root1 = Newtonsoft.Json.JsonConvert.DeserializeObject<SyncData>(resultData);
                if (root.result != 1)
                {
                    MessageBox.Show(root.stMsg.ToString());
                    return;
                }
                // Builds a single transfer from the first SyncData entry and sends it to the
                // provider.
                IBSLinkService.IBSoftNetworkProvider soap = new IBSLinkService.IBSoftNetworkProvider();
                List<IBSLinkService.Transfers> Tran_List = new List<IBSLinkService.Transfers>();
                IBSLinkService.Transfers Transfer = new IBSLinkService.Transfers();
                // The fields are filled through Invoke because RemittancePurpose is read from the
                // PURPOSE_ID control, which lives on the UI thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    try
                    {
                        Transfer.TheNumber = Convert.ToInt64(root.SyncData[0].TheNumber.ToString());
                        Transfer.RemittanceAmount = Convert.ToDouble(root.SyncData[0].RemittanceAmount);
                        Transfer.RemittanceCurrencyName = root.SyncData[0].RemittanceCurrencyName;
                        Transfer.ReceiverName = root.SyncData[0].ReceiverName.ToString();
                        Transfer.ReceiverPhone = root.SyncData[0].ReceiverPhone;
                        Transfer.SenderName = root.SyncData[0].SenderName.ToString();
                        Transfer.SenderPhone = root.SyncData[0].SenderPhone.ToString();
                        // TheDate must be exactly two-digit day, two-digit month and four-digit
                        // year separated by slashes. Any other shape throws, and the catch below
                        // nulls Transfer.
                        Transfer.TheDate = DateTime.ParseExact(root.SyncData[0].TheDate, "dd/MM/yyyy", null);
                        Transfer.SoucrceName = root.SyncData[0].SoucrceName;
                        Transfer.TheTarget = root.SyncData[0].TheTarget;
                        Transfer.Notes = root.SyncData[0].Notes;
                        Transfer.ExchangerAccountAmount = Convert.ToDouble(root.SyncData[0].ExchangerAccountAmount);
                        Transfer.ExchangerAccountCurrencyName = root.SyncData[0].ExchangerAccountCurrencyName;
                        Transfer.RemittancePurpose = PURPOSE_ID.Text.Trim();
                        Transfer.AgentCommission = Convert.ToDouble(root.SyncData[0].AgentCommission);
                        Transfer.CommissionCurrency = root.SyncData[0].CommissionCurrency.ToString();
                        Transfer.CenterCommission = Convert.ToDouble(root.SyncData[0].CenterCommission);
                        Transfer.PublicNumber = Convert.ToInt64(root.SyncData[0].PublicNumber.ToString());
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(" المزامنة إلى نظام الصراف " + ex.Message);
                        // Setting Transfer to null is the signal for the check after Invoke
                        // returns, so a transfer that failed to build is not sent.
                        Transfer = null;
                    }
                }));
                if (Transfer == null) return;
                // Program.sarf_AutoDelivery is passed as the delivery flag of
                // AddIncomingTransfers.
                bool Deliver = Program.sarf_AutoDelivery;
                Tran_List.Add(Transfer);
                IBS.Services.MethodResult r = soap.AddIncomingTransfers(Tran_List.ToArray(), Deliver);
                // The provider's outcome is shown only when Result is not null. A local log row is
                // written only when State is true.
                if (r.Result != null)
                {
                    try { MessageBox.Show(" المزامنة إلى نظام الصراف " + r.State.ToString() + "  /  " + r.Result + "  /  " + r.Description + "  /  " + r.ExtraInfo); }
                    catch { }
                    if (r.State)
                    {
                        DataAccessLayer myP = new DataAccessLayer();

                        try
                        {
                            // Logs the transfer using the payout response's result and stMsg, not
                            // the provider's Description. Send_Sync_LAT logs the provider's State
                            // and Description instead.
                            myP.InsertAndUpdate_Data(
                                "insert into Remit_Sync_Transfer (TheNumber,REMIT_CODE,REMIT_DATE,MyResult_State,MyResult_Description,FromSnd) values ('" + Convert.ToInt64(root.SyncData[0].TheNumber.ToString().Trim()) + "','" + Quote(root.SyncData[0].PublicNumber.ToString().Trim()) +
                            "','" + Quote(root.SyncData[0].TheDate.ToString().Trim()) + "','" + root.result.ToString() + "','" + Quote(root.stMsg.ToString()) + "','Mohet'  )"
                                );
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
        /// The menu item runs the same sync as the sync button.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            button_Sync_Click(sender, e);

        }

        /// <summary>
        /// Resets the counters before each run. The sync thread starts only when
        /// checkBox_TransTO_Ebda is checked; otherwise the click does nothing.
        /// </summary>
        void button_Sync_Click(object sender, EventArgs e)//مزامنة الحوالات من النظام مجاميع
        {
            sys_send = 0;
            sys_M = 0;
            try
            {
                if (checkBox_TransTO_Ebda.Checked)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        Thread myThr = new Thread(Send_Sync_LAT);
                        myThr.IsBackground = true;
                        myThr.Start();
                    }));
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Pushes every selected grid row that has a PublicNumber, one provider call per row, and
        /// colours each row by its outcome.
        /// </summary>
        void Send_Sync_LAT()//مزامنة الحوالات المحددة
        {
            try
            {
                // The entire loop, including every provider call, runs inside Invoke on the UI
                // thread. The background thread only waits for it to finish.
                this.Invoke((MethodInvoker)(() =>
                {
                    {
                        // The loop stops at Count - 1, so the last grid row is never visited even
                        // when it is selected.
                        for (int i = 0; i < dGV.Rows.Count - 1; i++)
                        {
                            // Rows without a PublicNumber are skipped even if selected, so they
                            // count in neither total.
                            if (dGV.Rows[i].Selected==true && dGV.Rows[i].Cells["PublicNumber"].FormattedValue.ToString()!="")
                            {
                                IBSLinkService.IBSoftNetworkProvider soap1 = new IBSLinkService.IBSoftNetworkProvider();
                                List<IBSLinkService.Transfers> Tran_List = new List<IBSLinkService.Transfers>();
                                IBSLinkService.Transfers Transfer = new IBSLinkService.Transfers();
                                // Each field is copied in its own try. A failed numeric conversion
                                // leaves the field at its default, and most failures show a
                                // message. In both cases the loop continues, so the row can still
                                // be sent with missing values.
                                try
                                {
                                    Transfer.TheNumber = Convert.ToInt64(dGV.Rows[i].Cells["TheNumber"].Value);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    Transfer.RemittanceAmount = Convert.ToDouble(dGV.Rows[i].Cells["RemittanceAmount"].Value);
                                }
                                catch
                                {

                                }
                                try
                                {
                                    Transfer.RemittanceCurrencyName = dGV.Rows[i].Cells["RemittanceCurrencyName"].FormattedValue.ToString();
                                }
                                catch(Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.ReceiverName = dGV.Rows[i].Cells["ReceiverName"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.ReceiverPhone = dGV.Rows[i].Cells["ReceiverPhone"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.SenderName = dGV.Rows[i].Cells["SenderName"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.SenderPhone = dGV.Rows[i].Cells["SenderPhone"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    // The cell text must be in day/month/year form, as in
                                    // Send_Sync. Otherwise TheDate keeps its default value.
                                    Transfer.TheDate = DateTime.ParseExact(dGV.Rows[i].Cells["TheDate"].Value.ToString(), "dd/MM/yyyy", null);
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.SoucrceName = dGV.Rows[i].Cells["SoucrceName"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    // TheTarget is taken from the RegionName column.
                                    Transfer.TheTarget = dGV.Rows[i].Cells["RegionName"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.Notes = dGV.Rows[i].Cells["Notes"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.ExchangerAccountAmount = Convert.ToDouble(dGV.Rows[i].Cells["ExchangerAccountAmount"].Value.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.ExchangerAccountCurrencyName = dGV.Rows[i].Cells["ExchangerAccountCurrencyName"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.RemittancePurpose = dGV.Rows[i].Cells["RemittancePurpose"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.AgentCommission = Convert.ToDouble(dGV.Rows[i].Cells["AgentCommission"].Value.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.CommissionCurrency = dGV.Rows[i].Cells["CommissionCurrency"].FormattedValue.ToString();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.CenterCommission = Convert.ToDouble(dGV.Rows[i].Cells["CenterCommission"].Value.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                try
                                {
                                    Transfer.PublicNumber = Convert.ToInt64(dGV.Rows[i].Cells["PublicNumber"].Value.ToString());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message);
                                }
                                // Each row is sent as a one-element list, with the same
                                // auto-delivery flag as Send_Sync.
                                bool Deliver = Program.sarf_AutoDelivery;
                                Tran_List.Add(Transfer);
                                IBS.Services.MethodResult r = soap1.AddIncomingTransfers(Tran_List.ToArray(), Deliver);
                                try
                                {
                                    // State true logs the row, increments sys_send and colours it
                                    // yellow-green. State false increments sys_M and colours it
                                    // orange-red. A null Result leaves the row uncounted and
                                    // uncoloured.
                                    if (r.Result != null)
                                    {
                                        if (r.State)
                                        {
                                            DataAccessLayer myP = new DataAccessLayer();

                                            try
                                            {
                                                // The log row stores the provider's State and
                                                // Description for this row. Insert errors are
                                                // ignored, so the row still counts as sent.
                                                myP.InsertAndUpdate_Data(
                                                    "insert into Remit_Sync_Transfer (TheNumber,REMIT_CODE,REMIT_DATE,MyResult_State,MyResult_Description,FromSnd) values ('" + Convert.ToInt64(dGV.Rows[i].Cells["TheNumber"].Value.ToString().Trim()) + "','" + Quote(dGV.Rows[i].Cells["PublicNumber"].Value.ToString().Trim()) +
                                                    "','" + Quote(dGV.Rows[i].Cells["TheDate"].Value.ToString()) + "','" + r.State.ToString() + "','" + Quote(r.Description.ToString()) + "','Mohet'  )"
                                                    );
                                            }
                                            catch
                                            {
                                            }
                                            sys_send++;
                                            dGV.Rows[i].DefaultCellStyle.BackColor = Color.YellowGreen;

                                        }
                                        else
                                        {
                                            sys_M++;
                                            dGV.Rows[i].DefaultCellStyle.BackColor = Color.OrangeRed;

                                        }
                                    }
                                }
                                catch { }
                            }


                        }
                        // Shows the totals from this run. sys_M, the count of rows the provider
                        // returned State false for, is labelled as already existing.
                        MessageBox.Show(" عدد الحوالات التي تم مزامنتها  "+sys_send+"\n عدد الحوالات الموجودة مسبقاً "+sys_M);
                    }
                }));
            }
            catch (Exception ex)
            {
                // Catches errors outside the per-field blocks, including a provider call that
                // throws, which also ends the loop for the remaining rows.
                MessageBox.Show(ex.Message);
            }
        }




    }
}

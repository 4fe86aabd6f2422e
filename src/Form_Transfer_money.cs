/*
 * Shows remittance data in a grid and keeps the beneficiary's ID card images on disk.
 * set_dataInDgv parses the JSON text held in resultData and appends one row to dt_view.
 * set_dataTrans runs on a worker thread and replaces dt_view with the agent's remittances for the
 * chosen day. Both touch controls only through Invoke. Form_Transfer_money_Load must run first,
 * because it defines the dt_view columns that every row write and grid lookup uses by name. The
 * card image helpers share byteImage1, byteImage2 and the two picture boxes with Clear_text, and a
 * null byte array marks a side that has no picture.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Net.Http;
using IBSLinkService;
using Newtonsoft.Json;
using System.Data;
using System.Drawing;
namespace ElreRex
{
    public partial class Form_Transfer_money : Form
    {
        #region Get_RemitToPid
        //============================ 02 ==============================================================
        //=======استعلام عن حواله المستفيد==========================================

        void set_dataInDgv()//Get_RemitToPid
        {
            // Everything below runs inside one catch-all, so any failure in deserializing, reading
            // or building the grid ends the method with the error shown in a message box.
            try
            {
                // resultData must already hold the JSON response before this runs. If it is null
                // or not valid JSON, the outer catch shows the error and the grid stays as it
                // was.
                Rootobject_Select_RemitToPid resultS = JsonConvert.DeserializeObject<Rootobject_Select_RemitToPid>(resultData);
                // Invoke is used because this method can run off the UI thread. Controls are
                // touched only through these delegates.
                this.Invoke(new MethodInvoker(delegate
                {
                    // Any result code other than 1 is treated as a failure. The response message
                    // is shown and button_Save is enabled again; no grid or text box is touched.
                    if (resultS.result != 1)
                    {
                        button_Save.Enabled = true;
                        CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", resultS.stMsg.ToString());
                        // This return only leaves the delegate; the check after it ends
                        // set_dataInDgv, so no row is added and the fields are kept.
                        return;
                    }


                }));
                if (resultS.result != 1) return;
                //اظهار العمليات ===========

                this.Invoke(new MethodInvoker(delegate
                {
                    // From here on, result is 1. Every read below uses SyncData[0] only, so any
                    // later records in the response are ignored.
                    dGV.Enabled = true;
                }));
                //--------------------------------------------------------------الحوالة----------

                try
                {
                    // If SyncData is null or empty, the indexing exception raised inside Invoke
                    // comes back to this thread. The empty catch then leaves REMIT_SEQ as it was.
                    // TheDate below follows the same rule.
                    this.Invoke(new MethodInvoker(() => REMIT_SEQ.Text = resultS.SyncData[0].TheNumber.ToString()));
                }
                catch
                {

                }

                try
                {
                    this.Invoke(new MethodInvoker(() => TheDate.Text = resultS.SyncData[0].TheDate.ToString()));
                }
                catch
                {

                }

                this.Invoke(new MethodInvoker(delegate
                {
                    // Each field is copied in its own try, so a null member (ToString on null
                    // throws) takes the fallback in its catch and does not abandon the row. Most
                    // fallbacks are empty text. RegionName and RemittancePurpose fall back to "1",
                    // and the commissions fall back to "0".
                    DataRow dr = dt_view.NewRow();


                    try
                    {
                        // PublicNumber has no fallback. If the read fails, the cell stays DBNull
                        // while the rest of the row is still filled.
                        dr["PublicNumber"] = resultS.SyncData[0].PublicNumber.ToString();
                    }
                    catch
                    {


                    }


                    try
                    {
                        dr["TheDate"] = resultS.SyncData[0].TheDate.ToString();
                    }
                    catch
                    {
                        dr["TheDate"] = "";


                    }


                    try
                    {
                        dr["RemittanceAmount"] = resultS.SyncData[0].RemittanceAmount.ToString();
                    }
                    catch
                    {
                        dr["RemittanceAmount"] = "";


                    }

                    try
                    {
                        dr["RemittanceCurrencyName"] = resultS.SyncData[0].RemittanceCurrencyName.ToString();
                    }
                    catch
                    {
                        dr["RemittanceCurrencyName"] = "";


                    }

                    try
                    {
                        dr["SenderName"] = resultS.SyncData[0].SenderName.ToString();

                    }
                    catch
                    {
                        dr["SenderName"] = "";


                    }

                    try
                    {
                        dr["SenderPhone"] = resultS.SyncData[0].SenderPhone.ToString();

                    }
                    catch
                    {
                        dr["SenderPhone"] = "";


                    }

                    try
                    {
                        dr["ReceiverName"] = resultS.SyncData[0].ReceiverName.ToString();


                    }
                    catch
                    {
                        dr["ReceiverName"] = "";


                    }

                    try
                    {
                        dr["ReceiverPhone"] = resultS.SyncData[0].ReceiverPhone.ToString();


                    }
                    catch
                    {
                        dr["ReceiverPhone"] = "";


                    }

                    try
                    {
                        dr["TheNumber"] = resultS.SyncData[0].TheNumber.ToString();


                    }
                    catch
                    {
                        dr["TheNumber"] = "";


                    }
                    try
                    {
                        dr["DeliverStatus"] = resultS.SyncData[0].DeliverStatus.ToString();


                    }
                    catch
                    {
                        dr["DeliverStatus"] = "";


                    }

                    try
                    {
                        dr["Notes"] = resultS.SyncData[0].Notes.ToString();


                    }
                    catch
                    {
                        dr["Notes"] = "";


                    }

                    try
                    {

                        // This runs after Notes has been copied, so it overwrites that cell only
                        // when the note is exactly this text beginning with "null/". The cell then
                        // shows "-" in place of "null", and any other note is kept as copied.
                        if (resultS.SyncData[0].Notes.ToString() == "null/النجم للتحويل")
                        {
                            dr["Notes"] = "-/النجم للتحويل";
                        }
                    }
                    catch
                    { }


                    try
                    {
                        dr["SoucrceName"] = resultS.SyncData[0].SoucrceName.ToString();


                    }
                    catch
                    {
                        dr["SoucrceName"] = "";


                    }

                    try
                    {
                        dr["RegionId"] = resultS.SyncData[0].RegionId.ToString();


                    }
                    catch
                    {
                        dr["RegionId"] = "";


                    }

                    try
                    {
                        dr["RegionName"] = resultS.SyncData[0].RegionId.ToString();


                    }
                    catch
                    {
                        dr["RegionName"] = "1";


                    }



                    try
                    {
                        dr["ExchangerAccountAmount"] = resultS.SyncData[0].ExchangerAccountAmount.ToString();


                    }
                    catch
                    {
                        dr["ExchangerAccountAmount"] = "";


                    }

                    try
                    {
                        dr["ExchangerAccountCurrencyName"] = resultS.SyncData[0].ExchangerAccountCurrencyName.ToString();


                    }
                    catch
                    {
                        dr["ExchangerAccountCurrencyName"] = "";


                    }

                    try
                    {
                        dr["RemittancePurpose"] = resultS.SyncData[0].RemittancePurpose.ToString();


                    }
                    catch
                    {
                        dr["RemittancePurpose"] = "1";


                    }


                    try
                    {
                        dr["AgentCommission"] = resultS.SyncData[0].AgentCommission.ToString();


                    }
                    catch
                    {
                        dr["AgentCommission"] = "0";


                    }

                    try
                    {
                        dr["CenterCommission"] = resultS.SyncData[0].CenterCommission.ToString();


                    }
                    catch
                    {
                        dr["CenterCommission"] = "0";


                    }

                    try
                    {
                        dr["CommissionCurrency"] = resultS.SyncData[0].CommissionCurrency.ToString();


                    }
                    catch
                    {
                        dr["CommissionCurrency"] = "";


                    }

                    try
                    {
                        // DELIVER_AGENT and USERID come from Program's static values, not from the
                        // response. Their empty catches leave the cell DBNull if the assignment
                        // fails.
                        dr["DELIVER_AGENT"] = Program.Agnt_Name;


                    }
                    catch
                    {


                    }

                    try
                    {
                        dr["USERID"] = Program.ID_User;

                    }
                    catch
                    {
                    }

                    try
                    {
                        // This holds "1" whenever the method gets this far, because any other
                        // result code returned earlier.
                        dr["ResCode"] = resultS.result.ToString();
                    }
                    catch
                    {
                        dr["ResCode"] = "";
                    }

                    try
                    {
                        dr["ResMsg"] = resultS.stMsg.ToString();

                    }
                    catch
                    {
                        dr["ResMsg"] = "";
                    }

                    try
                    {
                        // TransKey is a fixed "-" for lookups made here. Its column is hidden in
                        // the grid below.
                        dr["TransKey"] = "-";

                    }
                    catch
                    {

                    }






                    try
                    {
                        // The row records where the lookup was made: the local host name here and
                        // the Windows account of the running process below.
                        dr["PcName"] = System.Net.Dns.GetHostName().ToString();
                    }
                    catch
                    {
                        dr["PcName"] = "";
                    }

                    try
                    {
                        dr["WinUser"] = Environment.UserName.ToString();
                    }
                    catch
                    {
                        dr["WinUser"] = "";
                    }


                    try
                    {
                        // This stores the combo's displayed text, the DESC_ARAB member bound in
                        // Load, not its CODE value.
                        dr["ID_TYPE"] = BEN_ID_TYPE.Text;


                    }
                    catch
                    {
                        dr["ID_TYPE"] = "";
                    }

                    try
                    {
                        dr["IdNumber"] = BEN_ID_NUMBER.Text.Trim();


                    }
                    catch
                    {
                        dr["IdNumber"] = "";
                    }

                    string issue_date;
                    // Only a date text longer than 8 characters is copied. A text of 8 characters
                    // or fewer is stored as empty. The expiry date below follows the same rule.
                    if (RECID_ISSUE_DATE.Text.Length > 8)
                    {
                        issue_date = RECID_ISSUE_DATE.Text.ToString();

                    }
                    else
                    {
                        issue_date = "";

                    }

                    string exp_date;

                    if (BEN_EXP_DATE.Text.Length > 8)
                    {
                        exp_date = BEN_EXP_DATE.Text.ToString();
                    }
                    else
                    {
                        exp_date = "";

                    }



                    try
                    {
                        dr["EXP_DATE"] = exp_date;


                    }
                    catch
                    {
                        dr["EXP_DATE"] = "";
                    }

                    try
                    {
                        dr["ISSUE_DATE"] = issue_date;


                    }
                    catch
                    {
                        dr["ISSUE_DATE"] = "";
                    }

                    try
                    {
                        // NOTE reads Notes from the response again, so the "null/" replacement
                        // made for the Notes cell does not apply to it.
                        dr["NOTE"] = resultS.SyncData[0].Notes.ToString();


                    }
                    catch
                    {
                        dr["NOTE"] = "";
                    }

                    try
                    {
                        dr["feeAmount"] = resultS.SyncData[0].feeAmount.ToString();


                    }
                    catch
                    {
                        dr["feeAmount"] = "";
                    }


                    try
                    {
                        dr["FeeCurr"] = resultS.SyncData[0].FeeCurr.ToString();


                    }
                    catch
                    {
                        dr["FeeCurr"] = "";
                    }

                    try
                    {
                        dr["GlobalCode"] = resultS.SyncData[0].GlobalCode.ToString();


                    }
                    catch
                    {
                        dr["GlobalCode"] = "";
                    }




                    try
                    {
                        dr["TheTarget"] = resultS.SyncData[0].TheTarget.ToString(); // منطقة التسليم


                    }
                    catch
                    {
                        dr["TheTarget"] = "";
                    }

                    try
                    {
                        dr["Status"] = resultS.SyncData[0].Status.ToString(); //حالة الحوالة
                    }
                    catch
                    {
                        dr["Status"] = "";
                    }

                    // The row is appended, not swapped in. Each successful lookup therefore adds
                    // one more row to whatever dt_view already holds, including rows loaded by
                    // set_dataTrans.
                    dt_view.Rows.Add(dr);



                    //--------------------------------------------

                    try
                    {
                        // These four text boxes are also in Clear_text's list. Clear_text runs
                        // when the grid is rebound below, so the values written here are emptied
                        // again in the same call whenever that step is reached.
                        AgentCommission.Text = resultS.SyncData[0].AgentCommission.ToString();

                    }
                    catch
                    {
                        AgentCommission.Text = "0";

                    }
                    //CenterCommission
                    try
                    {
                        CommissionCurrency.Text = resultS.SyncData[0].CenterCommission.ToString();

                    }
                    catch
                    {
                        CommissionCurrency.Text = "0";

                    }

                    //ExchangerAccountAmount
                    try
                    {
                        ExchangerAccountAmount.Text = resultS.SyncData[0].ExchangerAccountAmount.ToString();

                    }
                    catch
                    {
                        ExchangerAccountAmount.Text = "0";

                    }

                    //ExchangerAccountCurrencyName
                    try
                    {
                        ExchangerAccountCurrencyName.Text = resultS.SyncData[0].ExchangerAccountCurrencyName.ToString();

                    }
                    catch
                    {
                        ExchangerAccountCurrencyName.Text = "0";
                    }

                }));

                // The columns are dropped and the source unbound first, so the next assignment
                // regenerates the grid columns from dt_view's current schema.
                this.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        dGV.Columns.Clear();
                        dGV.DataSource = null;
                        dGV.ReadOnly = true;
                    }
                    catch { }
                }));



                this.Invoke(new MethodInvoker(delegate
                {
                    try
                    {
                        // Everything below sits in one try with an empty catch. A missing column
                        // name throws on its first unguarded lookup and silently skips all later
                        // header, order and alignment steps.
                        dGV.DataSource = dt_view;
                        dGV.ReadOnly = true;
                        try
                        {

                            // Clear_text must stay after the row is built. The row has already
                            // copied BEN_ID_TYPE, BEN_ID_NUMBER and both date pickers, and calling
                            // it earlier would store blanks. It also drops both card pictures and
                            // their byte arrays.
                            Clear_text();
                        }
                        catch { }



                        try
                        {
                            // Hidden columns still carry their values in dt_view; only their
                            // display is turned off.
                            dGV.Columns["ExchangerAccountAmount"].Visible = false;
                            dGV.Columns["ExchangerAccountCurrencyName"].Visible = false;
                            dGV.Columns["AgentCommission"].Visible = false;
                            dGV.Columns["CenterCommission"].Visible = false;
                            dGV.Columns["CommissionCurrency"].Visible = false;
                            dGV.Columns["TransKey"].Visible = false;

                            dGV.Columns["Status"].Visible = false;

                            dGV.Columns["RegionId"].Visible = false;

                            dGV.Columns["ExchangerAccountAmount"].Visible = false;
                            dGV.Columns["ExchangerAccountCurrencyName"].Visible = false;
                        }
                        catch { }


                        // Headers are looked up by the exact column names added in
                        // Form_Transfer_money_Load, including spellings such as SoucrceName and
                        // feeAmount. Renaming a column in one place only breaks this block.
                        dGV.Columns["PublicNumber"].HeaderText = "رقم الحوالة";
                        dGV.Columns["TheDate"].HeaderText = "تاريخ الحوالة";
                        dGV.Columns["RemittanceAmount"].HeaderText = "مبلغ الحوالة";
                        dGV.Columns["RemittanceCurrencyName"].HeaderText = "عملة الحوالة";
                        dGV.Columns["SenderName"].HeaderText = "أسم المرسل";
                        dGV.Columns["SenderPhone"].HeaderText = "موبايل المرسل";
                        dGV.Columns["ReceiverName"].HeaderText = "أسم المستلم";
                        dGV.Columns["ReceiverPhone"].HeaderText = "موبايل المستلم";
                        try
                        {
                            dGV.Columns["TheNumber"].HeaderText = "رقم الوارد";
                        }
                        catch { }

                        dGV.Columns["DeliverStatus"].HeaderText = "حالة الحوالة";
                        dGV.Columns["Notes"].HeaderText = "ملاحظات التسليم";
                        dGV.Columns["SoucrceName"].HeaderText = "الوكيل المصدر";


                        dGV.Columns["RegionId"].HeaderText = "رقم المنطقة";
                        dGV.Columns["RegionName"].HeaderText = "المنطقة";
                        dGV.Columns["ExchangerAccountAmount"].HeaderText = "ExchangerAccountAmount";
                        dGV.Columns["ExchangerAccountCurrencyName"].HeaderText = "ExchangerAccountCurrencyName";
                        dGV.Columns["RemittancePurpose"].HeaderText = "الغرض من الحوالة";
                        dGV.Columns["AgentCommission"].HeaderText = "عمولة الوكيل";
                        dGV.Columns["CenterCommission"].HeaderText = "عمولة المركز";
                        dGV.Columns["CommissionCurrency"].HeaderText = "عملة العموله";
                        dGV.Columns["DELIVER_AGENT"].HeaderText = "الوكيل المسلم";
                        dGV.Columns["USERID"].HeaderText = "المستخدم";
                        dGV.Columns["ResCode"].HeaderText = "حالة العملية";
                        dGV.Columns["ResMsg"].HeaderText = "وصف العملية";
                        dGV.Columns["TransKey"].HeaderText = "TransKey";

                        dGV.Columns["PcName"].HeaderText = "أسم الجهاز";
                        dGV.Columns["WinUser"].HeaderText = "أسم المستخدم";
                        dGV.Columns["ID_TYPE"].HeaderText = "نوع الهوية";
                        dGV.Columns["IdNumber"].HeaderText = "رقم الهوية";

                        dGV.Columns["EXP_DATE"].HeaderText = "تاريخ الانتهاء";
                        dGV.Columns["ISSUE_DATE"].HeaderText = "تاريخ الاصدار";
                        dGV.Columns["NOTE"].HeaderText = "ملاحظات الإصدار";

                        dGV.Columns["feeAmount"].HeaderText = "عمولة التسليم";
                        dGV.Columns["FeeCurr"].HeaderText = "عملة التسليم";

                        dGV.Columns["GlobalCode"].HeaderText = "رقم المرجع";

                        dGV.Columns["TheTarget"].HeaderText = "منطقة التسليم";

                        //--------------------------------index--------------------------
                        dGV.Columns["PublicNumber"].DisplayIndex = 0;
                        // Setting DisplayIndex shifts other columns to keep positions unique, so
                        // the final order follows the sequence of these assignments. Position 20
                        // is never assigned, and GlobalCode, TheTarget and Status get no explicit
                        // position.
                        dGV.Columns["TheDate"].DisplayIndex = 1;
                        dGV.Columns["RemittanceAmount"].DisplayIndex = 2;
                        dGV.Columns["RemittanceCurrencyName"].DisplayIndex = 3;
                        dGV.Columns["SenderName"].DisplayIndex = 4;
                        dGV.Columns["SenderPhone"].DisplayIndex = 5;
                        dGV.Columns["ReceiverName"].DisplayIndex = 6;
                        dGV.Columns["ReceiverPhone"].DisplayIndex = 7;
                        try
                        {
                            dGV.Columns["TheNumber"].DisplayIndex = 8;
                        }
                        catch { }

                        dGV.Columns["DeliverStatus"].DisplayIndex = 9;
                        dGV.Columns["Notes"].DisplayIndex = 10;
                        dGV.Columns["SoucrceName"].DisplayIndex = 11;


                        dGV.Columns["RegionId"].DisplayIndex = 12;
                        dGV.Columns["RegionName"].DisplayIndex = 13;
                        dGV.Columns["ExchangerAccountAmount"].DisplayIndex = 14;
                        dGV.Columns["ExchangerAccountCurrencyName"].DisplayIndex = 15;
                        dGV.Columns["RemittancePurpose"].DisplayIndex = 16;
                        dGV.Columns["AgentCommission"].DisplayIndex = 17;
                        dGV.Columns["CenterCommission"].DisplayIndex = 18;
                        dGV.Columns["CommissionCurrency"].DisplayIndex = 19;
                        dGV.Columns["DELIVER_AGENT"].DisplayIndex = 21;
                        dGV.Columns["USERID"].DisplayIndex = 22;
                        dGV.Columns["ResCode"].DisplayIndex = 23;
                        dGV.Columns["ResMsg"].DisplayIndex = 24;
                        dGV.Columns["TransKey"].DisplayIndex = 25;
                        dGV.Columns["PcName"].DisplayIndex = 26;
                        dGV.Columns["WinUser"].DisplayIndex = 27;
                        dGV.Columns["ID_TYPE"].DisplayIndex = 28;
                        dGV.Columns["IdNumber"].DisplayIndex = 29;


                        dGV.Columns["EXP_DATE"].DisplayIndex = 30;
                        dGV.Columns["ISSUE_DATE"].DisplayIndex = 31;
                        dGV.Columns["NOTE"].DisplayIndex = 32;

                        dGV.Columns["feeAmount"].DisplayIndex = 33;
                        dGV.Columns["FeeCurr"].DisplayIndex = 34;

                        try
                        {
                            // Center alignment is applied to every column, hidden ones included.
                            // It is reached only if every header and DisplayIndex line above
                            // succeeded.
                            foreach (DataGridViewColumn bai in dGV.Columns)
                            {
                                dGV.Columns[bai.Index].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                            }

                        }
                        catch { }



                    }
                    catch { }

                }));
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        #endregion Get_RemitToPid
        //----------------------------------------------------

        #region function
        //-------------------------------------------------
        //======================================================================
        string img_file_name() // اسم الصورة
        {
            // The file name is picked in priority order: ID number first, then the second mobile,
            // then the first. When all are blank, the name is empty and no image is loaded or
            // saved, so beneficiaries without identifiers share no file.
            string sFileName = "";
            if (BEN_ID_NUMBER.Text.Trim() != "")
            {
                sFileName = BEN_ID_NUMBER.Text.Trim();
            }
            else if (BEN_MOBILE2.Text.Trim() != "")
            {
                sFileName = BEN_MOBILE2.Text.Trim();

            }
            else if (BEN_MOBILE.Text.Trim() != "")
            {
                sFileName = BEN_MOBILE.Text.Trim();
            }


            // For an ID box holding " A12 ", the name is "A12". The front and back files are then
            // A12_Frnt.jpg and A12_Back.jpg under IMAGE_CARD.
            return sFileName;
        }

        bool check_ImgFront_file() //  التحقق من وجود ملف الصورة
        {

            try
            {
                // The path is built from the process's current working directory, not from the
                // executable's folder. An empty name is rejected before any disk lookup.
                if (img_file_name() != "" && System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + img_file_name() + "_Frnt.jpg"))
                {
                    // The file is read into memory, so it is not kept locked. Each call loads a
                    // new instance without disposing the previous one.
                    Image_Card1 = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + img_file_name() + "_Frnt.jpg")));


                    pictureBox1.Image = Image_Card1;
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();

                    // The picture is re-encoded as GIF, so byteImage1 holds GIF bytes even though
                    // the file on disk is named .jpg. A non-null byteImage1 is what save_img and
                    // Show_img test.
                    Image_Card1.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    //===================================================
                    byteImage1 = new byte[ms.Length];
                    byteImage1 = ms.ToArray();


                    // True only when the file was found and fully processed. If the GIF step
                    // throws, pictureBox1 already shows the new image, byteImage1 keeps its older
                    // bytes, and the method returns false.
                    return true;

                    //===================================================

                }

                //------------------------
                return false;
            }
            catch
            {

            }

            return false;

        }
        //--------------------
        bool check_ImgBack_file() //  التحقق من وجود ملف الصورة
        {

            //=========================
            try
            {
                if (img_file_name() != "" && System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + img_file_name() + "_Back.jpg"))
                {
                    // The back side mirrors the front, using the _Back.jpg suffix, Image_Card2,
                    // pictureBox3 and byteImage2.
                    Image_Card2 = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + img_file_name() + "_Back.jpg")));

                    pictureBox3.Image = Image_Card2;
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();

                    Image_Card2.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                    byteImage2 = new byte[ms.Length];
                    byteImage2 = ms.ToArray();

                    return true;


                    //--------
                }




                //------------------------
                return false;
            }
            catch
            {

            }
            //---------------------------


            return false;

        }
        //------------------------------------------------------

        void checkImgCard()
        {
            try
            {
                // Both results are discarded. When no file matches, the picture boxes and byte
                // arrays keep what they held until Clear_text resets them.
                check_ImgFront_file();
                check_ImgBack_file();

            }
            catch { }
        }
        //----------------
        void BEN_ID_NUMBER_TextChanged(object sender, EventArgs e)
        {


            // This runs on every edit of the ID number. Each keystroke probes the disk and loads
            // any card whose file name matches the partial text typed so far.
            checkImgCard();

        }

        void Show_img()
        {
            try
            {
                // Only sides still empty are filled. Unlike img_file_name, this builds the path
                // from the ID number alone, with no fallback to the mobile numbers.
                if (byteImage1 == null)
                {
                    if (System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + BEN_ID_NUMBER.Text.Trim() + "_Frnt.jpg"))
                    {
                        pictureBox1.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + BEN_ID_NUMBER.Text.Trim() + "_Frnt.jpg")));

                        byteImage1 = null;
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                        byteImage1 = new byte[ms.Length];
                        byteImage1 = ms.ToArray();
                    }

                }

                if (byteImage2 == null)
                {
                    if (System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + BEN_ID_NUMBER.Text.Trim() + "_Back.jpg"))
                    {
                        pictureBox3.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + BEN_ID_NUMBER.Text.Trim() + "_Back.jpg")));

                        byteImage2 = null;
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        pictureBox3.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                        byteImage2 = new byte[ms.Length];
                        byteImage2 = ms.ToArray();
                    }
                }


            }
            catch { }
        }

        void save_img()
        {

            //===============================================================
            string c_sFileName = img_file_name();
            // Without an ID number or mobile, nothing is saved and no directory is created.
            if (c_sFileName == "") return;

            try
            {
                //---------------------------
                if (!System.IO.Directory.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD"))
                {
                    System.IO.Directory.CreateDirectory(System.Environment.CurrentDirectory + @"\IMAGE_CARD");
                }
                // IMG_ is a subfolder of IMAGE_CARD that receives a second copy of each saved
                // side.
                if (!System.IO.Directory.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\IMG_"))
                {
                    System.IO.Directory.CreateDirectory(System.Environment.CurrentDirectory + @"\IMAGE_CARD\IMG_");
                }


                //--------------------------------------------


                //---------- صورة امامي ------------------
                check_ImgFront_file();
                // These calls and the two in the conditions below reload any existing file into
                // the picture box and byte array. A stored card therefore replaces what is on
                // screen and is never overwritten; only missing sides are written.
                check_ImgBack_file();



                if (check_ImgFront_file() == false)
                {
                    // Writing needs both a non-null byteImage1 and a pictureBox1.Image, because
                    // the picture box image is what gets saved.
                    if (byteImage1 != null)
                    {
                        //--------------save image ------------

                        if (!System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + c_sFileName + "_Frnt.jpg"))
                        {


                            pictureBox1.Image.Save(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + c_sFileName + "_Frnt.jpg");
                        }


                        // The IMG_ copy is checked separately. For example, a front file already
                        // in IMG_ but missing from IMAGE_CARD gets only the IMAGE_CARD copy
                        // written.
                        if (!System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\IMG_\" + c_sFileName + "_Frnt.jpg"))
                        {
                            pictureBox1.Image.Save(System.Environment.CurrentDirectory + @"\IMAGE_CARD\IMG_\" + c_sFileName + "_Frnt.jpg");
                        }


                        //------------------------end  save iamge -------

                    }



                }



                if (check_ImgBack_file() == false)
                {

                    if (byteImage2 != null)
                    {
                        //--------------save image ------------

                        if (!System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + c_sFileName + "_Back.jpg"))
                        {
                            // Any failed save jumps to the empty catch. A failure on the front
                            // side therefore also skips the back side, with no message.
                            pictureBox3.Image.Save(System.Environment.CurrentDirectory + @"\IMAGE_CARD\" + c_sFileName + "_Back.jpg");
                        }


                        if (!System.IO.File.Exists(System.Environment.CurrentDirectory + @"\IMAGE_CARD\IMG_\" + c_sFileName + "_Back.jpg"))
                        {
                            pictureBox3.Image.Save(System.Environment.CurrentDirectory + @"\IMAGE_CARD\IMG_\" + c_sFileName + "_Back.jpg");
                        }

                        //------------------------end  save iamge -------

                    }


                }




                //----------------------------
            }

            catch { }

            //================================================================
            //------------------------end  save iamge -------
        }
        #endregion function

        #region form
        /// <summary>
        /// This backs the grid. Its columns are added once in Load. set_dataInDgv appends rows to
        /// it, set_dataTrans replaces it with a clone holding the day's rows, and the search box
        /// filters its DefaultView.
        /// </summary>
        DataTable dt_view = new DataTable();
        /// <summary>
        /// This is replaced on each refresh with the TheNumber and REMIT_CODE pairs read from
        /// Remit_Sync_Transfer.
        /// </summary>
        DataTable dt_Check_Remit_Sync_Mohet_SEND_Trans = new DataTable();
        DataTable data_Ben = new DataTable();
        /// <summary>
        /// This holds JSON text that set_dataInDgv parses, so it must be filled before that method
        /// runs.
        /// </summary>
        string resultData = "";
        /// <summary>
        /// This is reset to empty by Clear_text and button1_Click.
        /// </summary>
        string Eshaaar = "";
        string PRMTYPE = "";
        string Get_Name_h = "";
        object input;
        int curr;
        bool tab;
        int sys_send, sys_M;
        /// <summary>
        /// These hold the GIF-encoded front and back card pictures. Null means no picture is held
        /// for that side, which is what Show_img and save_img test.
        /// </summary>
        byte[] byteImage1, byteImage2;
        /// <summary>
        /// These hold the last card images loaded from disk by the check methods.
        /// </summary>
        Image Image_Card1, Image_Card2;
        string USERID, SENDER_ADDRESS, DeliverVia, RemitType, ExtraComm;

        public Form_Transfer_money()
        {
            InitializeComponent();
        }

        private void Form_Transfer_money_Load(object sender, EventArgs e)
        {
            // This adds 37 columns. Each is typed string, because Columns.Add with only a name
            // defaults to string, so every value stored later is converted to text. Rows and grid
            // lookups elsewhere rely on these exact names.
            foreach (string c in new[] { "PublicNumber", "TheDate", "RemittanceAmount", "RemittanceCurrencyName", "SenderName", "SenderPhone", "ReceiverName", "ReceiverPhone", "TheNumber", "DeliverStatus", "Notes", "SoucrceName", "RegionId", "RegionName", "ExchangerAccountAmount", "ExchangerAccountCurrencyName", "RemittancePurpose", "AgentCommission", "CenterCommission", "CommissionCurrency", "DELIVER_AGENT", "USERID", "ResCode", "ResMsg", "TransKey", "PcName", "WinUser", "ID_TYPE", "IdNumber", "EXP_DATE", "ISSUE_DATE", "NOTE", "feeAmount", "FeeCurr", "GlobalCode", "TheTarget", "Status" })
            {
                dt_view.Columns.Add(c);
            }
            // DisplayMember and ValueMember are set before DataSource, so binding uses them from
            // the first item. SelectedValue then yields Code 1, 11 or 12.
            Srvc.DisplayMember = "Name";
            Srvc.ValueMember = "Code";
            Srvc.DataSource = new[] { new { Code = 1, Name = "حوالة داخلية" }, new { Code = 11, Name = "حوالة خارجية (تاريخ الميلاد)" }, new { Code = 12, Name = "حوالة خارجية" } };
            BEN_ID_TYPE.DisplayMember = "DESC_ARAB";
            BEN_ID_TYPE.ValueMember = "CODE";
            BEN_ID_TYPE.DataSource = Program.Int_Values(Program.ListIDS, "CODE");
            BEN_NATIONALITY.DisplayMember = "Name";
            BEN_NATIONALITY.ValueMember = "Code";
            // Nationality offers a single option, code 967.
            BEN_NATIONALITY.DataSource = new[] { new { Code = 967, Name = "يمني" } };
            cmb_curr.DisplayMember = "CurrencyArDesc";
            cmb_curr.ValueMember = "CurrencyCode";
            cmb_curr.DataSource = Program.Int_Values(Program.ListCurr, "CurrencyCode");
            // Binding selects the first currency by default; -1 leaves the combo with no
            // selection.
            cmb_curr.SelectedIndex = -1;
            // Both check boxes start from the saved user settings.
            checkBox2.Checked = Properties.Settings.Default.Print_Trans_auot;
            checkBox_TransTO_Ebda.Checked = Properties.Settings.Default.P_Sync_TransTO_Ebda_;
            REMIT_DATE_Find.Value = DateTime.Now;
        }

        void Clear_text()
        {
            // REMIT_CODE, textBox_Search and the grid are not cleared here, so callers that need
            // them empty clear them separately.
            foreach (TextBox t in new[] { REMIT_DATE, REMIT_SEQ, ORIGINATION_AMOUNT, ORIGINATION_CURRENCY, SENDER_NAME, SENDER_MOBILE, BEN_NAME, BEN_MOBILE, RECEIPT_AMOUNT, RECEIPT_CURR_ID, EXCHANGE_RATE, RECEIPT_EXCH_RATE_CURR, FEE_AMOUNT, DeliverStatus, Status, RegionId, PURPOSE_ID, SoucrceName, SOURCE_AGENT, AgentCommission, CommissionCurrency, CenterCommission, ExchangerAccountAmount, ExchangerAccountCurrencyName, Note_Agent, TheDate, BEN_ID_NUMBER, BEN_ISSUE_PLACE, BEN_ADDRESS, BEN_MOBILE2, PURPOSE_DESCRIPTION })
            {
                t.Text = "";
            }
            label_ORIGINATION_AMOUNT.Text = "";
            // The date pickers are unchecked rather than reset to a value.
            RECID_ISSUE_DATE.Checked = false;
            BEN_EXP_DATE.Checked = false;
            birthDate.Checked = false;
            pictureBox1.Image = null;
            pictureBox3.Image = null;
            // Nulling the byte arrays lets Show_img load the pictures again, since it fills only
            // null arrays.
            byteImage1 = null;
            byteImage2 = null;
            Eshaaar = "";
        }

        private void TRANSACTION_AMOUNT_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The label follows the amount and currency texts. If Program.CONV_CHAR throws,
                // the label keeps its previous text.
                label_ORIGINATION_AMOUNT.Text = Program.CONV_CHAR(ORIGINATION_AMOUNT.Text.Trim(), ORIGINATION_CURRENCY.Text.Trim(), "");
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)// تنظيف الاستعلام
        {
            // Only the query code, checkBox1 and Eshaaar are reset; the transfer fields stay
            // filled.
            REMIT_CODE.Text = "";
            checkBox1.Visible = false;
            Eshaaar = "";
        }

        private void button_Update_Click(object sender, EventArgs e)
        {
            try
            {
                Clear_text();
                REMIT_CODE.Text = "";
                textBox_Search.Text = "";
            }
            catch { }
            try
            {
                // As a background thread it does not keep the process alive after the form closes.
                // Each click starts another thread, and whichever finishes last sets dt_view.
                new System.Threading.Thread(new System.Threading.ThreadStart(set_dataTrans)) { IsBackground = true }.Start();
            }
            catch { }
        }

        // الحوالات التي صرفها الوكيل في اليوم المحدد مع ألوان المزامنة
        void set_dataTrans()
        {
            // Unlike set_dataInDgv, any failure here is swallowed without a message, and the grid
            // keeps its previous table.
            try
            {
                string date = "";
                // The date picker is a control, so it is read on the UI thread. The value is
                // formatted as day/month/four-digit year for Agent_Remits.
                this.Invoke(new MethodInvoker(() => date = REMIT_DATE_Find.Value.ToString("dd/MM/yyyy")));
                DataTable resultS = Form_NewSearching_custome.Agent_Remits("0", "1", date);
                // Both data reads run on this worker thread, before any control is updated.
                DataTable sync = new DataAccessLayer().SelectData("select TheNumber, REMIT_CODE from Remit_Sync_Transfer");
                this.Invoke(new MethodInvoker(() =>
                {
                    // Clone keeps the 37 string columns but no rows; Merge then appends the loaded
                    // rows and adds any columns the result has beyond them. For example, 4 old
                    // rows become 0 after Clone, and merging 6 loaded rows sets the count label to
                    // 6.
                    dt_view = dt_view.Clone();
                    dt_view.Merge(resultS);
                    dt_Check_Remit_Sync_Mohet_SEND_Trans = sync;
                    dGV.DataSource = dt_view;
                    label_RemitCount.Text = dt_view.Rows.Count.ToString();
                    Color_dgv(dt_view);
                }));
            }
            catch { }
        }

        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled to keep the filter literal valid. For example, O'Neil
                // becomes O''Neil.
                string s = textBox_Search.Text.Trim().Replace("'", "''");
                // Each of the five columns is matched anywhere in its text. Empty input gives
                // '%%', which matches any non-null value. If the filter syntax rejects the input,
                // it throws and the catch keeps the previous filter.
                dt_view.DefaultView.RowFilter = "PublicNumber Like '%" + s + "%' or TheNumber Like '%" + s + "%' or SenderName Like '%" + s + "%' or ReceiverName Like '%" + s + "%' or RemittanceCurrencyName Like '%" + s + "%'";
            }
            catch { }
        }
        #endregion form

    }
}

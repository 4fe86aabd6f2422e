namespace ElreRex
{
    public partial class Form_Transfer_money: System.Windows.Forms.Form
    {
        public void Get_Name_BenORSender()
        {
            try
            {

                Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    _ = new System.Random().Next(10000, 100000000);

                    input = (new ax<string, int, string, string, string, string
                          >(Program.ID_User, Program.AgntCode, Get_Name_h, PRMTYPE, Program.MAC_Address, Program.PCNAME));

                }));


                Class2 s = new Class2();
                string rtn;
                rtn = s.api_Process("DeskBr_GetSendNameORBenAndData", input);
                if (rtn != "[]")
                {
                    System.Data.DataTable resultS;
                    resultS = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Data.DataTable>(rtn);
                    if (resultS.Rows.Count > 0)
                    {
                        Invoke(new System.Windows.Forms.MethodInvoker(() =>
                        {
                            try
                            {

                                data_Ben = resultS;
                                comboBox1.DataSource = resultS;
                                comboBox1.DisplayMember = "BEN_FIRST_NAME";
                                comboBox1.ValueMember = "BEN_FIRST_NAME";

                                dataGridView1.DataSource = resultS;
                             

                                if (resultS.Rows.Count > 1)
                                {
                                    panel9.Visible = true;
                                    comboBox1.DroppedDown = true;

                                   
                                    Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                    {
                                        try
                                        {
                                            
                                            for (int b = 0; b < data_Ben.Rows.Count; b++)
                                            {

                                                if (data_Ben.Rows[b]["BEN_FIRST_NAME"].ToString().Trim() == comboBox1.Text.Trim())
                                                {

                                                    try
                                                    {
                                                        if (BEN_MOBILE2.Text.Trim() == "" && data_Ben.Rows[b]["BEN_MOBILE"].ToString().Trim() != "")
                                                        {
                                                            BEN_MOBILE2.Text = data_Ben.Rows[b]["BEN_MOBILE"].ToString();
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {
                                                        if (BEN_ID_TYPE.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ID_TYPE"].ToString().Trim() != "")
                                                        {
                                                            BEN_ID_TYPE.SelectedValue = System.Convert.ToInt32(data_Ben.Rows[b]["BEN_ID_TYPE"].ToString());

                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {
                                                        if (BEN_ID_NUMBER.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ID_NUMBER"].ToString().Trim() != "")
                                                        {
                                                            BEN_ID_NUMBER.Text = data_Ben.Rows[b]["BEN_ID_NUMBER"].ToString();
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {

                                                        RECID_ISSUE_DATE.Text = data_Ben.Rows[b]["RECID_ISSUE_DATE"].ToString();

                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {

                                                        BEN_EXP_DATE.Text = data_Ben.Rows[b]["BEN_EXP_DATE"].ToString();

                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {

                                                        if (BEN_ISSUE_PLACE.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ISSUE_PLACE"].ToString().Trim() != "")
                                                        {
                                                            BEN_ISSUE_PLACE.Text = data_Ben.Rows[b]["BEN_ISSUE_PLACE"].ToString();

                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {
                                                        if (BEN_NATIONALITY.Text.Trim() == "" && data_Ben.Rows[b]["BEN_NATIONALITY"].ToString().Trim() != "")
                                                        {

                                                            BEN_NATIONALITY.SelectedValue = System.Convert.ToInt32(data_Ben.Rows[b]["BEN_NATIONALITY"].ToString());
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    try
                                                    {

                                                        if (BEN_ADDRESS.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ADDRESS"].ToString().Trim() != "")
                                                        {
                                                            BEN_ADDRESS.Text = data_Ben.Rows[b]["BEN_ADDRESS"].ToString();
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }



                                                    break;
                                                }



                                            }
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

                
                        }));
                        try
                        {

                            if (PRMTYPE == "BEN_MOBILE" || PRMTYPE == "BEN_FIRST_NAME" || PRMTYPE == "BEN_ID_NUMBER")
                            {

                                Invoke(new System.Windows.Forms.MethodInvoker(() =>
                                {
                                    dataGridView1.Focus();
                                    try
                                    {
                                        if (BEN_MOBILE.Text.Trim() == "" && resultS.Rows[0]["BEN_MOBILE"].ToString().Trim() != "")
                                        {
                                            BEN_MOBILE2.Text = resultS.Rows[0]["BEN_MOBILE"].ToString();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        if (resultS.Rows[0]["BEN_ID_TYPE"].ToString().Trim() != "")
                                        {
                                            BEN_ID_TYPE.SelectedValue = System.Convert.ToInt32(resultS.Rows[0]["BEN_ID_TYPE"].ToString());

                                        }
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        if (BEN_ID_NUMBER.Text.Trim() == "" && resultS.Rows[0]["BEN_ID_NUMBER"].ToString().Trim() != "")
                                        {
                                            BEN_ID_NUMBER.Text = resultS.Rows[0]["BEN_ID_NUMBER"].ToString();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {

                                        RECID_ISSUE_DATE.Text = resultS.Rows[0]["RECID_ISSUE_DATE"].ToString();

                                    }
                                    catch
                                    {

                                    }



                                    try
                                    {

                                        BEN_EXP_DATE.Text = resultS.Rows[0]["BEN_EXP_DATE"].ToString();

                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {

                                        if (BEN_ISSUE_PLACE.Text.Trim() == "" && resultS.Rows[0]["BEN_ISSUE_PLACE"].ToString().Trim() != "")
                                        {
                                            BEN_ISSUE_PLACE.Text = resultS.Rows[0]["BEN_ISSUE_PLACE"].ToString();

                                        }
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {

                                        BEN_NATIONALITY.SelectedValue = System.Convert.ToInt32(resultS.Rows[0]["BEN_NATIONALITY"].ToString());

                                    }
                                    catch
                                    {
                                        BEN_NATIONALITY.SelectedValue = 967;
                                    }
                                    try
                                    {

                                        if (BEN_ADDRESS.Text.Trim() == "" && resultS.Rows[0]["BEN_ADDRESS"].ToString().Trim() != "")
                                        {
                                            BEN_ADDRESS.Text = resultS.Rows[0]["BEN_ADDRESS"].ToString();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {

                                        if (BEN_MOBILE2.Text.Trim() == "" && resultS.Rows[0]["BEN_MOBILE"].ToString().Trim() != "")
                                        {
                                            BEN_MOBILE2.Text = resultS.Rows[0]["BEN_MOBILE"].ToString();
                                        }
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

        void Thread_Get_Data_Ben_Sender()
        {
            try
            {
                dataGridView1.DataSource = null;
                data_Ben = new System.Data.DataTable();
                comboBox1.DataSource = null;
                new System.Threading.Thread(Get_Name_BenORSender) { IsBackground = true }.Start();


            }
            catch
            {


            }
        }
     
        private void BEN_ID_TYPE_Leave(object sender, System.EventArgs e)
        {
            if(!button_Save.Enabled)
            {
                return;
            }
            try
            {
                if(sender==BEN_ID_NUMBER)
                {
                    Get_Name_h = BEN_ID_NUMBER.Text.Trim();
                    PRMTYPE = "BEN_ID_NUMBER";
                }
            }
            catch
            {

            }

            try
            {

                if (tab && (sender == BEN_ID_TYPE))
                {

                    BEN_ID_NUMBER.Focus();
                    tab = false;
                }

                if (tab && (sender == BEN_ID_NUMBER))
                {

                    RECID_ISSUE_DATE.Focus();
                    tab = false;
                }
                if (tab && (sender == RECID_ISSUE_DATE))
                {

                    BEN_EXP_DATE.Focus();
                    tab = false;
                }
                if (tab && (sender == BEN_EXP_DATE))
                {

                    BEN_ISSUE_PLACE.Focus();
                    tab = false;
                }

                if (tab && (sender == BEN_ISSUE_PLACE))
                {

                    BEN_ADDRESS.Focus();
                    tab = false;
                }

                if (tab && (sender == BEN_ADDRESS))
                {

                    BEN_MOBILE2.Focus();
                    tab = false;
                }

                if (tab && (sender == BEN_MOBILE2))
                {

                    PURPOSE_DESCRIPTION.Focus();
                    tab = false;
                }
                if (tab && (sender == PURPOSE_DESCRIPTION))
                {

                    button_Save.Focus();
                    tab = false;
                }
            }
            catch
            {

            }
        }

        

        private void button_show_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Data.DataTable GetData;
                Form_NewSearching_custome_Trans NewForm_search_cast = new Form_NewSearching_custome_Trans();
                NewForm_search_cast.dt = new System.Data.DataTable();
                System.Windows.Forms.DialogResult resultProccess = NewForm_search_cast.ShowDialog();
                if (resultProccess == System.Windows.Forms.DialogResult.OK)
                {
                    GetData = NewForm_search_cast.GetData;
                    dt_view = GetData;
                    dGV.DataSource = dt_view;
                    label_RemitCount.Text = dt_view.Rows.Count.ToString();
                }
            }
            catch { }
        }

        private void BEN_MOBILE2_Click(object sender, System.EventArgs e)
        {
        }

        private void RECID_ISSUE_DATE_Enter(object sender, System.EventArgs e)
        {
        }

        private void BEN_EXP_DATE_Enter(object sender, System.EventArgs e)
        {
        }

        private void view_DataBen_Click(object sender, System.EventArgs e)
        {
            if (!button_Save.Enabled)
            {
                return;
            }
            try
            {
                if (!button_Save.Enabled)
                {
                    return;
                }
                 if (BEN_ID_NUMBER.Text.Trim() != "" && BEN_ID_NUMBER.Text.Length >=6)
                {
                    Get_Name_h = BEN_ID_NUMBER.Text.Trim();
                    PRMTYPE = "BEN_ID_NUMBER";
                    Thread_Get_Data_Ben_Sender();
                }else if (BEN_MOBILE2.Text.Trim() != "" && BEN_MOBILE2.Text.Length >= 9)
                {
                    Get_Name_h = BEN_MOBILE2.Text.Trim();
                    PRMTYPE = "BEN_MOBILE";
                    Thread_Get_Data_Ben_Sender();
                }

            }
            catch
            {

            }
        }

        private void BEN_ID_NUMBER_Click(object sender, System.EventArgs e)
        {
        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (checkBox2.Checked)
                {
                    Properties.Settings.Default.Print_Trans_auot = true;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    Properties.Settings.Default.Print_Trans_auot = false;
                    Properties.Settings.Default.Save();
                }
            }
            catch
            {

            }
        }

        private void BEN_ID_NUMBER_Enter(object sender, System.EventArgs e)
        {
        }

        private void REMIT_DATE_Find_ValueChanged(object sender, System.EventArgs e)
        {
            this.REMIT_DATE_Find.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.REMIT_DATE_Find.CustomFormat = "dd/MM/yyyy";
        }

        private void birthDate_Enter(object sender, System.EventArgs e)
        {
        }

        private void chk_curr_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (chk_curr.Checked)
                {
                    cmb_curr.Enabled = true;
                    cmb_curr.SelectedValue = 886;
                }
                else
                {
                    cmb_curr.Enabled = false;
                    cmb_curr.SelectedIndex = -1;
                    textBox_Search.Text = "";
                    lb_total_remit.Text = "";
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void cmb_curr_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                textBox_Search.Text = cmb_curr.Text;
            }
            catch (System.Exception)
            {
            }
        }

        private void dGV_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                double total_ = 0;
                foreach (System.Windows.Forms.DataGridViewRow row in dGV.Rows)
                {
                    if (row.Cells[1].Selected)
                    {
                        total_ = total_ + ((row.Cells["RemittanceAmount"].Value == null) ? 0 : (row.Cells["RemittanceAmount"].Value.ToString() == "" ? 0 : double.Parse(row.Cells["RemittanceAmount"].Value.ToString())));
                    }
                }
                lb_total_remit.Text = total_.ToString();
            }
            catch (System.Exception)
            {
            }
        }

        private void textBox_Search_Enter(object sender, System.EventArgs e)
        {
            if (chk_curr.Checked)
            {
                chk_curr.Checked = false;
            }
        }

        private void BEN_MOBILE2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (System.Char.IsNumber(e.KeyChar) || System.Convert.ToInt32(e.KeyChar) == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        private void button_Val_Click(object sender, System.EventArgs e)
        {
              Form_IDvalidation d = new Form_IDvalidation();
              if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        BEN_ID_NUMBER.Text = d.txt_ID.Text.Trim();

                    }
                    catch
                    {

                    }
                    try
                    {
                        birthDate.Text = d.txt_BirthDate.Text.Trim();

                    }
                    catch
                    {

                    }
                    try
                    {
                        BEN_ISSUE_PLACE.Text = d.txt_IssuePlace.Text.Trim();

                    }
                    catch
                    {

                    }
                    try
                    {
                        BEN_ISSUE_PLACE.Text = d.txt_IssuePlace.Text.Trim();

                    }
                    catch
                    {

                    }
                }

        }

        private void checkBox_TransTO_Ebda_CheckedChanged_1(object sender, System.EventArgs e)
        {
            try
            {
                if (checkBox_TransTO_Ebda.Checked)
                {
                    Properties.Settings.Default.P_Sync_TransTO_Ebda_ = true;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    Properties.Settings.Default.P_Sync_TransTO_Ebda_ = false;
                    Properties.Settings.Default.Save();
                }
            }
            catch
            {

            }
        }

        private void button_OPEN_img1_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
                op.DefaultExt = "jpg";
                op.Filter = "Image Files(*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png;*.DIB) | *.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png;*.DIB|files Icon (*.icon)|*.ico";
                op.Multiselect = false;

                if (op.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    pictureBox1.Image = System.Drawing.Image.FromFile(op.FileName);
                    Image_Card1 = System.Drawing.Image.FromFile(op.FileName);
                    System.IO.MemoryStream MS = new System.IO.MemoryStream();
                    Image_Card1.Save(MS, System.Drawing.Imaging.ImageFormat.Gif);
                    byteImage1 = new byte[MS.Length];
                    byteImage1 = MS.ToArray();
                    button_OPEN_img1.BackColor = System.Drawing.Color.YellowGreen;
                }


            }
            catch { }

        }

        private void button_OPEN_img2_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog op = new System.Windows.Forms.OpenFileDialog();
                op.DefaultExt = "jpg";
                op.Filter = "Image Files(*.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png;*.DIB) | *.gif;*.jpg;*.jpeg;*.bmp;*.wmf;*.png;*.DIB|files Icon (*.icon)|*.ico";
                op.Multiselect = false;

                if (op.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                {
                    pictureBox3.Image = System.Drawing.Image.FromFile(op.FileName);
                    Image_Card2 = System.Drawing.Image.FromFile(op.FileName);
                    System.IO.MemoryStream MS = new System.IO.MemoryStream();
                    Image_Card2.Save(MS, System.Drawing.Imaging.ImageFormat.Gif);
                    byteImage2 = new byte[MS.Length];
                    byteImage2 = MS.ToArray();

                    button_OPEN_img2.BackColor = System.Drawing.Color.YellowGreen;
                }
            }
            catch { }

        }

        private void button_Scan_img1_Click(object sender, System.EventArgs e)
        {
            try
            {
                Form_Scan_imag NotHasPasp = new Form_Scan_imag();
                NotHasPasp.textBox2.Text = REMIT_CODE.Text.Trim() + "_1";
                System.Windows.Forms.DialogResult resultProccess = NotHasPasp.ShowDialog();
                if (resultProccess == System.Windows.Forms.DialogResult.OK)
                {
                    pictureBox1.Image = (System.Drawing.Image)NotHasPasp.GetImage;
                    System.IO.MemoryStream MS = new System.IO.MemoryStream();
                    pictureBox1.Image.Save(MS, System.Drawing.Imaging.ImageFormat.Gif);
                    byteImage1 = new byte[MS.Length];
                    byteImage1 = MS.ToArray();
                    button_Scan_img1.BackColor = System.Drawing.Color.YellowGreen;
                }
            }
            catch { }

        }

        private void button_Scan_img2_Click(object sender, System.EventArgs e)
        {
            try
            {
                Form_Scan_imag NotHasPasp = new Form_Scan_imag();
                NotHasPasp.textBox2.Text = REMIT_CODE.Text.Trim() + "_2";
                System.Windows.Forms.DialogResult resultProccess = NotHasPasp.ShowDialog();
                if (resultProccess == System.Windows.Forms.DialogResult.OK)
                {
                    pictureBox3.Image = (System.Drawing.Image)NotHasPasp.GetImage;
                    System.IO.MemoryStream MS = new System.IO.MemoryStream();
                    pictureBox3.Image.Save(MS, System.Drawing.Imaging.ImageFormat.Gif);
                    byteImage2 = new byte[MS.Length];
                    byteImage2 = MS.ToArray();
                    button_Scan_img2.BackColor = System.Drawing.Color.YellowGreen;
                }
            }
            catch { }

        }

        private void MenuItemArch_Click(object sender, System.EventArgs e)
        {
            if (REMIT_CODE.Text.Trim() == "")
            {
                CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", "قم بإختيار حوالة أولاً ..");
                return;
            }

            image_scanning newform = new image_scanning(REMIT_CODE.Text.Trim(), "insert", "2");
            newform.ShowDialog();

        }


        private void button_Arch_Click(object sender, System.EventArgs e)
        {
            MenuItemArch_Click(sender, e);
        }

        private void BEN_MOBILE2_Enter(object sender, System.EventArgs e)
        {
            try
            {
                if (BEN_MOBILE2.Text.Trim() == "أدخل موبايل المستلم")
                {
                    BEN_MOBILE2.Text = "";

                }
            }
            catch (System.Exception)
            {
            }
        }

        private void REMIT_CODE_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                checkImgCard();
           
                try
                {
                    button_Print.Enabled = false;
                }
                catch (System.Exception)
                {
                }
            }
            catch { }
        }

        void Color_dgv(System.Data.DataTable dt)
        {
            int i = 0;
            
            try
            {
               
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    
                    try
                    {
                        string vv = " REMIT_CODE='" + dGV.Rows[i].Cells["PublicNumber"].Value.ToString().Trim() + "'";
                        string chaged = "REMIT_CODE ASC";
                        System.Data.DataRow[] result = dt_Check_Remit_Sync_Mohet_SEND_Trans.Select(vv, chaged);
                        if (result[0]["REMIT_CODE"].ToString().Trim() != string.Empty)
                        {
                            Invoke(new System.Windows.Forms.MethodInvoker(() =>
                            {
                                try
                                {
                                    dGV.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.YellowGreen;
                                }
                                catch { }

                            }));
                        }
                        else
                        {
                            Invoke(new System.Windows.Forms.MethodInvoker(() =>
                            {
                                try
                                {
                                    dGV.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                                }
                                catch { }

                            }));

                        }
                    }
                    catch { }





                    i++;
                }
            }
            catch { }

        }

        private void dGV_Sorted(object sender, System.EventArgs e)
        {
            try
            {
                Color_dgv(dt_view);
            }
            catch (System.Exception)
            {
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                for (int b = 0; b < data_Ben.Rows.Count; b++)
                {

                    if (data_Ben.Rows[b]["BEN_FIRST_NAME"].ToString().Trim() == comboBox1.Text.Trim())
                    {

                        try
                        {
                            if (BEN_MOBILE2.Text.Trim() == "" && data_Ben.Rows[b]["BEN_MOBILE"].ToString().Trim() != "")
                            {
                                BEN_MOBILE2.Text = data_Ben.Rows[b]["BEN_MOBILE"].ToString();
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            if (BEN_ID_TYPE.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ID_TYPE"].ToString().Trim() != "")
                            {
                                BEN_ID_TYPE.SelectedValue = System.Convert.ToInt32(data_Ben.Rows[b]["BEN_ID_TYPE"].ToString());

                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            if (BEN_ID_NUMBER.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ID_NUMBER"].ToString().Trim() != "")
                            {
                                BEN_ID_NUMBER.Text = data_Ben.Rows[b]["BEN_ID_NUMBER"].ToString();
                            }
                        }
                        catch
                        {

                        }
                        try
                        {

                            RECID_ISSUE_DATE.Text = data_Ben.Rows[b]["RECID_ISSUE_DATE"].ToString();

                        }
                        catch
                        {

                        }
                        try
                        {

                            BEN_EXP_DATE.Text = data_Ben.Rows[b]["BEN_EXP_DATE"].ToString();

                        }
                        catch
                        {

                        }
                        try
                        {

                            if (BEN_ISSUE_PLACE.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ISSUE_PLACE"].ToString().Trim() != "")
                            {
                                BEN_ISSUE_PLACE.Text = data_Ben.Rows[b]["BEN_ISSUE_PLACE"].ToString();

                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            if (BEN_NATIONALITY.Text.Trim() == "" && data_Ben.Rows[b]["BEN_NATIONALITY"].ToString().Trim() != "")
                            {

                                BEN_NATIONALITY.SelectedValue = System.Convert.ToInt32(data_Ben.Rows[b]["BEN_NATIONALITY"].ToString());
                            }
                        }
                        catch
                        {

                        }
                        try
                        {

                            if (BEN_ADDRESS.Text.Trim() == "" && data_Ben.Rows[b]["BEN_ADDRESS"].ToString().Trim() != "")
                            {
                                BEN_ADDRESS.Text = data_Ben.Rows[b]["BEN_ADDRESS"].ToString();
                            }
                        }
                        catch
                        {

                        }



                        break;
                    }



                }
            }
            catch
            {
            }
        }

        private void button_Print_Click(object sender, System.EventArgs e)
        {
            try
            {
                button_Print.Enabled = false;
                if (REMIT_CODE.Text.Trim() == "" || DeliverStatus.Text.Trim() != "paid")
                {
                    return;
                }



                TRANSACTION_AMOUNT_TextChanged(sender, e);
                Form_Report_View ReportView_transation = new Form_Report_View();

                Microsoft.Reporting.WinForms.ReportParameter[] reportParameter = new Microsoft.Reporting.WinForms.ReportParameter[27];
                reportParameter[0] = new Microsoft.Reporting.WinForms.ReportParameter("P_image_copy", "2");
                reportParameter[1] = new Microsoft.Reporting.WinForms.ReportParameter("PublicNumber", REMIT_CODE.Text.Trim());
                reportParameter[2] = new Microsoft.Reporting.WinForms.ReportParameter("TheDate", REMIT_DATE.Text.Trim());
                reportParameter[3] = new Microsoft.Reporting.WinForms.ReportParameter("RemittanceAmount", ORIGINATION_AMOUNT.Text.Trim());
                reportParameter[4] = new Microsoft.Reporting.WinForms.ReportParameter("RemittanceCurrencyName", ORIGINATION_CURRENCY.Text.Trim());
                reportParameter[5] = new Microsoft.Reporting.WinForms.ReportParameter("SenderName", SENDER_NAME.Text.Trim());
                reportParameter[6] = new Microsoft.Reporting.WinForms.ReportParameter("SenderPhone", SENDER_MOBILE.Text.Trim());
                reportParameter[7] = new Microsoft.Reporting.WinForms.ReportParameter("ReceiverName", BEN_NAME.Text.Trim());
                reportParameter[8] = new Microsoft.Reporting.WinForms.ReportParameter("ReceiverPhone", BEN_MOBILE.Text.Trim());
                reportParameter[9] = new Microsoft.Reporting.WinForms.ReportParameter("recNum", REMIT_SEQ.Text.Trim());
                reportParameter[10] = new Microsoft.Reporting.WinForms.ReportParameter("DeliverStatus", DeliverStatus.Text.Trim());
                reportParameter[11] = new Microsoft.Reporting.WinForms.ReportParameter("Notes", PURPOSE_DESCRIPTION.Text.Trim());
                reportParameter[12] = new Microsoft.Reporting.WinForms.ReportParameter("SoucrceName", Program.Agnt_Name);
                reportParameter[13] = new Microsoft.Reporting.WinForms.ReportParameter("RegionName", RegionId.Text.Trim());
                reportParameter[14] = new Microsoft.Reporting.WinForms.ReportParameter("RemittancePurpose", PURPOSE_ID.Text.Trim());
                reportParameter[15] = new Microsoft.Reporting.WinForms.ReportParameter("FeeAmount", FEE_AMOUNT.Text.Trim() + " " + RECEIPT_CURR_ID.Text.Trim());
                reportParameter[16] = new Microsoft.Reporting.WinForms.ReportParameter("USERID", Program.ID_User.ToString());

                reportParameter[17] = new Microsoft.Reporting.WinForms.ReportParameter("BEN_ID_TYPE", BEN_ID_TYPE.Text.Trim());
                reportParameter[18] = new Microsoft.Reporting.WinForms.ReportParameter("BEN_ID_NUMBER", BEN_ID_NUMBER.Text.Trim());
                reportParameter[19] = new Microsoft.Reporting.WinForms.ReportParameter("GlobalCode", "");
                reportParameter[20] = new Microsoft.Reporting.WinForms.ReportParameter("agentCode", "أستلمت من شركة النخيل للصرافة الوكيل /الفرع/ " + Program.Agnt_Name + "الــحــوالــة المـــوضحــة في البيــانات الــتالــيــة:");
                reportParameter[21] = new Microsoft.Reporting.WinForms.ReportParameter("BEN_ADDRESS", BEN_ADDRESS.Text.Trim());
                reportParameter[22] = new Microsoft.Reporting.WinForms.ReportParameter("SENDER_ADDRESS", "");
                reportParameter[23] = new Microsoft.Reporting.WinForms.ReportParameter("label_ORIGINATION_AMOUNT", label_ORIGINATION_AMOUNT.Text.Trim());
                reportParameter[24] = new Microsoft.Reporting.WinForms.ReportParameter("P_DateTime", Program.sysDate + " " + System.DateTime.Now.ToString("hh:mm:ss"));
                reportParameter[25] = new Microsoft.Reporting.WinForms.ReportParameter("P_Srv", "1");
                reportParameter[26] = new Microsoft.Reporting.WinForms.ReportParameter("Note_Agent", Note_Agent.Text.Trim());
                Microsoft.Reporting.WinForms.ReportDataSource rptDataSource = new Microsoft.Reporting.WinForms.ReportDataSource();
                try
                {
                    System.Data.DataTable dtImg = new System.Data.DataTable();
                    DataSet1 dataSet1 = new DataSet1();
                    try
                    {

                        dataSet1.Tables.Add("DataTable_img");
                        dataSet1.Tables["DataTable_img"].Columns.Add(new System.Data.DataColumn("img1", typeof(byte[])));
                        dataSet1.Tables["DataTable_img"].Columns.Add(new System.Data.DataColumn("img2", typeof(byte[])));
                    }
                    catch { }

                    dtImg = dataSet1.Tables["DataTable_img"];
                    dtImg.Rows.Add(byteImage1, byteImage2);

                    rptDataSource.Name = "DataSet1";
                    rptDataSource.Value = dtImg;
                }
                catch { }

                ReportView_transation.reportViewer1.LocalReport.DataSources.Add(rptDataSource);
                ReportView_transation.reportViewer1.LocalReport.ReportEmbeddedResource = "ElreRex.Report_resvCopy.rdlc";
                ReportView_transation.reportViewer1.LocalReport.SetParameters(reportParameter);
                ReportView_transation.reportViewer1.RefreshReport();
                ReportView_transation.Show();
                dGV.Enabled = true;


            }
            catch
            {

            }
        }

        private void dGV_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}

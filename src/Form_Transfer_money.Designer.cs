namespace ElreRex
{
    public partial class Form_Transfer_money: System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.Srvc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.REMIT_CODE = new System.Windows.Forms.TextBox();
            this.Chek_Serch_Type = new System.Windows.Forms.CheckBox();
            this.Button_Serch = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.REMIT_DATE = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.REMIT_SEQ = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ORIGINATION_AMOUNT = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ORIGINATION_CURRENCY = new System.Windows.Forms.TextBox();
            this.label_ORIGINATION_AMOUNT = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SENDER_NAME = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SENDER_MOBILE = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.BEN_NAME = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.BEN_MOBILE = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.RECEIPT_AMOUNT = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.RECEIPT_CURR_ID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.EXCHANGE_RATE = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.RECEIPT_EXCH_RATE_CURR = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.FEE_AMOUNT = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.DeliverStatus = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.Status = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.RegionId = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.PURPOSE_ID = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.SoucrceName = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SOURCE_AGENT = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.AgentCommission = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.CommissionCurrency = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.CenterCommission = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.ExchangerAccountAmount = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.ExchangerAccountCurrencyName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.Note_Agent = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.TheDate = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.BEN_ID_TYPE = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.BEN_ID_NUMBER = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.RECID_ISSUE_DATE = new System.Windows.Forms.DateTimePicker();
            this.label32 = new System.Windows.Forms.Label();
            this.BEN_EXP_DATE = new System.Windows.Forms.DateTimePicker();
            this.label33 = new System.Windows.Forms.Label();
            this.BEN_ISSUE_PLACE = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.BEN_NATIONALITY = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.BEN_ADDRESS = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.BEN_MOBILE2 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.PURPOSE_DESCRIPTION = new System.Windows.Forms.TextBox();
            this.panel_prth = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.birthDate = new System.Windows.Forms.DateTimePicker();
            this.button_Val = new System.Windows.Forms.Button();
            this.view_DataBen = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label40 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.button_OPEN_img1 = new System.Windows.Forms.Button();
            this.button_OPEN_img2 = new System.Windows.Forms.Button();
            this.button_Scan_img1 = new System.Windows.Forms.Button();
            this.button_Scan_img2 = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Print = new System.Windows.Forms.Button();
            this.button_Arch = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.REMIT_DATE_Find = new System.Windows.Forms.DateTimePicker();
            this.button_Update = new System.Windows.Forms.Button();
            this.button_show = new System.Windows.Forms.Button();
            this.button_Sync = new System.Windows.Forms.Button();
            this.checkBox_TransTO_Ebda = new System.Windows.Forms.CheckBox();
            this.check_SelectAll_Sync = new System.Windows.Forms.CheckBox();
            this.chk_curr = new System.Windows.Forms.CheckBox();
            this.cmb_curr = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.textBox_Search = new System.Windows.Forms.TextBox();
            this.lb_total_remit = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label_RemitCount = new System.Windows.Forms.Label();
            this.dGV = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemArch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_prth.SuspendLayout();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // search
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1091, 13);
            this.label1.Text = "الخدمة";
            this.Srvc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Srvc.Location = new System.Drawing.Point(945, 10);
            this.Srvc.Size = new System.Drawing.Size(140, 23);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(861, 13);
            this.label2.Text = "رقم الحوالة";
            this.REMIT_CODE.Location = new System.Drawing.Point(715, 10);
            this.REMIT_CODE.Size = new System.Drawing.Size(140, 23);
            this.REMIT_CODE.Click += new System.EventHandler(this.REMIT_CODE_Click);
            this.REMIT_CODE.TextChanged += new System.EventHandler(this.REMIT_CODE_TextChanged);
            this.Chek_Serch_Type.Location = new System.Drawing.Point(595, 10);
            this.Chek_Serch_Type.Size = new System.Drawing.Size(110, 23);
            this.Chek_Serch_Type.Text = "نوع البحث";
            this.Button_Serch.Location = new System.Drawing.Point(495, 8);
            this.Button_Serch.Size = new System.Drawing.Size(90, 27);
            this.Button_Serch.Text = "بحث";
            this.Button_Serch.Click += new System.EventHandler(this.Button_Serch_Click);
            this.button1.Location = new System.Drawing.Point(400, 8);
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.Text = "مسح";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.checkBox1.Location = new System.Drawing.Point(25, 10);
            this.checkBox1.Size = new System.Drawing.Size(365, 23);
            this.checkBox1.Visible = false;
            //
            // remittance
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1091, 48);
            this.label3.Text = "تاريخ الحوالة";
            this.REMIT_DATE.Location = new System.Drawing.Point(945, 45);
            this.REMIT_DATE.ReadOnly = true;
            this.REMIT_DATE.Size = new System.Drawing.Size(140, 23);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(861, 48);
            this.label4.Text = "الرقم";
            this.REMIT_SEQ.Location = new System.Drawing.Point(715, 45);
            this.REMIT_SEQ.ReadOnly = true;
            this.REMIT_SEQ.Size = new System.Drawing.Size(140, 23);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(631, 48);
            this.label5.Text = "المبلغ";
            this.ORIGINATION_AMOUNT.Location = new System.Drawing.Point(485, 45);
            this.ORIGINATION_AMOUNT.ReadOnly = true;
            this.ORIGINATION_AMOUNT.Size = new System.Drawing.Size(140, 23);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(401, 48);
            this.label6.Text = "العملة";
            this.ORIGINATION_CURRENCY.Location = new System.Drawing.Point(255, 45);
            this.ORIGINATION_CURRENCY.ReadOnly = true;
            this.ORIGINATION_CURRENCY.Size = new System.Drawing.Size(140, 23);
            this.label_ORIGINATION_AMOUNT.Location = new System.Drawing.Point(25, 45);
            this.label_ORIGINATION_AMOUNT.Size = new System.Drawing.Size(220, 53);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1091, 78);
            this.label7.Text = "اسم المرسل";
            this.SENDER_NAME.Location = new System.Drawing.Point(945, 75);
            this.SENDER_NAME.ReadOnly = true;
            this.SENDER_NAME.Size = new System.Drawing.Size(140, 23);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(861, 78);
            this.label8.Text = "موبايل المرسل";
            this.SENDER_MOBILE.Location = new System.Drawing.Point(715, 75);
            this.SENDER_MOBILE.ReadOnly = true;
            this.SENDER_MOBILE.Size = new System.Drawing.Size(140, 23);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(631, 78);
            this.label9.Text = "اسم المستلم";
            this.BEN_NAME.Location = new System.Drawing.Point(485, 75);
            this.BEN_NAME.Size = new System.Drawing.Size(140, 23);
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(401, 78);
            this.label10.Text = "موبايل المستلم";
            this.BEN_MOBILE.Location = new System.Drawing.Point(255, 75);
            this.BEN_MOBILE.ReadOnly = true;
            this.BEN_MOBILE.Size = new System.Drawing.Size(140, 23);
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1091, 108);
            this.label11.Text = "مبلغ الصرف";
            this.RECEIPT_AMOUNT.Location = new System.Drawing.Point(945, 105);
            this.RECEIPT_AMOUNT.ReadOnly = true;
            this.RECEIPT_AMOUNT.Size = new System.Drawing.Size(140, 23);
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(861, 108);
            this.label12.Text = "عملة الصرف";
            this.RECEIPT_CURR_ID.Location = new System.Drawing.Point(715, 105);
            this.RECEIPT_CURR_ID.ReadOnly = true;
            this.RECEIPT_CURR_ID.Size = new System.Drawing.Size(140, 23);
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(631, 108);
            this.label13.Text = "سعر الصرف";
            this.EXCHANGE_RATE.Location = new System.Drawing.Point(485, 105);
            this.EXCHANGE_RATE.ReadOnly = true;
            this.EXCHANGE_RATE.Size = new System.Drawing.Size(140, 23);
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(401, 108);
            this.label14.Text = "عملة السعر";
            this.RECEIPT_EXCH_RATE_CURR.Location = new System.Drawing.Point(255, 105);
            this.RECEIPT_EXCH_RATE_CURR.ReadOnly = true;
            this.RECEIPT_EXCH_RATE_CURR.Size = new System.Drawing.Size(140, 23);
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(171, 108);
            this.label15.Text = "الرسوم";
            this.FEE_AMOUNT.Location = new System.Drawing.Point(25, 105);
            this.FEE_AMOUNT.ReadOnly = true;
            this.FEE_AMOUNT.Size = new System.Drawing.Size(140, 23);
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(1091, 138);
            this.label16.Text = "حالة التسليم";
            this.DeliverStatus.Location = new System.Drawing.Point(945, 135);
            this.DeliverStatus.ReadOnly = true;
            this.DeliverStatus.Size = new System.Drawing.Size(140, 23);
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(861, 138);
            this.label17.Text = "الحالة";
            this.Status.Location = new System.Drawing.Point(715, 135);
            this.Status.ReadOnly = true;
            this.Status.Size = new System.Drawing.Size(140, 23);
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(631, 138);
            this.label18.Text = "المنطقة";
            this.RegionId.Location = new System.Drawing.Point(485, 135);
            this.RegionId.ReadOnly = true;
            this.RegionId.Size = new System.Drawing.Size(140, 23);
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(401, 138);
            this.label19.Text = "غرض الحوالة";
            this.PURPOSE_ID.Location = new System.Drawing.Point(255, 135);
            this.PURPOSE_ID.Size = new System.Drawing.Size(140, 23);
            this.PURPOSE_ID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PURPOSE_ID_KeyDown);
            this.PURPOSE_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PURPOSE_ID_KeyPress);
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(1091, 168);
            this.label20.Text = "المصدر";
            this.SoucrceName.Location = new System.Drawing.Point(945, 165);
            this.SoucrceName.ReadOnly = true;
            this.SoucrceName.Size = new System.Drawing.Size(140, 23);
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(861, 168);
            this.label21.Text = "الوكيل المرسل";
            this.SOURCE_AGENT.Location = new System.Drawing.Point(715, 165);
            this.SOURCE_AGENT.Size = new System.Drawing.Size(140, 23);
            this.SOURCE_AGENT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SOURCE_AGENT_KeyDown);
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(631, 168);
            this.label22.Text = "عمولة الوكيل";
            this.AgentCommission.Location = new System.Drawing.Point(485, 165);
            this.AgentCommission.ReadOnly = true;
            this.AgentCommission.Size = new System.Drawing.Size(140, 23);
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(401, 168);
            this.label23.Text = "عملة العمولة";
            this.CommissionCurrency.Location = new System.Drawing.Point(255, 165);
            this.CommissionCurrency.ReadOnly = true;
            this.CommissionCurrency.Size = new System.Drawing.Size(140, 23);
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(171, 168);
            this.label24.Text = "عمولة المركز";
            this.CenterCommission.Location = new System.Drawing.Point(25, 165);
            this.CenterCommission.ReadOnly = true;
            this.CenterCommission.Size = new System.Drawing.Size(140, 23);
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(1091, 198);
            this.label25.Text = "مبلغ الحساب";
            this.ExchangerAccountAmount.Location = new System.Drawing.Point(945, 195);
            this.ExchangerAccountAmount.ReadOnly = true;
            this.ExchangerAccountAmount.Size = new System.Drawing.Size(140, 23);
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(861, 198);
            this.label26.Text = "عملة الحساب";
            this.ExchangerAccountCurrencyName.Location = new System.Drawing.Point(715, 195);
            this.ExchangerAccountCurrencyName.ReadOnly = true;
            this.ExchangerAccountCurrencyName.Size = new System.Drawing.Size(140, 23);
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(631, 198);
            this.label27.Text = "ملاحظة الوكيل";
            this.Note_Agent.Location = new System.Drawing.Point(255, 195);
            this.Note_Agent.ReadOnly = true;
            this.Note_Agent.Size = new System.Drawing.Size(370, 23);
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(171, 198);
            this.label28.Text = "تاريخ الصرف";
            this.TheDate.Location = new System.Drawing.Point(25, 195);
            this.TheDate.ReadOnly = true;
            this.TheDate.Size = new System.Drawing.Size(140, 23);
            //
            // beneficiary
            //
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(1091, 238);
            this.label29.Text = "نوع الهوية";
            this.BEN_ID_TYPE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BEN_ID_TYPE.Location = new System.Drawing.Point(945, 235);
            this.BEN_ID_TYPE.Size = new System.Drawing.Size(140, 23);
            this.BEN_ID_TYPE.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(861, 238);
            this.label30.Text = "رقم الهوية";
            this.BEN_ID_NUMBER.Location = new System.Drawing.Point(715, 235);
            this.BEN_ID_NUMBER.Size = new System.Drawing.Size(140, 23);
            this.BEN_ID_NUMBER.Click += new System.EventHandler(this.BEN_ID_NUMBER_Click);
            this.BEN_ID_NUMBER.Enter += new System.EventHandler(this.BEN_ID_NUMBER_Enter);
            this.BEN_ID_NUMBER.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.BEN_ID_NUMBER.TextChanged += new System.EventHandler(this.BEN_ID_NUMBER_TextChanged);
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(631, 238);
            this.label31.Text = "تاريخ الإصدار";
            this.RECID_ISSUE_DATE.CustomFormat = "dd/MM/yyyy";
            this.RECID_ISSUE_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.RECID_ISSUE_DATE.Location = new System.Drawing.Point(485, 235);
            this.RECID_ISSUE_DATE.ShowCheckBox = true;
            this.RECID_ISSUE_DATE.Checked = false;
            this.RECID_ISSUE_DATE.Size = new System.Drawing.Size(140, 23);
            this.RECID_ISSUE_DATE.Enter += new System.EventHandler(this.RECID_ISSUE_DATE_Enter);
            this.RECID_ISSUE_DATE.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(401, 238);
            this.label32.Text = "تاريخ الانتهاء";
            this.BEN_EXP_DATE.CustomFormat = "dd/MM/yyyy";
            this.BEN_EXP_DATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.BEN_EXP_DATE.Location = new System.Drawing.Point(255, 235);
            this.BEN_EXP_DATE.ShowCheckBox = true;
            this.BEN_EXP_DATE.Checked = false;
            this.BEN_EXP_DATE.Size = new System.Drawing.Size(140, 23);
            this.BEN_EXP_DATE.Enter += new System.EventHandler(this.BEN_EXP_DATE_Enter);
            this.BEN_EXP_DATE.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(171, 238);
            this.label33.Text = "مكان الإصدار";
            this.BEN_ISSUE_PLACE.Location = new System.Drawing.Point(25, 235);
            this.BEN_ISSUE_PLACE.Size = new System.Drawing.Size(140, 23);
            this.BEN_ISSUE_PLACE.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(1091, 268);
            this.label34.Text = "الجنسية";
            this.BEN_NATIONALITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BEN_NATIONALITY.Location = new System.Drawing.Point(945, 265);
            this.BEN_NATIONALITY.Size = new System.Drawing.Size(140, 23);
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(861, 268);
            this.label35.Text = "العنوان";
            this.BEN_ADDRESS.Location = new System.Drawing.Point(715, 265);
            this.BEN_ADDRESS.Size = new System.Drawing.Size(140, 23);
            this.BEN_ADDRESS.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(631, 268);
            this.label36.Text = "موبايل آخر";
            this.BEN_MOBILE2.Location = new System.Drawing.Point(485, 265);
            this.BEN_MOBILE2.Size = new System.Drawing.Size(140, 23);
            this.BEN_MOBILE2.Click += new System.EventHandler(this.BEN_MOBILE2_Click);
            this.BEN_MOBILE2.Enter += new System.EventHandler(this.BEN_MOBILE2_Enter);
            this.BEN_MOBILE2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.BEN_MOBILE2_KeyPress);
            this.BEN_MOBILE2.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(401, 268);
            this.label37.Text = "وصف الغرض";
            this.PURPOSE_DESCRIPTION.Location = new System.Drawing.Point(255, 265);
            this.PURPOSE_DESCRIPTION.Size = new System.Drawing.Size(140, 23);
            this.PURPOSE_DESCRIPTION.Leave += new System.EventHandler(this.BEN_ID_TYPE_Leave);
            this.panel_prth.Controls.Add(this.birthDate);
            this.panel_prth.Controls.Add(this.label38);
            this.panel_prth.Location = new System.Drawing.Point(25, 263);
            this.panel_prth.Size = new System.Drawing.Size(220, 27);
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(146, 5);
            this.label38.Text = "تاريخ الميلاد";
            this.birthDate.CustomFormat = "dd/MM/yyyy";
            this.birthDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.birthDate.Location = new System.Drawing.Point(0, 2);
            this.birthDate.ShowCheckBox = true;
            this.birthDate.Checked = false;
            this.birthDate.Size = new System.Drawing.Size(140, 23);
            this.birthDate.Enter += new System.EventHandler(this.birthDate_Enter);
            this.button_Val.Location = new System.Drawing.Point(485, 366);
            this.button_Val.Size = new System.Drawing.Size(220, 27);
            this.button_Val.Text = "التحقق من الرقم الوطني";
            this.button_Val.Click += new System.EventHandler(this.button_Val_Click);
            this.view_DataBen.Location = new System.Drawing.Point(255, 366);
            this.view_DataBen.Size = new System.Drawing.Size(220, 27);
            this.view_DataBen.Text = "بيانات المستلم السابقة";
            this.view_DataBen.Click += new System.EventHandler(this.view_DataBen_Click);
            //
            // card images
            //
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(1091, 303);
            this.label39.Text = "صورة الوجه";
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(945, 300);
            this.pictureBox1.Size = new System.Drawing.Size(140, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(861, 303);
            this.label40.Text = "صورة الظهر";
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Location = new System.Drawing.Point(715, 300);
            this.pictureBox3.Size = new System.Drawing.Size(140, 100);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.button_OPEN_img1.Enabled = false;
            this.button_OPEN_img1.Location = new System.Drawing.Point(485, 300);
            this.button_OPEN_img1.Size = new System.Drawing.Size(220, 27);
            this.button_OPEN_img1.Text = "فتح صورة الوجه";
            this.button_OPEN_img1.Click += new System.EventHandler(this.button_OPEN_img1_Click);
            this.button_OPEN_img2.Enabled = false;
            this.button_OPEN_img2.Location = new System.Drawing.Point(485, 333);
            this.button_OPEN_img2.Size = new System.Drawing.Size(220, 27);
            this.button_OPEN_img2.Text = "فتح صورة الظهر";
            this.button_OPEN_img2.Click += new System.EventHandler(this.button_OPEN_img2_Click);
            this.button_Scan_img1.Enabled = false;
            this.button_Scan_img1.Location = new System.Drawing.Point(255, 300);
            this.button_Scan_img1.Size = new System.Drawing.Size(220, 27);
            this.button_Scan_img1.Text = "مسح الوجه ضوئياً";
            this.button_Scan_img1.Click += new System.EventHandler(this.button_Scan_img1_Click);
            this.button_Scan_img2.Enabled = false;
            this.button_Scan_img2.Location = new System.Drawing.Point(255, 333);
            this.button_Scan_img2.Size = new System.Drawing.Size(220, 27);
            this.button_Scan_img2.Text = "مسح الظهر ضوئياً";
            this.button_Scan_img2.Click += new System.EventHandler(this.button_Scan_img2_Click);
            this.panel9.Controls.Add(this.dataGridView1);
            this.panel9.Controls.Add(this.comboBox1);
            this.panel9.Location = new System.Drawing.Point(25, 300);
            this.panel9.Size = new System.Drawing.Size(220, 135);
            this.panel9.Visible = false;
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            //
            // actions
            //
            this.button_Save.Enabled = false;
            this.button_Save.Location = new System.Drawing.Point(945, 410);
            this.button_Save.Size = new System.Drawing.Size(220, 30);
            this.button_Save.Text = "صرف الحوالة";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            this.button_Print.Enabled = false;
            this.button_Print.Location = new System.Drawing.Point(715, 410);
            this.button_Print.Size = new System.Drawing.Size(220, 30);
            this.button_Print.Text = "طباعة";
            this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
            this.button_Arch.Location = new System.Drawing.Point(485, 410);
            this.button_Arch.Size = new System.Drawing.Size(220, 30);
            this.button_Arch.Text = "أرشفة";
            this.button_Arch.Click += new System.EventHandler(this.button_Arch_Click);
            this.checkBox2.Location = new System.Drawing.Point(255, 413);
            this.checkBox2.Size = new System.Drawing.Size(220, 23);
            this.checkBox2.Text = "طباعة تلقائية";
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            //
            // the day's list
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(1091, 453);
            this.label41.Text = "التاريخ";
            this.REMIT_DATE_Find.CustomFormat = "dd/MM/yyyy";
            this.REMIT_DATE_Find.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.REMIT_DATE_Find.Location = new System.Drawing.Point(945, 450);
            this.REMIT_DATE_Find.Size = new System.Drawing.Size(140, 23);
            this.REMIT_DATE_Find.KeyDown += new System.Windows.Forms.KeyEventHandler(this.transDate_KeyDown);
            this.REMIT_DATE_Find.ValueChanged += new System.EventHandler(this.REMIT_DATE_Find_ValueChanged);
            this.button_Update.Location = new System.Drawing.Point(715, 448);
            this.button_Update.Size = new System.Drawing.Size(220, 27);
            this.button_Update.Text = "تحديث";
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            this.button_show.Location = new System.Drawing.Point(485, 448);
            this.button_show.Size = new System.Drawing.Size(220, 27);
            this.button_show.Text = "عرض";
            this.button_show.Click += new System.EventHandler(this.button_show_Click);
            this.button_Sync.Location = new System.Drawing.Point(255, 448);
            this.button_Sync.Size = new System.Drawing.Size(220, 27);
            this.button_Sync.Text = "مزامنة";
            this.button_Sync.Click += new System.EventHandler(this.button_Sync_Click);
            this.checkBox_TransTO_Ebda.Location = new System.Drawing.Point(25, 450);
            this.checkBox_TransTO_Ebda.Size = new System.Drawing.Size(220, 23);
            this.checkBox_TransTO_Ebda.Text = "مزامنة مع نظام الصراف";
            this.checkBox_TransTO_Ebda.CheckedChanged += new System.EventHandler(this.checkBox_TransTO_Ebda_CheckedChanged_1);
            this.check_SelectAll_Sync.Location = new System.Drawing.Point(255, 485);
            this.check_SelectAll_Sync.Size = new System.Drawing.Size(220, 23);
            this.check_SelectAll_Sync.Text = "تحديد الكل";
            this.check_SelectAll_Sync.CheckedChanged += new System.EventHandler(this.check_SelectAll_Sync_CheckedChanged);
            this.chk_curr.Location = new System.Drawing.Point(1081, 485);
            this.chk_curr.Size = new System.Drawing.Size(95, 23);
            this.chk_curr.Text = "حسب العملة";
            this.chk_curr.CheckedChanged += new System.EventHandler(this.chk_curr_CheckedChanged);
            this.cmb_curr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_curr.Enabled = false;
            this.cmb_curr.Location = new System.Drawing.Point(945, 485);
            this.cmb_curr.Size = new System.Drawing.Size(130, 23);
            this.cmb_curr.SelectedValueChanged += new System.EventHandler(this.cmb_curr_SelectedValueChanged);
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(861, 488);
            this.label42.Text = "بحث";
            this.textBox_Search.Location = new System.Drawing.Point(485, 485);
            this.textBox_Search.Size = new System.Drawing.Size(370, 23);
            this.textBox_Search.Enter += new System.EventHandler(this.textBox_Search_Enter);
            this.textBox_Search.TextChanged += new System.EventHandler(this.textBox_Search_TextChanged);
            this.lb_total_remit.Location = new System.Drawing.Point(25, 485);
            this.lb_total_remit.Size = new System.Drawing.Size(110, 23);
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(171, 488);
            this.label43.Text = "العدد:";
            this.label_RemitCount.Location = new System.Drawing.Point(140, 488);
            this.label_RemitCount.Size = new System.Drawing.Size(30, 20);
            this.label_RemitCount.Text = "0";
            this.dGV.ContextMenuStrip = this.contextMenuStrip1;
            this.dGV.Location = new System.Drawing.Point(10, 520);
            this.dGV.Size = new System.Drawing.Size(1160, 220);
            this.dGV.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGV_CellEnter);
            this.dGV.Sorted += new System.EventHandler(this.dGV_Sorted);
            this.dGV.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dGV_MouseUp);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MenuItemArch, this.toolStripMenuItem1 });
            this.MenuItemArch.Text = "أرشفة الحوالة";
            this.MenuItemArch.Click += new System.EventHandler(this.MenuItemArch_Click);
            this.toolStripMenuItem1.Text = "مزامنة المحدد";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            //
            // Form_Transfer_money
            //
            this.ClientSize = new System.Drawing.Size(1180, 750);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.label1, this.Srvc, this.label2, this.REMIT_CODE, this.Chek_Serch_Type, this.Button_Serch,
                this.button1, this.checkBox1, this.label3, this.REMIT_DATE, this.label4, this.REMIT_SEQ,
                this.label5, this.ORIGINATION_AMOUNT, this.label6, this.ORIGINATION_CURRENCY,
                this.label_ORIGINATION_AMOUNT, this.label7, this.SENDER_NAME, this.label8, this.SENDER_MOBILE,
                this.label9, this.BEN_NAME, this.label10, this.BEN_MOBILE, this.label11, this.RECEIPT_AMOUNT,
                this.label12, this.RECEIPT_CURR_ID, this.label13, this.EXCHANGE_RATE, this.label14,
                this.RECEIPT_EXCH_RATE_CURR, this.label15, this.FEE_AMOUNT, this.label16, this.DeliverStatus,
                this.label17, this.Status, this.label18, this.RegionId, this.label19, this.PURPOSE_ID,
                this.label20, this.SoucrceName, this.label21, this.SOURCE_AGENT, this.label22,
                this.AgentCommission, this.label23, this.CommissionCurrency, this.label24, this.CenterCommission,
                this.label25, this.ExchangerAccountAmount, this.label26, this.ExchangerAccountCurrencyName,
                this.label27, this.Note_Agent, this.label28, this.TheDate, this.label29, this.BEN_ID_TYPE,
                this.label30, this.BEN_ID_NUMBER, this.label31, this.RECID_ISSUE_DATE, this.label32,
                this.BEN_EXP_DATE, this.label33, this.BEN_ISSUE_PLACE, this.label34, this.BEN_NATIONALITY,
                this.label35, this.BEN_ADDRESS, this.label36, this.BEN_MOBILE2, this.label37,
                this.PURPOSE_DESCRIPTION, this.panel_prth, this.button_Val, this.view_DataBen, this.label39,
                this.pictureBox1, this.label40, this.pictureBox3, this.button_OPEN_img1, this.button_OPEN_img2,
                this.button_Scan_img1, this.button_Scan_img2, this.panel9, this.button_Save, this.button_Print,
                this.button_Arch, this.checkBox2, this.label41, this.REMIT_DATE_Find, this.button_Update,
                this.button_show, this.button_Sync, this.checkBox_TransTO_Ebda, this.check_SelectAll_Sync,
                this.chk_curr, this.cmb_curr, this.label42, this.textBox_Search, this.lb_total_remit, this.label43,
                this.label_RemitCount, this.dGV });
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "صرف حوالة";
            this.Load += new System.EventHandler(this.Form_Transfer_money_Load);
            this.panel_prth.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Srvc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox REMIT_CODE;
        private System.Windows.Forms.CheckBox Chek_Serch_Type;
        private System.Windows.Forms.Button Button_Serch;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox REMIT_DATE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox REMIT_SEQ;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ORIGINATION_AMOUNT;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ORIGINATION_CURRENCY;
        private System.Windows.Forms.Label label_ORIGINATION_AMOUNT;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox SENDER_NAME;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox SENDER_MOBILE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox BEN_NAME;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox BEN_MOBILE;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox RECEIPT_AMOUNT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox RECEIPT_CURR_ID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox EXCHANGE_RATE;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox RECEIPT_EXCH_RATE_CURR;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox FEE_AMOUNT;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox DeliverStatus;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox Status;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox RegionId;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox PURPOSE_ID;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox SoucrceName;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox SOURCE_AGENT;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox AgentCommission;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox CommissionCurrency;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox CenterCommission;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox ExchangerAccountAmount;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox ExchangerAccountCurrencyName;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox Note_Agent;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox TheDate;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox BEN_ID_TYPE;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox BEN_ID_NUMBER;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.DateTimePicker RECID_ISSUE_DATE;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.DateTimePicker BEN_EXP_DATE;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox BEN_ISSUE_PLACE;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox BEN_NATIONALITY;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox BEN_ADDRESS;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox BEN_MOBILE2;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox PURPOSE_DESCRIPTION;
        private System.Windows.Forms.Panel panel_prth;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.DateTimePicker birthDate;
        private System.Windows.Forms.Button button_Val;
        private System.Windows.Forms.Button view_DataBen;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button button_OPEN_img1;
        private System.Windows.Forms.Button button_OPEN_img2;
        private System.Windows.Forms.Button button_Scan_img1;
        private System.Windows.Forms.Button button_Scan_img2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.Button button_Print;
        private System.Windows.Forms.Button button_Arch;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.DateTimePicker REMIT_DATE_Find;
        private System.Windows.Forms.Button button_Update;
        private System.Windows.Forms.Button button_show;
        private System.Windows.Forms.Button button_Sync;
        private System.Windows.Forms.CheckBox checkBox_TransTO_Ebda;
        private System.Windows.Forms.CheckBox check_SelectAll_Sync;
        private System.Windows.Forms.CheckBox chk_curr;
        private System.Windows.Forms.ComboBox cmb_curr;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox textBox_Search;
        private System.Windows.Forms.Label lb_total_remit;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label_RemitCount;
        private System.Windows.Forms.DataGridView dGV;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemArch;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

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
                                        if (BEN_MOBILE2.Text.Trim() == "" && resultS.Rows[0]["BEN_MOBILE"].ToString().Trim() != "")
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
              using (Form_IDvalidation d = new Form_IDvalidation())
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
                    pictureBox1.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(op.FileName)));
                    Image_Card1 = pictureBox1.Image;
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
                    pictureBox3.Image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(op.FileName)));
                    Image_Card2 = pictureBox3.Image;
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
                        if (result.Length > 0 && result[0]["REMIT_CODE"].ToString().Trim() != string.Empty)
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
                reportParameter[24] = new Microsoft.Reporting.WinForms.ReportParameter("P_DateTime", Program.sysDate + " " + System.DateTime.Now.ToString("HH:mm:ss"));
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
            catch (System.Exception ex)
            {
                button_Print.Enabled = true;
                CLS_MessagBox.Messag_Data_Resualt_iformatin("Empty_Filed", ex.Message);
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

/*
 * Searches one agent's remittances through the API's agentRequest method and shows them in a
 * read-only grid. The static Agent_Remits makes the call and needs no form instance. The result is
 * kept in dt, so GetData returns it after OK. The subclass only switches FromType from "0" to "1"
 * after the base constructor has built the controls. FromType is read only when a search runs, so
 * both forms share the same layout and search.
 */
using Newtonsoft.Json;
using System;
using System.Data;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Searches this agent's sent remittances on any day by number or name; OK hands them back.
    /// </summary>
    public class Form_NewSearching_custome : Form
    {
        /// <summary>
        /// dt is null until the first successful search, and a thrown search keeps the previous
        /// table.
        /// </summary>
        public DataTable dt;
        public DataTable GetData { get { return dt; } }
        /// <summary>"0": remittances the agent sent, "1": those it paid out.</summary>
        protected string FromType = "0";

        private TextBox textBox_Search;
        private Button button_Search;
        private Button button_OK;
        private DataGridView dGV;

        public Form_NewSearching_custome()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.textBox_Search = new TextBox();
            this.button_Search = new Button();
            this.button_OK = new Button();
            this.dGV = new DataGridView();
            this.SuspendLayout();
            this.textBox_Search.Location = new System.Drawing.Point(400, 12);
            this.textBox_Search.Size = new System.Drawing.Size(380, 23);
            this.button_Search.Location = new System.Drawing.Point(290, 10);
            this.button_Search.Size = new System.Drawing.Size(100, 27);
            this.button_Search.Text = "بحث";
            this.button_Search.Click += new EventHandler(this.button_Search_Click);
            this.button_OK.Location = new System.Drawing.Point(12, 10);
            this.button_OK.Size = new System.Drawing.Size(100, 27);
            this.button_OK.Text = "موافق";
            this.button_OK.DialogResult = DialogResult.OK;
            this.dGV.Location = new System.Drawing.Point(12, 45);
            this.dGV.Size = new System.Drawing.Size(768, 400);
            this.dGV.ReadOnly = true;
            this.dGV.AllowUserToAddRows = false;
            this.AcceptButton = this.button_Search;
            this.ClientSize = new System.Drawing.Size(792, 457);
            this.Controls.AddRange(new Control[] { this.textBox_Search, this.button_Search, this.button_OK, this.dGV });
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "بحث عن حوالة";
            this.ResumeLayout(false);
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty or all-space box sends criteria "0", and date "" searches any day.
                dt = Agent_Remits(textBox_Search.Text.Trim() == "" ? "0" : textBox_Search.Text.Trim(), FromType, "");
                dGV.DataSource = dt;
            }
            catch (Exception ex)
            {
                CLS_MessagBox.Messag_Data_Resualt(false, ex.Message);
            }
        }

        /// <summary>
        /// agentRequest for this agent's remittances of all its users: from-type "0" sent, "1" paid
        /// out; criteria "0" for all; date dd/MM/yyyy, "" for any day.
        /// </summary>
        public static DataTable Agent_Remits(string criteria, string fromType, string date)
        {
            var input = new
            {
                v_invoker = Program.ID_User,
                v_UserId = Program.ID_User,
                v_Criteria = criteria,
                v_Agent = Program.AgntCode,
                v_FromType = fromType,
                v_Status = "1",
                v_PGCode = "2",
                SourceCode = Program.REQUEST_CODE_(),
                destAgentId = 0,
                v_regID = "1",
                v_Date = date,
                MAC_Address = Program.MAC_Address,
                PCNAME = Program.PCNAME
            };
            string result = new Class2().api_Process("agentRequest", input);
            // An empty JSON array becomes an empty table with no columns. Any other reply goes to
            // Json.NET's DataTable converter, which expects an array of objects.
            return result == "[]" ? new DataTable() : JsonConvert.DeserializeObject<DataTable>(result);
        }
    }

    /// <summary>
    /// The same search over the remittances this agent paid out.
    /// </summary>
    public class Form_NewSearching_custome_Trans : Form_NewSearching_custome
    {
        public Form_NewSearching_custome_Trans()
        {
            FromType = "1";
        }
    }
}

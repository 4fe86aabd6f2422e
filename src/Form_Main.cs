/*
 * Builds the main window, whose buttons each open a new modeless cash wallet, send or pay-out
 * screen on every click. The header reads Program's session values once, in the constructor.
 */
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// The main window: one button per screen.
    /// </summary>
    public class Form_Main : Form
    {
        private Label label_Agent;
        private FlowLayoutPanel panel_Buttons;
        private Button button_Cash;
        private Button button_Send;
        private Button button_Transfer;

        public Form_Main()
        {
            InitializeComponent();
            this.label_Agent.Text = Program.Agnt_Name + " - " + Program.ID_User + " - " + Program.sysDate;
        }

        private void InitializeComponent()
        {
            this.label_Agent = new Label();
            this.panel_Buttons = new FlowLayoutPanel();
            this.button_Cash = new Button();
            this.button_Send = new Button();
            this.button_Transfer = new Button();
            this.SuspendLayout();
            this.label_Agent.Dock = DockStyle.Top;
            this.label_Agent.Height = 30;
            this.panel_Buttons.Dock = DockStyle.Fill;
            this.button_Cash.Size = new System.Drawing.Size(120, 40);
            this.button_Cash.Text = "محفظة كاش";
            this.button_Cash.Click += (s, e) => new Form_Blocked_movements_Cash().Show();
            this.panel_Buttons.Controls.Add(this.button_Cash);
            this.button_Send.Size = new System.Drawing.Size(120, 40);
            this.button_Send.Text = "إرسال حوالة";
            this.button_Send.Click += (s, e) => new Form_Send_Money().Show();
            this.panel_Buttons.Controls.Add(this.button_Send);
            this.button_Transfer.Size = new System.Drawing.Size(120, 40);
            this.button_Transfer.Text = "صرف حوالة";
            this.button_Transfer.Click += (s, e) => new Form_Transfer_money().Show();
            this.panel_Buttons.Controls.Add(this.button_Transfer);
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.panel_Buttons);
            this.Controls.Add(this.label_Agent);
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ElreRex";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Holds one public ReportViewer docked to fill a right-to-left window that opens maximized.
 */
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ElreRex
{
    /// <summary>
    /// Shows one report in its viewer.
    /// </summary>
    public class Form_Report_View : Form
    {
        public ReportViewer reportViewer1;

        public Form_Report_View()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.reportViewer1 = new ReportViewer();
            this.SuspendLayout();
            this.reportViewer1.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportViewer1);
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "عرض التقرير";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}

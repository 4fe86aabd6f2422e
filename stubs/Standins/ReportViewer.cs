// Stand-in for the Microsoft RDLC report viewer control (Microsoft.Reporting.WinForms; a renderer, not rebuilt):
// loads the embedded .rdlc by resource name, checks parameters against the ones it declares, and shows the
// report name, the parameters and the data rows as plain text in a read-only text box.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : TextBox
    {
        public ReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Dock = DockStyle.Fill;
            ZoomPercent = 100;
            LocalReport = new LocalReport(this);
        }

        public LocalReport LocalReport { get; private set; }

        /// <summary>
        /// ZoomPercent is only stored and nothing here reads it, whereas the real viewer zooms the
        /// rendered report.
        /// </summary>
        public int ZoomPercent { get; set; }

        public void RefreshReport()
        {
            Render();
        }

        public override void Refresh()
        {
            Render();
            base.Refresh();
        }

        internal void Render()
        {
            var r = LocalReport;
            var sb = new StringBuilder();
            sb.Append(r.ReportEmbeddedResource ?? "").Append("\r\n");
            foreach (var p in r.ParameterValues)
                sb.Append(p.Key).Append(" = ").Append(p.Value).Append("\r\n");
            foreach (var ds in r.DataSources)
            {
                if (ds == null) continue;
                sb.Append(ds.Name).Append("\r\n");
                var table = AsTable(ds.Value);
                if (table == null)
                {
                    if (ds.Value != null) sb.Append(ds.Value).Append("\r\n");
                    continue;
                }
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    sb.Append(string.Join(" | ", row.ItemArray.Select(Cell))).Append("\r\n");
                }
            }
            Text = sb.ToString();
        }

        static DataTable AsTable(object value)
        {
            var bs = value as BindingSource;
            if (bs != null)
            {
                var set = bs.DataSource as DataSet;
                if (set != null && !string.IsNullOrEmpty(bs.DataMember) && set.Tables.Contains(bs.DataMember))
                    return set.Tables[bs.DataMember];
                value = bs.DataSource;
            }
            var view = value as DataView;
            if (view != null) return view.ToTable();
            return value as DataTable;
        }

        static string Cell(object v)
        {
            var bytes = v as byte[];
            if (bytes != null) return "[" + bytes.Length + " bytes]";
            return v == null || v is DBNull ? "" : v.ToString();
        }
    }

    public class LocalReport
    {
        readonly ReportViewer owner;
        readonly List<ReportParameter> parameters = new List<ReportParameter>();
        HashSet<string> declared;
        string resource;

        public LocalReport() { }

        internal LocalReport(ReportViewer owner)
        {
            this.owner = owner;
        }

        public IList<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        // Setting a name loads that manifest resource from whichever loaded assembly embeds it
        // (the program's .exe; under tests the entry assembly is the test host) and reads the
        // parameter names the report declares. A new report drops the parameters set before.
        public string ReportEmbeddedResource
        {
            get { return resource; }
            set
            {
                parameters.Clear();
                if (string.IsNullOrEmpty(value))
                {
                    resource = value;
                    declared = null;
                    return;
                }
                XDocument doc;
                // The definition is read as soon as the name is set, so an unknown name throws
                // FileNotFoundException here. The real LocalReport reads the definition only when
                // the report is processed.
                using (var stream = FindResource(value))
                    doc = XDocument.Load(stream);
                declared = new HashSet<string>(doc.Descendants()
                    .Where(e => e.Name.LocalName == "ReportParameter")
                    .Select(e => (string)e.Attribute("Name"))
                    .Where(n => n != null));
                resource = value;
            }
        }

        // The parameters set so far, in the order first set.
        public IReadOnlyDictionary<string, string> ParameterValues
        {
            get
            {
                var d = new Dictionary<string, string>();
                foreach (var p in parameters) d[p.Name] = p.Value;
                return new ReadOnlyDictionary<string, string>(d);
            }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null) throw new ArgumentNullException("parameters");
            var list = parameters.ToList();
            if (declared == null)
                throw new ArgumentException("No report definition has been loaded (set ReportEmbeddedResource first).");
            foreach (var p in list)
            {
                if (p == null || p.Name == null || !declared.Contains(p.Name))
                    throw new ArgumentException("An attempt was made to set a report parameter '"
                        + (p == null ? null : p.Name) + "' that is not defined in this report.");
            }
            foreach (var p in list)
            {
                int i = this.parameters.FindIndex(x => x.Name == p.Name);
                if (i >= 0) this.parameters[i] = p;
                else this.parameters.Add(p);
            }
            // Setting parameters redraws the owning viewer at once; the real LocalReport only
            // shows new parameter values after the viewer's RefreshReport.
            Refresh();
        }

        public void Refresh()
        {
            if (owner != null) owner.Render();
        }

        static Stream FindResource(string name)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                try
                {
                    if (asm.GetManifestResourceNames().Contains(name))
                        return asm.GetManifestResourceStream(name);
                }
                catch (Exception) { }
            }
            throw new FileNotFoundException("The report definition '" + name
                + "' is not an embedded resource of any loaded assembly.", name);
        }
    }

    public class ReportParameter
    {
        public ReportParameter() { Values = new StringCollection(); }

        public ReportParameter(string name, string value) : this()
        {
            Name = name;
            Values.Add(value);
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }

        // The values joined by ", " (one value in practice).
        public string Value
        {
            get { return string.Join(", ", Values.Cast<string>()); }
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }

        public string Name { get; set; }

        // A DataTable, or a BindingSource over a DataTable.
        public object Value { get; set; }
    }
}

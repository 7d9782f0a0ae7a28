// Stand-in for Stimulsoft Reports' engine and viewer: fills the report file's data bands from the registered business objects and shows them, a line a row, in a plain window.
namespace Stimulsoft.Report
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml.Linq;

    public class StiReport
    {
        private readonly Dictionary<string, DataTable> businessObjects = new Dictionary<string, DataTable>();
        private XDocument document;

        public void Load(string path)
        {
            this.document = XDocument.Load(path);
        }

        public void RegBusinessObject(string name, object value)
        {
            // Stimulsoft accepts any business object, such as a list of class instances, but this
            // stub takes only a DataTable and throws InvalidCastException for anything else.
            this.businessObjects[name] = (DataTable)value;
        }

        public void Show()
        {
            // Unlike Stimulsoft's viewer, which renders the designed page layout, this stub shows
            // only the data bands' text components as plain lines.
            List<string> lines = new List<string>();
            foreach (XElement band in this.document.Descendants().Where(e => (string)e.Attribute("type") == "DataBand"))
            {
                string[] texts = band.Descendants().Where(e => (string)e.Attribute("type") == "Text").Select(e => (string)e.Element("Text")).ToArray();
                string name = Regex.Match(string.Concat(texts), @"\{(\w+)\.").Groups[1].Value;
                foreach (DataRow row in this.businessObjects[name].Rows)
                {
                    lines.Add(string.Join("  ", texts.Select(t => Regex.Replace(t, @"\{" + name + @"\.(\w+)\}", m => row[m.Groups[1].Value].ToString()))));
                }
            }
            Form viewer = new Form { Text = (string)this.document.Root.Element("ReportName"), Width = 600, Height = 400 };
            viewer.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Lines = lines.ToArray() });
            viewer.Show();
        }
    }
}

// Stand-in for Data Dynamics Reports: only the members that Form1 uses. It lays a report
// out plainly (its parameter values, a header of its fields, a line per data row).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DataDynamics.Reports.Rendering.Excel;
using DataDynamics.Reports.Rendering.IO;

namespace DataDynamics.Reports
{
    public class ReportDefinition
    {
        internal readonly XElement Report;

        public ReportDefinition(FileInfo file)
        {
            Report = XElement.Load(file.FullName);
        }
    }

    public class ReportParameter
    {
        public object CurrentValue { get; set; }
    }

    public delegate void LocateDataSourceEventHandler(object sender, LocateDataSourceEventArgs args);

    public class LocateDataSourceEventArgs : EventArgs
    {
        public object Data { get; set; }
    }

    public class ReportRuntime
    {
        readonly List<XElement> fields;

        public Dictionary<string, ReportParameter> Parameters { get; } = new Dictionary<string, ReportParameter>();
        public event LocateDataSourceEventHandler LocateDataSource;

        public ReportRuntime(ReportDefinition definition)
        {
            XNamespace rdl = definition.Report.Name.Namespace;
            foreach (XElement parameter in definition.Report.Descendants(rdl + "ReportParameter"))
            {
                Parameters[(string)parameter.Attribute("Name")] = new ReportParameter();
            }
            fields = definition.Report.Descendants(rdl + "Field").ToList();
        }

        /// <summary>
        /// In this stub Render lays the report out again, so LocateDataSource is asked for the rows
        /// once more, and writes plain text cells to one sheet, whereas the library's Excel device
        /// renders the report's formatted layout.
        /// </summary>
        public void Render(ExcelTransformationDevice device, FileStreamProvider provider)
        {
            device.Write(Layout(), provider.Create());
        }

        // The report's lines of cells; its rows come from LocateDataSource.
        internal List<string[]> Layout()
        {
            List<string[]> lines = Parameters.Select(p => new[] { p.Key, Convert.ToString(p.Value.CurrentValue) }).ToList();
            lines.Add(fields.Select(f => (string)f.Attribute("Name")).ToArray());

            LocateDataSourceEventArgs args = new LocateDataSourceEventArgs();
            LocateDataSource?.Invoke(this, args);
            DataTable table = args.Data as DataTable;
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    lines.Add(fields.Select(f => Convert.ToString(row[(string)f.Element(f.Name.Namespace + "DataField")])).ToArray());
                }
            }
            return lines;
        }
    }
}

namespace DataDynamics.Reports.Configuration
{
    public class DefaultConfigurationProvider
    {
    }
}

namespace DataDynamics.Reports.Windows.Forms
{
    /// <summary>
    /// These enums have no members in this stub, unlike the library's.
    /// </summary>
    public enum SidebarKinds { }
    public enum PageBorder { }
    public enum PreviewControlMode { }
    public enum SidebarType { }

    // Shows the laid-out report as plain text.
    public class ReportPreview : TextBox
    {
        public Configuration.DefaultConfigurationProvider ConfigurationProvider { get; set; }
        public SidebarKinds EnableSidebars { get; set; }
        public bool IsTaskPaneVisible { get; set; }
        public bool IsToolbarVisible { get; set; }
        public PageBorder PageBorder { get; set; }
        public PreviewControlMode PreviewControlMode { get; set; }
        public SidebarType VisibleSidebar { get; set; }
        public event LocateDataSourceEventHandler LocateDataSource;

        public ReportPreview()
        {
            Multiline = true;
            ReadOnly = true;
        }

        /// <summary>
        /// Unlike the library's preview, which shows rendered report pages, this stub's OpenReport
        /// shows tab-separated text lines and ignores the name argument.
        /// </summary>
        public void OpenReport(ReportRuntime runtime, string name)
        {
            // The runtime's requests for data go to the preview's handlers
            runtime.LocateDataSource += (sender, args) => LocateDataSource?.Invoke(sender, args);
            Text = string.Join(Environment.NewLine, runtime.Layout().Select(line => string.Join("\t", line)));
            Select(0, 0);
        }
    }
}

namespace DataDynamics.Reports.Rendering.IO
{
    public class FileStreamProvider
    {
        readonly string path;

        public FileStreamProvider(DirectoryInfo directory, string name)
        {
            path = Path.Combine(directory.FullName, name);
        }

        internal Stream Create()
        {
            return File.Create(path);
        }
    }
}

namespace DataDynamics.Reports.Rendering.Excel
{
    public class ExcelTransformationDevice
    {
        // Writes the lines as the rows of one sheet of an .xls workbook
        internal void Write(List<string[]> lines, Stream stream)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Report");
            for (int r = 0; r < lines.Count; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < lines[r].Length; c++)
                {
                    row.CreateCell(c).SetCellValue(lines[r][c]);
                }
            }
            using (stream)
            {
                workbook.Write(stream);
            }
        }
    }
}

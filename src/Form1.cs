/*
 * On load, reads parameter name and value rows from an XML file beside the executable, builds a
 * runtime from the report definition file, sets each parameter on it, and opens it in the preview
 * control. When the preview asks for data, the handler reads a second XML file and hands back its
 * first table. The Excel button renders the same runtime, parameters included, to the file picked
 * in a save dialog and then opens that file. Form1_Load must run first, since the button uses the
 * runtime it creates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataDynamics.Reports;
using DataDynamics.Reports.Windows.Forms;
using System.IO;
using DataDynamics.Reports.Rendering.IO;
using DataDynamics.Reports.Rendering.Excel;

namespace WindowsFormsApplication29
{
    public partial class Form1 : Form
    {
        public ReportRuntime reportRuntime;
        ReportDefinition reportDefinition;
        
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Now adding the parameters to the report
            DataSet ReportParamDataset = new DataSet();
            ReportParamDataset.ReadXml(Path.Combine(Application.StartupPath, "BalanceSheetparam.xml"));

            // Gets the report path and makes report definition
            FileInfo rptFile = new FileInfo(Path.Combine(Application.StartupPath, "BalanceSheet.rdlx"));
            reportDefinition = new ReportDefinition(rptFile);
            reportRuntime = new ReportRuntime(reportDefinition);

            // Each row of the first table gives a ParameterName, used as the key into the
            // runtime's parameters, and a ParameterValue, assigned unchanged as that parameter's
            // current value.
            foreach (DataRow ReportParam in ReportParamDataset.Tables[0].Rows)
            {
                // Here adding the parameter from Dataset to the reportRuntime.Parameters
                reportRuntime.Parameters[(string)ReportParam["ParameterName"]].CurrentValue = ReportParam["ParameterValue"];
            }

            // The handler is attached before OpenReport so it is in place when the preview first
            // requests data.
            reportPreview1.LocateDataSource += new LocateDataSourceEventHandler(reportPreview1_LocateDataSource);
            reportPreview1.OpenReport(reportRuntime, rptFile.Name);  //it opens the runtime
        }

        void reportPreview1_LocateDataSource(object sender, LocateDataSourceEventArgs args)
        {
            // Stays null when the XML yields no tables, so args.Data is then set to null.
            object resultados = null;
            
            // Loading the sample data.
            DataSet ReportDataset = new DataSet();
            ReportDataset.ReadXml(Path.Combine(Application.StartupPath, "BalanceSheetData.xml"));

            if (ReportDataset.Tables.Count > 0)
            {
                resultados = ReportDataset.Tables[0];
            }
            
            args.Data = resultados;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            saveFileDialog.FileName = "*.xls";
            saveFileDialog.Filter = "Excel Spreadsheet|*.xls";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                FileInfo rptFile = new FileInfo(Path.Combine(Application.StartupPath, "BalanceSheet.rdlx"));
                reportDefinition = new ReportDefinition(rptFile);

                string OutputFileName = saveFileDialog.FileName;
                FileInfo fi = new FileInfo(OutputFileName);

                //Exporting to Excel
                ExcelTransformationDevice device = new ExcelTransformationDevice();

                // The provider takes the folder and the file name separately, so the dialog's full
                // path is split through FileInfo.
                FileStreamProvider provider = new FileStreamProvider(fi.Directory, fi.Name);

                // render report
                reportRuntime.Render(device, provider);

                //Let's show it to the user
                System.Diagnostics.Process.Start(OutputFileName);
                
            }
        }
    }
}

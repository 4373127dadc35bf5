/*
 * Shows a Form1 and checks its report preview. The first test looks for a parameter line and a
 * data row in the preview text. The second renders the form's runtime into a temporary .xls file
 * and checks that each sheet row, joined by tabs, equals the matching preview line.
 */
using System;
using System.IO;
using System.Linq;
using DataDynamics.Reports.Rendering.Excel;
using DataDynamics.Reports.Rendering.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WindowsFormsApplication29;
using Xunit;

namespace Tests
{
    public class Form1Tests
    {
        [Fact]
        public void PreviewShowsParameterValuesAndRows()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                string text = form.Controls["reportPreview1"].Text;
                Assert.Contains("Company\tNorthwind Traders", text);
                Assert.Contains("Assets\tCash\t12500.00", text);
            }
        }

        [Fact]
        public void ExcelHoldsWhatThePreviewShows()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                // GetTempFileName creates an empty file, which File.Create in the provider
                // overwrites; the file is deleted once the sheet is read.
                FileInfo fi = new FileInfo(Path.GetTempFileName());
                form.reportRuntime.Render(new ExcelTransformationDevice(), new FileStreamProvider(fi.Directory, fi.Name));

                ISheet sheet;
                using (FileStream stream = fi.OpenRead())
                {
                    sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                }
                fi.Delete();
                Assert.Equal("Northwind Traders", sheet.GetRow(0).GetCell(1).StringCellValue);
                string[] lines = form.Controls["reportPreview1"].Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // Layout gives one line per parameter, one header line and one line per data row,
                // so ten is their sum for this report.
                Assert.Equal(10, lines.Length);
                for (int r = 0; r < lines.Length; r++)
                {
                    Assert.Equal(lines[r], string.Join("\t", sheet.GetRow(r).Cells.Select(c => c.StringCellValue)));
                }
            }
        }
    }
}

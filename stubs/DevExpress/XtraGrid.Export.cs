// 替身：DevExpress.XtraGrid 表格视图导出为 Excel 可打开的文件（SpreadsheetML 2003 XML）
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        /// <summary>
        /// 按显示的样子导出：可见列按显示顺序、列标题为首行、各行按当前排序、单元格为格式化后的文字
        /// </summary>
        public void ExportToXls(string fileName)
        {
            List<DataGridViewColumn> columns = Grid.Columns.Cast<DataGridViewColumn>()
                .Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            // Writes XML rather than DevExpress's binary XLS, so Excel may warn about a .xls
            // extension.
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
            {
                const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                w.WriteStartElement("Worksheet", ss);
                w.WriteAttributeString("Name", ss, "Sheet1");
                w.WriteStartElement("Table", ss);
                WriteRow(w, ss, columns.Select(c => c.HeaderText));
                foreach (DataGridViewRow row in Grid.Rows)
                    WriteRow(w, ss, columns.Select(c => System.Convert.ToString(row.Cells[c.Index].FormattedValue)));
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        private static void WriteRow(XmlWriter w, string ss, IEnumerable<string> texts)
        {
            w.WriteStartElement("Row", ss);
            foreach (string text in texts)
            {
                w.WriteStartElement("Cell", ss);
                w.WriteStartElement("Data", ss);
                // Every cell is typed String, so numbers and dates open as text.
                w.WriteAttributeString("Type", ss, "String");
                w.WriteString(text);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}

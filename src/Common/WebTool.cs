/*
 * Builds an .xlsx workbook in memory from a DataTable and sends it as the whole HTTP response. The
 * header row comes from the dictionary keys, and each data row reads the columns named by the
 * dictionary values, one cell per entry in the same order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Common
{
    public class WebTool
    {
        /// <summary>
        /// 把 DataTable 中映射的列按给定表头（表头 → 列名）写成 Excel 文件，作为下载写入响应
        /// </summary>
        public void Export(DataTable table, Dictionary<string, string> columns, string fileName, HttpResponse response)
        {
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(fileName);
            IRow header = sheet.CreateRow(0);
            int col = 0;
            // Keys here and Values below enumerate in matching order, so each header sits above
            // its column's cells.
            foreach (string title in columns.Keys)
            {
                header.CreateCell(col++).SetCellValue(title);
            }

            int rowIndex = 1;
            foreach (DataRow dataRow in table.Rows)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                col = 0;
                foreach (string column in columns.Values)
                {
                    // A column name that isn't in the table throws. A DBNull value becomes an
                    // empty string through Convert.ToString.
                    object value = dataRow[column];
                    row.CreateCell(col++).SetCellValue(value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value));
                }
            }

            using (var stream = new MemoryStream())
            {
                workbook.Write(stream);
                response.Clear();
                response.ContentType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                // UrlEncode lets non-ASCII names pass in the header, but it also turns spaces into
                // "+".
                response.AddHeader("Content-Disposition", "attachment; filename=" + HttpUtility.UrlEncode(fileName) + ".xlsx");
                response.BinaryWrite(stream.ToArray());
            }
            // Ends the response right after the file is written, so nothing after the call in the
            // handler runs.
            response.End();
        }
    }
}

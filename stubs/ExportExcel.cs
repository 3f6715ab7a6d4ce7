// 代替外部 Excel 导出库 LiExportToExcel 的 ExportExcel：用 NPOI 把表格或 DataTable 写成 .xls 文件
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;

namespace LiExportToExcel
{
    /// <summary>
    /// 导出Excel（HSSF，.xls）
    /// </summary>
    public class ExportExcel
    {
        /// <summary>工作表保护密码，为空时不保护</summary>
        public string PassWorkForExcel { get; set; }

        /// <summary>
        /// DataTable导出：列名为表头
        /// </summary>
        public void Export_Print(string strPath, DataTable dt)
        {
            dataTable2Excel(dt, new ArrayList(dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList()), strPath, "Sheet1");
        }

        /// <summary>
        /// DataGridView导出（工作表名 Sheet1）
        /// </summary>
        public void Export_DT_N(string strPath, DataGridView dgv)
        {
            dataGridView2Excel(dgv, strPath, "Sheet1");
        }

        /// <summary>
        /// DataGridView导出：可见列的列头文字为表头，单元格显示值为内容
        /// </summary>
        public void dataGridView2Excel(DataGridView dgv, string strPath, string strSheetName)
        {
            List<DataGridViewColumn> listColumn = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            List<object[]> listRow = dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => listColumn.Select(c => r.Cells[c.Index].FormattedValue).ToArray()).ToList();
            funWrite(listColumn.Select(c => c.HeaderText).ToList(), listRow, strPath, strSheetName);
        }

        /// <summary>
        /// DataTable导出：listHead 依次为各列表头
        /// </summary>
        public void dataTable2Excel(DataTable dt, ArrayList listHead, string strPath, string strSheetName)
        {
            funWrite(listHead.Cast<object>().Select(Convert.ToString).ToList(), dt.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList(), strPath, strSheetName);
        }

        private void funWrite(List<string> listHead, List<object[]> listRow, string strPath, string strSheetName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = workbook.CreateSheet(strSheetName);
            NPOI.SS.UserModel.IRow row = sheet.CreateRow(0);
            for (int i = 0; i < listHead.Count; i++)
                row.CreateCell(i).SetCellValue(listHead[i]);
            for (int r = 0; r < listRow.Count; r++)
            {
                row = sheet.CreateRow(r + 1);
                for (int i = 0; i < listRow[r].Length; i++)
                    row.CreateCell(i).SetCellValue(Convert.ToString(listRow[r][i]));
            }
            if (!string.IsNullOrEmpty(PassWorkForExcel))
                sheet.ProtectSheet(PassWorkForExcel);
            using (FileStream fs = File.Create(strPath))
                workbook.Write(fs);
        }
    }
}

/*
 * Exports grids of results to a new Excel workbook through COM automation, writing each grid's
 * column headers to row 1 and its cell text from row 2 on. Three overloads share the same pattern:
 * start a hidden Excel instance, fill one or more sheets, autofit and center the used area, save,
 * then close and kill the Excel process. The third overload adds one detail sheet per grid row,
 * built from matching line records and feature collections, and uses the static sheetNameList to
 * keep sheet names unique. KillProcess runs last in each overload, after Quit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using GeoScene.Data.Geodatabase;
using GeoScene.Data;

namespace Zallavo
{
    class ExpEXCEL
    {
        /// <summary>
        /// Used by KillProcess to map the Excel main window handle to the id of the process that
        /// owns it.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        /// <summary>
        /// Sheet names already given in the current export by the third overload, which clears it
        /// at the start of each call, so names are only unique within one workbook.
        /// </summary>
        private static List<string> sheetNameList = new List<string>();
        //data为要导出的DataGridView名
        public static void ExpToExcel(System.Windows.Forms.DataGridView dt, string strSaveFile, string str)
        {
            // Starting Excel here launches a separate Excel process, and KillProcess ends that
            // process later.
            Excel.Application excelApp = new Excel.Application();
            try
            {
            excelApp.Visible = false;

            // Missing.Value stands for each optional COM argument that is left out, so Excel uses
            // its own default for it.
            object missing = System.Reflection.Missing.Value;
            Excel.Workbooks workbooks = excelApp.Workbooks;
            Excel.Workbook workbook = workbooks.Add(missing);
            // Excel collections and cells are 1-based, so sheet 1 is the first sheet and grid
            // column i goes to cell column i + 1.
            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
            worksheet.Name = str;
            //写入标题
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                worksheet.Cells[1, i + 1] = dt.Columns[i].HeaderText;
            }
            //写入数值
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // An empty grid cell is written as an empty string.
                    worksheet.Cells[r + 2, i + 1] = Convert.ToString(dt.Rows[r].Cells[i].Value);
                }
            }

            Excel.Range range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, dt.Columns.Count]);
            int sheetRowCount = dt.Rows.Count;
            int sheetColCount = dt.Columns.Count;
            range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount, 1]);
            // The range spans the header row plus every data row, so 10 grid rows give rows 1 to
            // 11, and it reaches one column past the last grid column; AutoFit and centering apply
            // to the whole columns in that range.
            range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount + 1, sheetColCount + 1]);
            range.EntireColumn.AutoFit();
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            string savePath = strSaveFile;
            // An existing file is never overwritten. The name gets a growing number, so if
            // "out.xlsx" and "out1.xlsx" both exist the export goes to "out2.xlsx". The new name
            // always ends in ".xlsx", whatever extension strSaveFile had.
            if (System.IO.File.Exists(savePath))
            {
                int num = 1;
                do
                {
                    savePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strSaveFile) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strSaveFile) + num.ToString() + ".xlsx");
                    num++;
                }
                while (System.IO.File.Exists(savePath));
            }
            worksheet.SaveAs(savePath, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing);
            // The workbook has just been saved, so it is closed without saving it again.
            workbook.Close(false, missing, missing);
            workbooks.Close();
            excelApp.Quit();
            }
            finally
            {
                // Quit alone can leave the Excel process running while COM references remain.
                KillProcess(excelApp);
            }
        }
        //data为要导出的DataGridView名，dt1
        public static void ExpToExcel(System.Windows.Forms.DataGridView dt1, System.Windows.Forms.DataGridView dt, string strSaveFile)
        {
            // Unlike the other two overloads, this one has no finally block, so if a step throws,
            // KillProcess is not reached and the Excel process stays open.
            Excel.Application excelApp = new Excel.Application();
            excelApp.Visible = false;
            excelApp.Workbooks.Add(true);

            object missing = System.Reflection.Missing.Value;
            Excel.Workbooks workbooks = excelApp.Workbooks;
            Excel.Workbook workbook = workbooks.Add(missing);

            Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];
            Excel.Worksheet worksheet1;
            // How many sheets a new workbook starts with depends on Excel's settings. A second
            // sheet is added only when there is just one; otherwise the existing second sheet is
            // reused.
            if (workbook.Worksheets.Count == 1)
            {
                // The second argument of Worksheets.Add is After, so the new sheet is placed after
                // the active sheet.
                worksheet1 = (Excel.Worksheet)workbook.Worksheets.Add(missing, workbook.ActiveSheet, missing, missing);
            }
            else
            {
                worksheet1 = (Excel.Worksheet)workbook.Worksheets[2];
            }
            //工作表重命名
            worksheet.Name = "垂直距离";
            //写入标题
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                worksheet.Cells[1, i + 1] = dt.Columns[i].HeaderText;
            }
            //写入数值
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    worksheet.Cells[r + 2, i + 1] = Convert.ToString(dt.Rows[r].Cells[i].Value);
                }
            }

            Excel.Range range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, dt.Columns.Count]);
            int sheetRowCount = dt.Rows.Count;
            int sheetColCount = dt.Columns.Count;
            range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount, 1]);
            range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount + 1, sheetColCount + 1]);
            range.EntireColumn.AutoFit();
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            //工作表重命名
            worksheet1.Name = "水平距离";
            //写入标题
            for (int i = 0; i < dt1.Columns.Count; i++)
            {
                worksheet1.Cells[1, i + 1] = dt1.Columns[i].HeaderText;
            }
            //写入数值
            for (int r = 0; r < dt1.Rows.Count; r++)
            {
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    worksheet1.Cells[r + 2, i + 1] = Convert.ToString(dt1.Rows[r].Cells[i].Value);
                }
            }

            // Same layout as the first sheet. The range variable and the counts are reused for
            // dt1's sizes.
            range = worksheet1.get_Range(worksheet1.Cells[1, 1], worksheet1.Cells[1, dt1.Columns.Count]);
            sheetRowCount = dt1.Rows.Count;
            sheetColCount = dt1.Columns.Count;
            range = worksheet1.get_Range(worksheet1.Cells[1, 1], worksheet1.Cells[sheetRowCount, 1]);
            range = worksheet1.get_Range(worksheet1.Cells[1, 1], worksheet1.Cells[sheetRowCount + 1, sheetColCount + 1]);
            range.EntireColumn.AutoFit();
            range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            string savePath = strSaveFile;
            if (System.IO.File.Exists(savePath))
            {
                int num = 1;
                do
                {
                    savePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strSaveFile) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strSaveFile) + num.ToString() + ".xlsx");
                    num++;
                }
                while (System.IO.File.Exists(savePath));
            }
            worksheet.SaveAs(savePath, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing);

            workbook.Close(false, missing, missing);
            workbooks.Close();
            excelApp.Quit();
            KillProcess(excelApp);
        }
        /// <summary>
        /// Sheet 1 holds the whole grid under the name str. Each grid row then gets its own sheet
        /// listing the line records and features that belong to that row's pipe type.
        /// </summary>
        public static void ExpToExcel(System.Windows.Forms.DataGridView dt, string strSaveFile, string str, List<MainFrm.LineStruct> lineStrcut, List<GSOFeatures> featsList)
        {
            sheetNameList.Clear();
            string layerName = "";
            string hxName = "";
            Excel.Application excelApp = new Excel.Application();
            try
            {
            excelApp.Visible = false;
            object missing = System.Reflection.Missing.Value;
            Excel.Workbooks workbooks = excelApp.Workbooks;
            Excel.Workbook workbook = workbooks.Add(missing);
            Excel.Worksheet worksheet = null;
            // The loop runs Rows.Count + 1 times: k = 0 writes the summary sheet, and each k from
            // 1 on writes the detail sheet for grid row k - 1. A grid with 3 rows gives 4 sheets.
            for (int k = 0; k <= dt.Rows.Count; k++)
            {
                // Sheets the new workbook already has are reused in order; past those, a sheet is
                // added after the active sheet.
                if (workbook.Worksheets.Count > k)
                {
                    worksheet = (Excel.Worksheet)workbook.Worksheets[k + 1];
                }
                else
                {
                    worksheet = (Excel.Worksheet)workbook.Worksheets.Add(missing, workbook.ActiveSheet, missing, missing);
                }
                //工作表重命名
                if (k == 0)
                {
                    worksheet.Name = str;
                    //写入标题
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        worksheet.Cells[1, i + 1] = dt.Columns[i].HeaderText;
                    }
                    //写入数值
                    for (int r = 0; r < dt.Rows.Count; r++)
                    {
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            worksheet.Cells[r + 2, i + 1] = Convert.ToString(dt.Rows[r].Cells[i].Value);
                        }
                    }
                    Excel.Range range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, dt.Columns.Count]);
                    int sheetRowCount = dt.Rows.Count;
                    int sheetColCount = dt.Columns.Count;
                    range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount, 1]);
                    range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount + 1, sheetColCount + 1]);
                    range.EntireColumn.AutoFit();
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                }
                else
                {
                    // dt2 collects the detail rows as pairs of layer name and code before they are
                    // written to the sheet.
                    System.Data.DataTable dt2 = new System.Data.DataTable();
                    dt2.Columns.Add("图层类型");
                    dt2.Columns.Add("编号");
                    // The grid must have columns named "管线类型" and "红线编号". Their values from row k
                    // - 1 select the matching records below.
                    layerName = dt.Rows[k-1].Cells["管线类型"].Value.ToString();
                    hxName = dt.Rows[k-1].Cells["红线编号"].Value.ToString();
                    for (int i = 0; i < lineStrcut.Count; i++)
                    {
                        System.Data.DataRow dr;
                        // A line record is included only when both its layerName and its hxName
                        // equal the row's values.
                        if (lineStrcut[i].layerName == layerName && lineStrcut[i].hxName == hxName)
                        {
                            dr = dt2.NewRow();
                            dr[0] = lineStrcut[i].layerName;
                            dr[1] = lineStrcut[i].layerCode;
                            dt2.Rows.Add(dr);
                        }
                    }
                    if(featsList.Count > 0)
                    {
                        for (int i = 0; i < featsList.Count; i++)
                        {
                            GSOFeatures feats = featsList[i];
                            // This is a substring test on the caption of the first feature's
                            // dataset. When it passes, every feature in that collection is added.
                            // A layerName of "A" also matches a caption such as "AB".
                            if (feats[0].Dataset.Caption.Contains(layerName))
                            {
                                for (int j = 0; j < feats.Length; j++)
                                {
                                    System.Data.DataRow dr;
                                    dr = dt2.NewRow();
                                    dr[0] = feats[j].Dataset.Caption;
                                    // The code is read from each feature's field "编号" as a string.
                                    dr[1] = feats[j].GetFieldAsString("编号");
                                    dt2.Rows.Add(dr);
                                }
                            }
                        }
                    }

                    // Sheet names must be unique within a workbook. The first sheet for a pipe
                    // type takes the bare type name, and a repeat gets the lowest free number
                    // appended, so a type seen twice yields "X" and "X1".
                    if (!sheetNameList.Contains(layerName))
                    {
                        // Excel rejects a sheet name that is already used in the workbook, so this
                        // check prevents the rename from failing when the same pipe type appears
                        // in more than one grid row.
                        worksheet.Name = layerName;
                        sheetNameList.Add(layerName);
                    }
                    else
                    {
                        int suffix = 1;
                        // The search starts at 1 and takes the first free suffix: if "X" and "X1"
                        // are already used, the next sheet is named "X2".
                        while (sheetNameList.Contains(layerName + suffix.ToString()))
                        {
                            suffix++;
                        }
                        worksheet.Name = layerName + suffix.ToString();
                        sheetNameList.Add(layerName + suffix.ToString());
                    }
                    //写入标题
                    for (int i = 0; i < dt2.Columns.Count; i++)
                    {
                        // Detail sheets take their headers from dt2's column names rather than
                        // from grid header text.
                        worksheet.Cells[1, i + 1] = dt2.Columns[i].ColumnName;
                    }
                    //写入数值
                    for (int r = 0; r < dt2.Rows.Count; r++)
                    {
                        for (int i = 0; i < dt2.Columns.Count; i++)
                        {
                            // Each value is written as text, so Excel stores codes as strings and
                            // not as numbers.
                            worksheet.Cells[r + 2, i + 1] = dt2.Rows[r][i].ToString();
                        }
                    }
                    Excel.Range range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, dt2.Columns.Count]);
                    int sheetRowCount = dt2.Rows.Count;
                    int sheetColCount = dt2.Columns.Count;
                    range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount, 1]);
                    range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[sheetRowCount + 1, sheetColCount + 1]);
                    range.EntireColumn.AutoFit();
                    range.HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;
                }
            }

            string savePath = strSaveFile;
            if (System.IO.File.Exists(savePath))
            {
                int num = 1;
                do
                {
                    savePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(strSaveFile) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strSaveFile) + num.ToString() + ".xlsx");
                    num++;
                }
                while (System.IO.File.Exists(savePath));
            }
            // Saving through the workbook writes all sheets, the summary and every detail sheet,
            // to savePath.
            workbook.SaveAs(savePath, missing, missing, missing, missing, missing,
                Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, System.Reflection.Missing.Value, System.Reflection.Missing.Value);

            workbook.Close(false, missing, missing);
            workbooks.Close();
            excelApp.Quit();
            }
            finally
            {
                // Quit alone can leave the Excel process running while COM references remain.
                KillProcess(excelApp);
            }
        }

        /// <summary>
        /// Finds the Excel process from its main window handle and kills it. This ends Excel even
        /// when COM references would otherwise keep it running after Quit.
        /// </summary>
        private static void KillProcess(Excel.Application app)
        {
            // Hwnd is an int on the Excel application object, so it is wrapped in an IntPtr for
            // the native call.
            IntPtr t = new IntPtr(app.Hwnd);
            int k = 0;
            // The return value, the thread id, is not used; only the process id written to k is
            // needed.
            GetWindowThreadProcessId(t, out k);
            System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);
            p.Kill();
        }
    }
}

/*
 * Loads the first sheet of an .xls file with NPOI into a DataTable, shows it in the grid, and can
 * hand that table to BaseImporter or save its unfinished rows to a new .xls file. The DataSource
 * field is the state shared by every handler, so Import and Save report no data until a file has
 * loaded. Loading and saving run on a background task while a modal FrmImportLoading shows
 * progress. The task updates that dialog, and any grid change goes through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ExcelDataReader;
namespace BarCode
{
  /// <summary>
  /// 导入xls模板，进行导完功能
  /// </summary>
  public partial class FrmImportBase : Form
  {
    /// <summary>
    /// Passed with the form title to BaseImporter; it stays null when the parameterless constructor
    /// is used.
    /// </summary>
    private string importAction;
    private string excelFile;
    /// <summary>
    /// 要导入模板
    /// </summary>
    private System.Data.DataTable DataSource = null;

    public FrmImportBase()
    {
      InitializeComponent();      
    }

    public FrmImportBase(string title, string importAction)
    {
      InitializeComponent();
      this.Text = title;
      this.importAction = importAction;
    }


    /// <summary>
    /// 选中Excel，加载数据            
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Tsb_Excel_Click(object sender, EventArgs e)
    {
      // Cleared before the dialog opens, so a cancelled or rejected pick leaves Import and Save
      // reporting no data.
      DataSource = null;

      OpenFileDialog openFileDialog = new OpenFileDialog();

      openFileDialog.Title = "请选择要导入的Excel文件";

      openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

      openFileDialog.Filter = "(*.xls)|*.xls";

      openFileDialog.RestoreDirectory = false;

      if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

      string fileName = openFileDialog.FileName;

      // The name can be typed past the filter, so the extension is checked again here.
      if (!Path.GetExtension(fileName).Equals(".xls", StringComparison.OrdinalIgnoreCase))
      {
        MessageBox.Show("文件格式不正确,只能导入xls格式文件");
        return;
      }

      excelFile = fileName;

      var loading = new FrmImportLoading("加载Excel文件");

      Task.Factory.StartNew(() =>
      {
        DataSource = this.ExcelToTable(loading);

        this.Invoke(new Action(() => { loading.Close(); }));

        if (DataSource == null || DataSource.Rows.Count == 0)
        {
          MessageBox.Show("没有任何数据需要导入！");
        }
        else
        {
          this.Invoke(new Action(() => { this.gridviewExcel.DataSource = this.DataSource; }));
        }
      });

      loading.SetTitle("正在加载" + excelFile);

      // This call blocks the handler until the task closes the loading form.
      loading.ShowDialog();
    }

   
    /// <summary>
    /// 将excel数据读取为datatable
    /// </summary>
    /// <returns></returns>
    private DataTable ExcelToTable(FrmImportLoading loading)
    {
      loading.ShowMessage("开始加载Excel数据...", 0);

      DataTable dt = new DataTable();
      // Column 0 holds the import result and column 1 the sheet row index. Sheet column j is
      // stored in table column j+2, which is why these two columns come first.
      dt.Columns.Add(new System.Data.DataColumn("导入结果", System.Type.GetType("System.String")));
      dt.Columns.Add(new System.Data.DataColumn("行号", System.Type.GetType("System.Int32")));
      IWorkbook workbook;
      string fileExt = Path.GetExtension(excelFile).ToLower();
      using (FileStream fs = new FileStream(excelFile, FileMode.Open, FileAccess.Read))
      {
        // HSSFWorkbook reads only the legacy binary .xls format.
        workbook = new HSSFWorkbook(fs);
        if (workbook == null)
        {
          return null;
        }
        ISheet sheet = workbook.GetSheetAt(0);
        // LastRowNum is a zero-based index, so the limit is on the index of the last row and not
        // on a count of rows.
        if (sheet.LastRowNum > 30000)
        {
          MessageBox.Show("总记录数不能超过30000条");
          return null;
        }
        //表头
        IRow headerRow = sheet.GetRow(sheet.FirstRowNum);

        List<int> columns = new List<int>();

        //表头
        for (int j = 0; j < headerRow.LastCellNum; j++)
        {
          object obj = this.GetValueType(headerRow.GetCell(j));

          // A blank header cell in position 4 becomes column "Columns4".
          if (obj == null || obj.ToString() == string.Empty)
          {
            dt.Columns.Add(new System.Data.DataColumn("Columns" + j.ToString()));
          }
          else
          {
            if (!dt.Columns.Contains(obj.ToString()))
            {
              dt.Columns.Add(new DataColumn(obj.ToString()));
            }
            else
            {
              // A name already taken gets the cell index appended. For example, a second "Name"
              // header in cell 3 becomes "Name3", and a header "行号" in cell 0 becomes "行号0".
              dt.Columns.Add(new DataColumn(obj.ToString() + j.ToString()));
            }
          }

          // Every index from 0 to LastCellNum-1 is kept, including those with blank headers.
          columns.Add(j);
         }

        loading.ShowMessage("开始加载Excel数据...0/" + sheet.LastRowNum, 0);
        for (int i = (sheet.FirstRowNum + 1); i <= sheet.LastRowNum; i++)
        {
          DataRow dataRow = dt.NewRow();
          // This is the zero-based sheet index. The first data row under a header at index 0 is
          // stored as 1.
          dataRow[1] = i;
          bool hasValue = false;
          IRow row = sheet.GetRow(i);
          foreach (var column in columns)
          {
            dataRow[column+2] = row == null ? null : GetValueType(row.GetCell(column));
            if(dataRow[column+2]!=null&&dataRow[column+2].ToString() != string.Empty)
            {
              hasValue = true;
            }
          }
          // Rows whose cells all read empty are dropped, but kept rows hold their sheet index, so
          // the row numbers can have gaps.
          if(hasValue)
            dt.Rows.Add(dataRow);
          // For row 150 of 300 this gives 50. A sheet with only a header never enters the loop, so
          // there is no division by zero.
          loading.ShowMessage("开始加载Excel数据..."+i+"/"+sheet.LastRowNum, (i*100/sheet.LastRowNum));
        }
      }
      return dt;

    }


    /// <summary>
    /// Numeric cells come back as double and error cells as their error code. Any other type, such
    /// as a formula, returns "=" plus the formula text rather than its computed value.
    /// </summary>
    private object GetValueType(ICell cell)
    {
      if (cell == null)
        return null;
      switch (cell.CellType)
      {
        case CellType.Blank: //BLANK:   
          return null;
        case CellType.Boolean: //BOOLEAN:   
          return cell.BooleanCellValue;
        case CellType.Numeric: //NUMERIC:   
          return cell.NumericCellValue;
        case CellType.String: //STRING:   
          return cell.StringCellValue;
        case CellType.Error: //ERROR:   
          return cell.ErrorCellValue;
        default:
          return "=" + cell.CellFormula;
      }
    }


    /// <summary>
    /// 保存结果
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsb_save_Click(object sender, EventArgs e)
    {
      // Selects rows whose result is not 'ok', including rows never imported, whose result is
      // null.
      DataRow[] dataRows = DataSource == null ? null : DataSource.Select("导入结果<>'ok' or 导入结果 is null");

      if (dataRows == null || dataRows.Length == 0)
      {
        MessageBox.Show("没有数据需要导出");
        return;
      }

      // The suggested name is the form title followed by a 14-digit timestamp.
      string fileName = this.Text + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";

      SaveFileDialog saveFileDialog = new SaveFileDialog();

      saveFileDialog.Title = "导出Excel文件";

      saveFileDialog.Filter = "Excel 97-2003 工作簿(*.xls)|*.xls";

      saveFileDialog.FilterIndex = 1;

      saveFileDialog.AddExtension = true;

      saveFileDialog.RestoreDirectory = true;

      saveFileDialog.FileName = fileName;
      if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

      var loading = new FrmImportLoading("将结果导出到Excel文件");
      var localFilePath = saveFileDialog.FileName.ToString();
      // The suggested name, not the path the user chose, becomes the sheet name.
      Task.Factory.StartNew(() => this.ExportDataToExcel(localFilePath, fileName, loading));
      loading.ShowDialog();
    }

    /// <summary>
    /// 将DataTable数据导入到excel中
    /// </summary>
    /// <param name="localFilePath">要保存的excel文件路径</param>
    /// <param name="fileName">要导入的excel的sheet的名称</param>
    /// <param name="loading">显示进度的窗口</param>
    private void ExportDataToExcel(string localFilePath, string fileName, FrmImportLoading loading)
    {
      int showcount = 0;   //已经显示的数量
      int i = 0;        //显示的进度
      DataRow[] dataRows = DataSource.Select("导入结果<>'ok' or 导入结果 is null");

      if (dataRows == null || dataRows.Length == 0)
      {
        loading.ShowMessage("没有数据需要导出", 0);
        loading.SetBtnClose(true);
        return;
      }

      int totalCount = dataRows.Length;   //总的数量
      loading.ShowMessage("共有" + totalCount + "条数据", 0);
      IWorkbook workbook;
      string fileExt = Path.GetExtension(localFilePath).ToLower();
      // Only the .xls extension gets a workbook. Any other extension just enables the close button
      // and returns.
      if (fileExt == ".xls")
      {
        workbook = new HSSFWorkbook();
      }
      else
      {
        workbook = null;
      }

      if (workbook == null)
      {
        loading.SetBtnClose(true);
        return;
      }

      ISheet sheet = string.IsNullOrEmpty(fileName) ? workbook.CreateSheet("Sheet1") : workbook.CreateSheet(fileName);
      System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
      watch.Start();

      try
      {
        //创建表头行
        IRow dataRow = sheet.CreateRow(0);
        // The header row copies every column name, including the result and row-number columns.
        for (int j = 0; j < this.DataSource.Columns.Count; j++)
        {
          ICell newCell = dataRow.CreateCell(j);
          newCell.SetCellValue(DataSource.Columns[j].ColumnName);
        }

        for (int r = 0; r < totalCount; r++)
        {
          dataRow = sheet.CreateRow(r + 1);
          for (int c = 0; c < DataSource.Columns.Count; c++)
          {
            ICell newCell = dataRow.CreateCell(c);
            // Each value is written as text, so numbers lose their numeric type and empty values
            // become empty strings.
            newCell.SetCellValue(dataRows[r][c].ToString());
          }
          //实时显示进度              
          showcount++;
          //实时显示当前进度
          i = (100 * (showcount) / (totalCount));
          // Progress is capped at 99 until the file has actually been written.
          loading.ShowMessage("导出进行中..." + showcount+"/"+totalCount, (i>=100)?99:i);
        }
        loading.ShowMessage("正在生成Excel..." + showcount + "/" + totalCount,99);
        // The workbook is serialized to memory first, and the bytes are then written to the chosen
        // path.
        MemoryStream ms = new MemoryStream();
        workbook.Write(ms);
        byte[] bytes = ms.ToArray();

        using (FileStream fs = new FileStream(localFilePath, FileMode.Create, FileAccess.Write))
        {
          fs.Write(bytes, 0, bytes.Length);
          fs.Flush();
          fs.Close();
        }

        loading.ShowMessage("生成Excel成功，共导出" + totalCount + "条数据，耗时" + watch.ElapsedMilliseconds + "毫秒。", 100);
        watch.Reset();
        watch.Stop();
      }
      catch (Exception ex)
      {
        // The return here still runs the finally block, so the loading form's close button is
        // enabled even after an error.
        MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      finally {
        watch.Reset();
        watch.Stop();
        //线程执行完成务必将关闭窗口按钮赋为可用
        loading.SetBtnClose(true);
      }
    }

    private void Tsb_Import_Click(object sender, EventArgs e)
    {
      if (DataSource == null || DataSource.Rows.Count == 0)
      {
        MessageBox.Show("没有任何数据需要导入！");
        return;
      }
      
      // BaseImporter gets the form title, the import action and the loaded table.
      BaseImporter importer = new BaseImporter(this.Text,this.importAction);

      importer.DataSource = DataSource;

      importer.Run();
    }
  }
}

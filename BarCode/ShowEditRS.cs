/*
 * Wraps a DataTable and a report style so the rows can either be sent to frmPrint or have their
 * style opened in the Stimulsoft designer. The caller sets DataSource, StyleFileName and StyleId
 * before calling ShowPrint or ShowDesign.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO;
using System.Drawing.Imaging;
using XFrame.Util;

namespace BarCode
{
    public class ShowEditRS
    {
        private BillType _bt;

        public DataTable DataSource { get; set; }

        public string StyleFileName { get; set; }

        public string StyleId { get; set; }

        public ShowEditRS(BillType bt)
        {
            _bt = bt;
        }

        /// <summary>
        /// The checks run in order: rows exist, a style is set, then at least one row asks for a
        /// copy. The usercode column and the 数量 overwrite change DataSource even when the last
        /// check stops printing.
        /// </summary>
        public void ShowPrint()
        {
            if (DataSource == null || DataSource.Rows.Count <= 0)
            {
                MessageBox.Show("无数据，无法打印！");
                return;
            }

            // Printing needs either a StyleFileName whose ToInt() value is positive or a non-empty
            // StyleId.
            if (StyleFileName.ToInt() <= 0 && string.IsNullOrEmpty(StyleId))
            {
                MessageBox.Show("无打印样式，无法打印！");
                return;
            }
            bool havenumber = false;
            if (DataSource.Columns.Contains("usercode") == false)
            {
                // Adds usercode with the current user's code as its default, so the report can
                // read it; ShowDesign registers the same column.
                DataColumn dc = new DataColumn("usercode");
                dc.DefaultValue = AppUtil.CurrentUserCode;
                DataSource.Columns.Add(dc);
            }
            foreach(DataRow dr in DataSource.Rows){
                // A count set in the grid's current row may still be a pending edit; it is printed too.
                dr.EndEdit();
                // Counts are rounded up, so 0.2 becomes 1 and marks the table printable, while 0
                // or a negative value does not.
                if (Math.Ceiling(dr["打印张数"].ToDecimal()) > 0) havenumber = true;
                if(DataSource.Columns.Contains("printtype")){
                    // Only tables that have a printtype column get 数量 replaced by the rounded
                    // count, e.g. 2.5 is stored as "3".
                    dr["数量"] = Math.Ceiling(dr["打印张数"].ToDecimal()).ToString();
                }
            }
            if (!havenumber)
            {
                MessageBox.Show("打印数量为空，无法打印！");
                return;
            }

            frmPrint frm = new frmPrint()
            {
                DataSource = DataSource,
                ReportStyleFile = StyleFileName,
                ReportStyleId = StyleId
            };
            frm.Show();
        }

        /// <summary>
        /// Loads static\style\{StyleFileName}[_{StyleId}].mrt under the application folder, e.g.
        /// "12" and "3" give 12_3.mrt. If that file is missing, the designer opens with an empty
        /// report.
        /// </summary>
        public void ShowDesign()
        {
            Stimulsoft.Report.StiReport sr = new Stimulsoft.Report.StiReport();
            string sfn = AppDomain.CurrentDomain.BaseDirectory + @"static\style\" + StyleFileName;
            if (!string.IsNullOrEmpty(StyleId))
            {
                sfn += "_" + StyleId;
            }
            sfn += ".mrt";
            if (File.Exists(sfn))
            {
                sr.Load(sfn);
                Stimulsoft.Report.Dictionary.StiDataColumn d1 = new Stimulsoft.Report.Dictionary.StiDataColumn();
                d1.Name = "usercode";
                d1.Type = typeof(string);
                d1.Alias = "usercode";
                d1.NameInSource = "usercode";
                d1.AllowNull = true;
                // Indexing DataSources[0] requires the loaded report to define at least one data
                // source.
                sr.Dictionary.DataSources[0].Columns.Add(d1);
            }
            sr.Show();
        }
    }
}

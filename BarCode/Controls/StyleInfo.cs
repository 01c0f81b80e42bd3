/*
 * Holds the settings for one layout style (identity, column count and spacing, size, several
 * integer flags and a type flag) plus a data table, a title string and a raw content byte array.
 * Each value is a plain get/set property over a private field, with no checks and nothing derived
 * from other fields.
 */
using System.Data;

namespace BarCode.Controls
{
    /// <summary>
    /// 版式信息
    /// </summary>
    public   class StyleInfo
    {
        /// <summary>
        /// ID, Typeno and Sysflag start at an explicit 0, the other numbers default to 0, and the
        /// strings start as null.
        /// </summary>
        private int _id = 0;

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _typeno = 0;

        public int Typeno
        {
            get { return _typeno; }
            set { _typeno = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _columns;

        /// <summary>
        /// No range check is made, so zero or negative column counts are stored as given.
        /// </summary>
        public int Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }
        private double _columnspace;

        public double ColumnSpace
        {
            get { return _columnspace; }
            set { _columnspace = value; }
        }
        private double _width;

        public double Width
        {
            get { return _width; }
            set { _width = value; }
        }
        private double _height;

        public double Height
        {
            get { return _height; }
            set { _height = value; }
        }
        private int _isdefault;

        /// <summary>
        /// IsDefault, Sysflag and Enabled are ints, so any integer is accepted, not only 0 or 1.
        /// </summary>
        public int IsDefault
        {
            get { return _isdefault; }
            set { _isdefault = value; }
        }
        private int _sysflag = 0;

        public int Sysflag
        {
            get { return _sysflag; }
            set { _sysflag = value; }
        }
        private int _enabled;

        public int Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        private string _typeflag;

        public string TypeFlag
        {
            get { return _typeflag; }
            set { _typeflag = value; }
        }


        private System.Data.DataTable _DataSource = null;
        /// <summary>
        /// 数据源
        /// </summary>
        public System.Data.DataTable DataSource
        {
            // Stays null until assigned, and the same DataTable reference is returned, so edits
            // through it change this object's data.
            get { return _DataSource; }
            set { _DataSource = value; }
        }
        /// <summary>
        /// 报表标题
        /// </summary>
        private string _BT;
        /// <summary>
        /// 报表标题
        /// </summary>
        public string BT
        {
            get { return _BT; }
            set { _BT = value; }
        }
        /// <summary>
        /// 报表内容
        /// </summary>
        private byte[] _ReportContent = null;
        /// <summary>
        /// 报表内容
        /// </summary>
        public byte[] ReportContent
        {
            // The stored array itself is returned, not a copy, so writing into it changes the
            // content held here.
            get { return _ReportContent; }
            set { _ReportContent = value; }
        }
    }
}

// Stand-in for Excel's COM automation, which cannot be had here. It keeps the cells that the
// code sets, and SaveAs writes them to the named file: one row a line, the cells tab-separated.
namespace Excel
{
    using System.Collections.Generic;
    using System.IO;

    public enum XlFileFormat
    {
        xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Range
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows =
            new SortedDictionary<int, SortedDictionary<int, object>>();

        public object this[object row, object column]
        {
            get
            {
                SortedDictionary<int, object> cells;
                object value;
                if (this.Rows.TryGetValue((int)row, out cells) && cells.TryGetValue((int)column, out value))
                    return value;
                return null;
            }
            set
            {
                if (!this.Rows.ContainsKey((int)row))
                    this.Rows[(int)row] = new SortedDictionary<int, object>();
                this.Rows[(int)row][(int)column] = value;
            }
        }
    }

    public class Workbook
    {
        private readonly Range cells;

        internal Workbook(Range cells)
        {
            this.cells = cells;
        }

        /// <summary>
        /// Every argument except Filename is ignored here. A workbook saved as xlWorkbookNormal
        /// still comes out as plain text, and rows with no cells give no line, whereas Excel writes
        /// the format that FileFormat names.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout)
        {
            using (StreamWriter writer = new StreamWriter((string)Filename))
            {
                foreach (SortedDictionary<int, object> row in this.cells.Rows.Values)
                {
                    int width = 0;
                    foreach (int column in row.Keys)
                        width = column;
                    string[] line = new string[width];
                    foreach (KeyValuePair<int, object> cell in row)
                        line[cell.Key - 1] = System.Convert.ToString(cell.Value);
                    writer.WriteLine(string.Join("\t", line));
                }
            }
        }
    }

    public class Workbooks
    {
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// Every workbook here shares the application's single Range, where Excel gives each new
        /// workbook its own sheets.
        /// </summary>
        public Workbook Add(object Template)
        {
            this.application.ActiveWorkbook = new Workbook(this.application.Cells);
            return this.application.ActiveWorkbook;
        }
    }

    public class Application
    {
        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public Workbooks Workbooks { get; private set; }

        public Range Cells { get; private set; }

        public Workbook ActiveWorkbook { get; internal set; }

        public Application()
        {
            this.Cells = new Range();
            this.Workbooks = new Workbooks(this);
        }

        /// <summary>
        /// This does nothing here, unlike Excel, where it closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class ApplicationClass : Application
    {
    }
}

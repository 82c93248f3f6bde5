// Stand-in for Syncfusion.XlsIO: the engine, workbooks, worksheets and ranges the app calls,
// handing on to NPOI (HSSFWorkbook for .xls, XSSFWorkbook for .xlsx).
using System;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Syncfusion.XlsIO
{
    /// <summary>The file format of workbooks made by Workbooks.Create.</summary>
    public enum ExcelVersion
    {
        Excel97to2003,
        Excel2013,
    }

    public interface IApplication
    {
        ExcelVersion DefaultVersion { get; set; }
        IWorkbooks Workbooks { get; }
    }

    public interface IWorkbooks
    {
        IWorkbook Create(int worksheetCount);
        IWorkbook Open(Stream stream);
    }

    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }
        void SaveAs(Stream stream);
        void Close();
    }

    public interface IWorksheets
    {
        IWorksheet this[int index] { get; }
    }

    public interface IWorksheet
    {
        /// <summary>Worksheet.Range["B2"].</summary>
        IRange Range { get; }
        IRange this[string name] { get; }
        /// <summary>The rows of the used range, from its first used row to its last.</summary>
        IRange[] Rows { get; }
    }

    public interface IRange
    {
        IRange this[string name] { get; }
        /// <summary>Sets the cell's text as it is.</summary>
        string Text { set; }
        /// <summary>The cell's value as a string ("" when empty, "=…" for a formula); set, a
        /// number in the current culture becomes a numeric cell, anything else text.</summary>
        string Value { get; set; }
    }

    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new Application();
        /// <summary>
        /// Does nothing in this stub, whereas Syncfusion's ExcelEngine.Dispose releases the
        /// engine's resources.
        /// </summary>
        public void Dispose() { }
    }

    class Application : IApplication, IWorkbooks
    {
        public ExcelVersion DefaultVersion { get; set; } = ExcelVersion.Excel97to2003;
        public IWorkbooks Workbooks => this;

        public IWorkbook Create(int worksheetCount)
        {
            NPOI.SS.UserModel.IWorkbook book = DefaultVersion == ExcelVersion.Excel97to2003
                ? new NPOI.HSSF.UserModel.HSSFWorkbook() : new NPOI.XSSF.UserModel.XSSFWorkbook();
            for (int i = 1; i <= worksheetCount; i++) book.CreateSheet("Sheet" + i);
            return new Workbook(book);
        }

        /// <summary>Opens an .xls (OLE2 header D0 CF 11 E0) or an .xlsx (zip header PK).</summary>
        public IWorkbook Open(Stream stream)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            var b = data.GetBuffer();
            data.Position = 0;
            if (data.Length >= 4 && b[0] == 0xD0 && b[1] == 0xCF && b[2] == 0x11 && b[3] == 0xE0)
                return new Workbook(new NPOI.HSSF.UserModel.HSSFWorkbook(data));
            if (data.Length >= 2 && b[0] == (byte)'P' && b[1] == (byte)'K')
                return new Workbook(new NPOI.XSSF.UserModel.XSSFWorkbook(data));
            throw new ArgumentException("The stream is not an Excel workbook (xls or xlsx).");
        }
    }

    class Workbook : IWorkbook, IWorksheets
    {
        readonly NPOI.SS.UserModel.IWorkbook book;
        public Workbook(NPOI.SS.UserModel.IWorkbook book) { this.book = book; }

        public IWorksheets Worksheets => this;
        public IWorksheet this[int index] => new Worksheet(book.GetSheetAt(index));
        public void SaveAs(Stream stream) => book.Write(stream, true);
        public void Close() => book.Close();
    }

    class Worksheet : IWorksheet
    {
        readonly ISheet sheet;
        public Worksheet(ISheet sheet) { this.sheet = sheet; }

        public IRange Range => new Cell(sheet, 0, 0);
        public IRange this[string name] => Range[name];

        public IRange[] Rows
        {
            get
            {
                if (sheet.PhysicalNumberOfRows == 0) return new IRange[0];
                var rows = new IRange[sheet.LastRowNum - sheet.FirstRowNum + 1];
                for (int i = 0; i < rows.Length; i++) rows[i] = new Cell(sheet, sheet.FirstRowNum + i, 0);
                return rows;
            }
        }
    }

    /// <summary>One cell (a row stands for its first cell).</summary>
    class Cell : IRange
    {
        readonly ISheet sheet;
        readonly int row, column;
        public Cell(ISheet sheet, int row, int column) { this.sheet = sheet; this.row = row; this.column = column; }

        public IRange this[string name]
        {
            get
            {
                var r = new CellReference(name);
                return new Cell(sheet, r.Row, r.Col);
            }
        }

        ICell Existing => sheet.GetRow(row)?.GetCell(column);
        ICell Create() => (sheet.GetRow(row) ?? sheet.CreateRow(row)).GetCell(column) ??
                          sheet.GetRow(row).CreateCell(column);

        public string Text { set => Create().SetCellValue(value); }

        public string Value
        {
            get
            {
                var c = Existing;
                if (c == null) return "";
                switch (c.CellType)
                {
                    case CellType.Numeric:
                        return DateUtil.IsCellDateFormatted(c)
                            ? c.DateCellValue?.ToString(CultureInfo.CurrentCulture)
                            : c.NumericCellValue.ToString(CultureInfo.CurrentCulture);
                    case CellType.String: return c.StringCellValue;
                    case CellType.Boolean: return c.BooleanCellValue ? "TRUE" : "FALSE";
                    case CellType.Formula: return "=" + c.CellFormula;
                    case CellType.Error: return FormulaError.ForInt(c.ErrorCellValue).String;
                    default: return "";
                }
            }
            set
            {
                if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out var number))
                    Create().SetCellValue(number);
                else
                    Create().SetCellValue(value);
            }
        }
    }
}

// Stand-in for Microsoft Excel, which doesn't run on Linux: it implements the interop types of
// src/Microsoft/Office/Interop/Excel that the program calls and hands the work on to NPOI.
using System;
using System.Collections;
using System.IO;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : Application
    {
        public Workbooks Workbooks
        {
            get { return new WorkbooksClass(); }
        }

        /// <summary>
        /// This stub's Quit is empty, while Excel's Quit closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    class WorkbooksClass : Workbooks
    {
        /// <summary>
        /// Only Filename is used here; Excel would honor ReadOnly, Password and the other
        /// arguments, which this stub ignores.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new WorkbookClass(Filename);
        }

        public IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }
    }

    class WorkbookClass : Workbook
    {
        private readonly string file;
        private readonly IWorkbook book;

        public WorkbookClass(string file)
        {
            this.file = file;
            using (FileStream stream = File.OpenRead(file))
            {
                book = WorkbookFactory.Create(stream);
            }
        }

        public Sheets Sheets
        {
            get { return new SheetsClass(book); }
        }

        /// <summary>
        /// Writes the workbook back to its file; an .xlsm keeps its macro part.
        /// </summary>
        public void Save()
        {
            using (FileStream stream = File.Create(file))
            {
                book.Write(stream);
            }
        }

        /// <summary>
        /// Filename is ignored here, and the workbook is saved only when SaveChanges is the bool
        /// true; Excel saves under Filename when one is given and asks the user when SaveChanges is
        /// missing.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                Save();
            }
            book.Close();
        }
    }

    class SheetsClass : Sheets
    {
        private readonly IWorkbook book;

        public SheetsClass(IWorkbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.NumberOfSheets; }
        }

        public object this[object Index]
        {
            get
            {
                string name = Index as string;
                return new WorksheetClass(name != null ? book.GetSheet(name) : book.GetSheetAt(Convert.ToInt32(Index) - 1));
            }
        }

        public IEnumerator GetEnumerator()
        {
            throw new NotSupportedException();
        }
    }

    class WorksheetClass : Worksheet
    {
        private readonly ISheet sheet;

        public WorksheetClass(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.SheetName; }
        }

        public Range Cells
        {
            get { return new RangeClass(sheet, 0, 0); }
        }
    }

    /// <summary>
    /// A cell, or with Cells the sheet from its first cell on; row and column are 0-based.
    /// </summary>
    class RangeClass : Range
    {
        private readonly ISheet sheet;
        private readonly int row;
        private readonly int column;

        public RangeClass(ISheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new RangeClass(sheet, row + Convert.ToInt32(RowIndex) - 1, column + Convert.ToInt32(ColumnIndex) - 1); }
            // Every value is stored as text here, while Excel keeps numbers as numbers.
            set
            {
                RangeClass target = (RangeClass)this[RowIndex, ColumnIndex];
                IRow cells = sheet.GetRow(target.row) ?? sheet.CreateRow(target.row);
                string text = Convert.ToString(value);
                // As in Excel, empty text leaves the cell empty.
                (cells.GetCell(target.column) ?? cells.CreateCell(target.column)).SetCellValue(text.Length > 0 ? text : null);
            }
        }

        public object Value2
        {
            get
            {
                ICell cell = sheet.GetRow(row)?.GetCell(column);
                if (cell == null)
                {
                    return null;
                }
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                if (type == CellType.Numeric)
                {
                    return cell.NumericCellValue;
                }
                if (type == CellType.String)
                {
                    return cell.StringCellValue;
                }
                if (type == CellType.Boolean)
                {
                    return cell.BooleanCellValue;
                }
                // This stub gives null for error cells, while Excel's Value2 gives an error code.
                return null;
            }
        }
    }
}

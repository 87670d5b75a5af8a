/*
 * Builds small workbooks with NPOI and runs a source workbook through Form1's private ModifyExcel
 * against a fresh .xlsm target. It then reads the saved target back to check its cell text, using
 * 1-based coordinates as Excel does.
 */
using System;
using System.IO;
using System.Reflection;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace XlsModifier.Tests
{
    /// <summary>
    /// Runs ModifyExcel as Calculate does once the two files are picked, on workbooks made here;
    /// source columns as in Form1.Designer.cs.
    /// </summary>
    public class ModifyExcelTests
    {
        /// <summary>
        /// Values come in triples of 1-based row, 1-based column and value. A double becomes a
        /// numeric cell, and any other value is cast to string, so an int value throws.
        /// </summary>
        private static string MakeBook(string extension, string sheetName, params object[] rowColumnValue)
        {
            XSSFWorkbook book = new XSSFWorkbook(extension == ".xlsm" ? XSSFWorkbookType.XLSM : XSSFWorkbookType.XLSX);
            ISheet sheet = book.CreateSheet(sheetName);
            for (int i = 0; i < rowColumnValue.Length; i += 3)
            {
                int row = (int)rowColumnValue[i] - 1;
                ICell cell = (sheet.GetRow(row) ?? sheet.CreateRow(row)).CreateCell((int)rowColumnValue[i + 1] - 1);
                if (rowColumnValue[i + 2] is double)
                    cell.SetCellValue((double)rowColumnValue[i + 2]);
                else
                    cell.SetCellValue((string)rowColumnValue[i + 2]);
            }
            // A new Guid name keeps tests from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
            return path;
        }

        /// <summary>
        /// The target holds only the header cells A1 and B1. The field names must match Form1
        /// exactly, or GetField returns null and SetValue throws. An exception inside ModifyExcel
        /// arrives wrapped in a TargetInvocationException.
        /// </summary>
        private static ISheet Convert(string source)
        {
            string target = MakeBook(".xlsm", "Daten", 1, 1, "Geschlecht", 1, 2, "Vorname");
            Form1 form = new Form1();
            typeof(Form1).GetField("targetFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, target);
            typeof(Form1).GetField("sourceFile", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, source);
            typeof(Form1).GetMethod("ModifyExcel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            using (FileStream stream = File.OpenRead(target))
            {
                return new XSSFWorkbook(stream).GetSheetAt(0);
            }
        }

        /// <summary>
        /// Null means the row or cell was never created. StringCellValue fits here because the stub
        /// writes every value as text.
        /// </summary>
        private static string Text(ISheet sheet, int row, int column)
        {
            ICell cell = sheet.GetRow(row - 1)?.GetCell(column - 1);
            return cell == null ? null : cell.StringCellValue;
        }

        [Fact]
        public void BirthRecordsAreWrittenRowByRow()
        {
            // Row 2 gives month and year as numbers and no day, while row 4 gives day, month and
            // year as text.
            string source = MakeBook(".xlsx", "Taufen",
                1, 17, "Vorname", 1, 18, "Nachname",
                2, 17, "Johanna", 2, 20, "Josef", 2, 21, "Huber", 2, 9, 3.0, 2, 8, 1850.0,
                2, 44, "Anna", 2, 45, "Berger", 2, 49, "Karl", 2, 50, "Moser",
                3, 17, "Johann", 3, 33, "Maria", 3, 34, "Lang",
                4, 17, "Florian", 4, 18, "Gruber", 4, 10, "12", 4, 9, "3", 4, 8, "1851");

            ISheet sheet = Convert(source);

            Assert.Equal("Geschlecht", Text(sheet, 1, 1));
            Assert.Equal(new[] { "F", "M", "M" }, new[] { Text(sheet, 2, 1), Text(sheet, 3, 1), Text(sheet, 4, 1) });
            // Column 18 is empty in rows 2 and 3, so Huber comes from column 21 and Lang from
            // column 34.
            Assert.Equal(new[] { "Huber", "Lang", "Gruber" }, new[] { Text(sheet, 2, 3), Text(sheet, 3, 3), Text(sheet, 4, 3) });
            // Without a day the date is month.year, so 3 and 1850 give 3.1850.
            Assert.Equal("3.1850", Text(sheet, 2, 4));
            Assert.Equal("12.3.1851", Text(sheet, 4, 4));
            Assert.Equal("Josef Huber", Text(sheet, 2, 7));
            // Each first and last name pair, from columns 44/45 and 49/50, is joined with a space,
            // and the pairs are separated by "; ".
            Assert.Equal("Anna Berger; Karl Moser", Text(sheet, 2, 13));
            // No row is written past the last source record.
            Assert.Null(sheet.GetRow(4));
        }

        [Fact]
        public void SheetNameTellsMarriageFromDeathRecords()
        {
            // Both sheets hold the same cells. The sheet name alone decides whether column 18 gets
            // the name from columns 16 and 15 or the text of column 15.
            ISheet marriage = Convert(MakeBook(".xlsx", "Trauungen", 2, 17, "Josef", 2, 18, "Bauer", 2, 16, "Maria", 2, 15, "Huber"));
            ISheet death = Convert(MakeBook(".xlsx", "Sterbefälle", 2, 17, "Josef", 2, 18, "Bauer", 2, 16, "Maria", 2, 15, "Lungenentzündung"));

            Assert.Equal("Maria Huber", Text(marriage, 2, 18));
            Assert.Equal("Lungenentzündung", Text(death, 2, 18));
        }

        [Fact]
        public void CreateTestesJoinsTheKnownParts()
        {
            Form1 form = new Form1();

            // Empty and null parts are dropped alike. NN appears only where the third argument is
            // given, and the fourth argument gets the "Wohnort: " prefix.
            Assert.Equal("NN, Bauer, Wohnort: Linz", form.CreateTestes("", null, "Bauer", "Linz", ""));
            Assert.Equal("Anna Huber, Wohnort: Linz, ledig", form.CreateTestes("Anna", "Huber", "", "Linz", "ledig"));
            Assert.Equal("ledig", form.CreateTestes(null, "", "", "", "ledig"));
            Assert.Equal("", form.CreateTestes("", "", "", "", ""));
        }
    }
}

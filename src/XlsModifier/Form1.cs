/*
 * Copies person records from the first sheet of a source workbook into the first sheet of a macro
 * workbook, one row per record. Calculate asks for the macro workbook and then for the source
 * through two file dialogs, keeps both paths in fields, and calls ModifyExcel. ModifyExcel opens
 * each file in its own Excel instance and reads source cells through ReadCell. It builds each
 * target cell with JoinParts, CreateTestes (one person's name, occupation, residence and remark as
 * one text) or EstimateGender, then saves the macro workbook and quits both instances. A splash
 * form shows progress through static calls for the whole run.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace XlsModifier
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Path of the workbook that gets written and saved; Calculate sets it before it calls
        /// ModifyExcel.
        /// </summary>
        private string targetFile;
        /// <summary>
        /// Path of the workbook that is only read; Calculate sets it from the second dialog.
        /// </summary>
        private string sourceFile;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static, so the screen last passed to SetLoadingScreen is shared by every Form1 instance.
        /// </summary>
        public static SplashForm lscreen;

        /// <summary>
        /// Parts are added in a fixed order, and each separator depends on whether text already
        /// exists. For example, ("Johann", "Huber", "Bauer", "Linz", "") gives "Johann Huber,
        /// Bauer, Wohnort: Linz", and ("", "", "Bauer", "", "") gives "NN, Bauer". Null and empty
        /// parts are skipped, so five empty parts give "".
        /// </summary>
        public string CreateTestes(string vor, string nach, string beruf, string wohn, string sonst)
        {
            string testes = "";
            
            if (vor != null && vor.Length > 0)
            {
                testes += vor;
            }
            if (nach != null && nach.Length > 0)
            {
                if (testes.Length > 0)
                {
                    testes += " " + nach;
                }
                else
                {
                    testes += nach;
                }
            }
            if (beruf != null && beruf.Length > 0)
            {
                if (testes.Length > 0)
                {
                    testes += ", " + beruf;
                }
                else
                {
                    // With no name before it, the occupation gets the "NN, " prefix so the text
                    // does not start with a bare occupation.
                    testes += "NN, " + beruf;
                }
            }
            if (wohn != null && wohn.Length > 0)
            {
                if (testes.Length > 0)
                {
                    testes += ", Wohnort: " + wohn;
                }
                else
                {
                    testes += "NN, Wohnort: " + wohn;
                }
            }
            // The remark has no prefix, so on its own it is returned unchanged.
            if (sonst != null && sonst.Length > 0)
            {
                if (testes.Length > 0)
                {
                    testes += ", " + sonst;
                }
                else
                {
                    testes = sonst;
                }
            }

            return testes;
        }

        public Form1()
        {
            InitializeComponent();
        }

        public void SetLoadingScreen(SplashForm screen)
        {
            lscreen = screen;
        }

        /// <summary>
        /// The second dialog opens only after the first returns OK, and cancelling either one ends
        /// the method without touching any workbook.
        /// </summary>
        public void Calculate()
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "xlsm files (*.xlsm)|*.xlsm|All files (*.*)|*.*";
            openFileDialog1.Title = "Das Excel mit dem Macro aussuchen";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                targetFile = openFileDialog1.FileName;

                OpenFileDialog openFileDialog2 = new OpenFileDialog();
                openFileDialog2.Filter = "xls files (*.xls)|*.xls|xlsx files (*.xlsx)|*.xlsx|xlsm files (*.xlsm)|*.xlsm|All files (*.*)|*.*";
                openFileDialog2.Title = "Das Quell-Excel aussuchen";
                if (openFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    sourceFile = openFileDialog2.FileName;
                    // ModifyExcel reads both path fields, so it must run only after both dialogs
                    // have set them.
                    ModifyExcel();
                }
            }
        }

        /// <summary>
        /// Writes the records of the source's first sheet into the first sheet of the macro
        /// workbook: source row r goes into target row r, from row 2 to the first row with neither
        /// BornFirst nor BornLast. The sheet's name tells marriage ("Trau") and death ("Sterb")
        /// records from birth records.
        /// </summary>
        private void ModifyExcel()
        {
            // The splash screen opens before Excel starts, and CloseForm at the end of this method
            // closes it.
            SplashForm.ShowSplashScreen();

            MyApp = new Excel.Application();
            MyBook = MyApp.Workbooks.Open(targetFile);
            MySheet = (Excel.Worksheet)MyBook.Sheets[1];
            // The source gets its own Excel instance, separate from the target's, and is closed
            // without saving.
            MyAppR = new Excel.Application();
            MyBookR = MyAppR.Workbooks.Open(sourceFile);
            MySheetR = (Excel.Worksheet)MyBookR.Sheets[1];

            // Both checks are case-sensitive substring tests on the sheet name. A name that
            // contains both words turns on both modes.
            MarriageMode = MySheetR.Name.Contains("Trau");
            DeathMode = MySheetR.Name.Contains("Sterb");
            SplashForm.UpdateTitle(MySheetR.Name);

            // Row 1 is skipped. The loop runs down the rows and stops at the first row whose first
            // and last name cells are both empty, so an empty row in the middle ends the copy.
            for (int row = 2; ReadCell(row, BornFirst).Length > 0 || ReadCell(row, BornLast).Length > 0; row++)
            {
                SplashForm.UpdateConvLabel("Converting row " + row + "...");
                // True when both of the father's name cells are empty. It decides where a missing
                // last name comes from.
                noFA = ReadCell(row, FatherFirst).Length == 0 && ReadCell(row, FatherLast).Length == 0;
                string lastName = ReadCell(row, BornLast);
                // An empty last name is taken from the mother when there is no father, otherwise
                // from the father. For example, an empty BornLast with father "Huber" gives
                // "Huber".
                if (lastName.Length == 0)
                {
                    lastName = noFA ? ReadCell(row, MotherLast) : ReadCell(row, FatherLast);
                }

                MySheet.Cells[row, 1] = EstimateGender(ReadCell(row, BornFirst));
                MySheet.Cells[row, 2] = ReadCell(row, BornFirst);
                MySheet.Cells[row, 3] = lastName;
                // The day, month and year cells are joined with dots. For example, "12", "3",
                // "1850" gives "12.3.1850", and three empty cells give "".
                MySheet.Cells[row, 4] = JoinParts(".", ReadCell(row, GebDatD), ReadCell(row, GebDatM), ReadCell(row, GebDatJ));
                MySheet.Cells[row, 5] = ReadCell(row, BirthPlace);
                MySheet.Cells[row, 6] = JoinParts(".", ReadCell(row, TaufDatD), ReadCell(row, TaufDatM), ReadCell(row, TaufDatJ));
                MySheet.Cells[row, 7] = CreateTestes(ReadCell(row, FatherFirst), ReadCell(row, FatherLast), ReadCell(row, FatherOcc), ReadCell(row, FatherWohn), ReadCell(row, FatherComm));
                MySheet.Cells[row, 8] = CreateTestes(ReadCell(row, MotherFirst), ReadCell(row, MotherLast), ReadCell(row, MotherOcc), ReadCell(row, MotherWohn), ReadCell(row, MotherComm));
                MySheet.Cells[row, 9] = CreateTestes(ReadCell(row, GFVFirst), ReadCell(row, GFVLast), ReadCell(row, GFVOcc), ReadCell(row, GFVWohn), ReadCell(row, GFVComm));
                // Occupation and residence are passed as "" here, so only name and remark can show
                // up in column 10. Column 12 does the same.
                MySheet.Cells[row, 10] = CreateTestes(ReadCell(row, GMVFirst), ReadCell(row, GMVLast), "", "", ReadCell(row, GMVComm));
                MySheet.Cells[row, 11] = CreateTestes(ReadCell(row, GFMFirst), ReadCell(row, GFMLast), ReadCell(row, GFMOcc), ReadCell(row, GFMWohn), ReadCell(row, GFMComm));
                MySheet.Cells[row, 12] = CreateTestes(ReadCell(row, GMMFirst), ReadCell(row, GMMLast), "", "", ReadCell(row, GMMComm));
                // Up to four texts are joined with "; ", and empty ones are dropped. The third and
                // fourth pass no remark.
                MySheet.Cells[row, 13] = JoinParts("; ",
                    CreateTestes(ReadCell(row, TP1V), ReadCell(row, TP1F), ReadCell(row, TP1B), ReadCell(row, TP1W), ReadCell(row, TP1S)),
                    CreateTestes(ReadCell(row, TP2V), ReadCell(row, TP2F), ReadCell(row, TP2B), ReadCell(row, TP2W), ReadCell(row, TP2S)),
                    CreateTestes(ReadCell(row, TP3V), ReadCell(row, TP3F), ReadCell(row, TP3B), ReadCell(row, TP3W), ""),
                    CreateTestes(ReadCell(row, TP4V), ReadCell(row, TP4F), ReadCell(row, TP4B), ReadCell(row, TP4W), ""));
                MySheet.Cells[row, 14] = JoinParts("; ", ReadCell(row, BornComm), ReadCell(row, Note1), ReadCell(row, Note2));
                MySheet.Cells[row, 15] = ReadCell(row, Reli);
                // Location parts are joined with ", " and empty ones are left out, so missing
                // parts leave no doubled commas.
                MySheet.Cells[row, 16] = JoinParts(", ", ReadCell(row, Kronland), ReadCell(row, Staat), ReadCell(row, OrtMatr), ReadCell(row, OrtDet), ReadCell(row, Buch));
                MySheet.Cells[row, 17] = CreateTestes(ReadCell(row, HebFirst), ReadCell(row, HebLast), "", "", ReadCell(row, HebComm));
                if (MarriageMode)
                {
                    // Column 18 holds a second person only in marriage mode. Death mode writes
                    // column 18 afterwards, so its value wins when both modes are on.
                    MySheet.Cells[row, 18] = CreateTestes(ReadCell(row, BrautFirst), ReadCell(row, BrautLast), ReadCell(row, BrautOcc), ReadCell(row, BrautWohn), "");
                }
                if (DeathMode)
                {
                    // Columns 18 to 21 hold the cause and the age in years, months and days,
                    // copied unchanged.
                    MySheet.Cells[row, 18] = ReadCell(row, DCause);
                    MySheet.Cells[row, 19] = ReadCell(row, AgeJ);
                    MySheet.Cells[row, 20] = ReadCell(row, AgeM);
                    MySheet.Cells[row, 21] = ReadCell(row, AgeD);
                }
            }

            // The macro workbook is saved explicitly, so Close(false) only skips a second prompt.
            // The source is closed without saving.
            MyBook.Save();
            MyBook.Close(false);
            MyBookR.Close(false);
            MyApp.Quit();
            MyAppR.Quit();
            SplashForm.CloseForm();
        }

        /// <summary>
        /// The source cell as text; column -1 (no such column in the source) and an empty cell
        /// give "".
        /// </summary>
        private string ReadCell(int row, int column)
        {
            // -1 gives "" without touching the sheet, so a column the source does not have reads
            // as an empty cell.
            if (column == -1)
                return "";

            // Value2 gives the raw cell value, so a number is returned as its ToString text, such
            // as 1850 giving "1850".
            object value = ((Range)MySheetR.Cells[row, column]).Value2;
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// Joins the non-empty parts with the separator, as "3.1850" for a date without its day.
        /// </summary>
        private string JoinParts(string separator, params string[] parts)
        {
            // FindAll keeps only parts with length greater than zero, so separators appear only
            // between real values. Passing a null part would throw here.
            return string.Join(separator, Array.FindAll(parts, part => part.Length > 0));
        }

        /// <summary>
        /// The first name is tested against fixed fragments in order, and the first match gives "F"
        /// or "M". Female forms come before the male fragments they contain: "Johanna" is tested
        /// before "Johann", and "Josepha" before "Joseph". Tests are case-sensitive substring
        /// checks. "Johann Georg" gives "M" and "Anna Maria" gives "F".
        /// </summary>
        private string EstimateGender(string firstname)
        {
            // Null and every name that matches no fragment give "U". For example, "Maria" contains
            // none of the listed fragments.
            if (firstname == null)
                return "U";

            if (firstname.Contains("Anna")) return "F";
            if (firstname.Contains("Ludwig")) return "M";
            if (firstname.Contains("Johanna")) return "F";
            if (firstname.Contains("Johanne")) return "F";
            if (firstname.Contains("Johann")) return "M";
            if (firstname.Contains("Josepha")) return "F";
            if (firstname.Contains("Josefa")) return "F";
            if (firstname.Contains("Joseph")) return "M";
            if (firstname.Contains("Josef")) return "M";
            if (firstname.Contains("Theres")) return "F";
            if (firstname.Contains("Mariann")) return "F";
            if (firstname.Contains("Michaela")) return "F";
            if (firstname.Contains("Michael")) return "M";
            if (firstname.Contains("Marie")) return "F";
            if (firstname.Contains("Aloisia")) return "F";
            if (firstname.Contains("Aloysia")) return "F";
            if (firstname.Contains("Alois")) return "M";
            if (firstname.Contains("Aloys")) return "M";
            if (firstname.Contains("Eduarda")) return "F";
            if (firstname.Contains("Eduard")) return "M";
            if (firstname.Contains("Leopoldin")) return "F";
            if (firstname.Contains("Leopold")) return "M";
            if (firstname.Contains("Ferdinand")) return "M";
            if (firstname.Contains("Hermine")) return "F";
            if (firstname.Contains("Philippin")) return "F";
            if (firstname.Contains("Philipp")) return "M";
            if (firstname.Contains("Albertin")) return "F";
            if (firstname.Contains("Albert")) return "M";
            if (firstname.Contains("Sophia")) return "F";
            if (firstname.Contains("Sofia")) return "F";
            if (firstname.Contains("Florian")) return "M";
            if (firstname.Contains("Karla")) return "F";
            if (firstname.Contains("Carla")) return "F";
            if (firstname.Contains("Karl")) return "M";
            if (firstname.Contains("Carl")) return "M";
            if (firstname.Contains("Karolin")) return "F";
            if (firstname.Contains("Carolin")) return "F";
            if (firstname.Contains("Theodora")) return "F";
            if (firstname.Contains("Theodor")) return "M";
            if (firstname.Contains("Christine")) return "F";
            if (firstname.Contains("Christiane")) return "F";
            if (firstname.Contains("Christian")) return "M";
            if (firstname.Contains("Christoph")) return "M";
            if (firstname.Contains("Christof")) return "M";
            if (firstname.Contains("Juliane")) return "F";
            if (firstname.StartsWith("Anna")) return "F";
            if (firstname.Contains("Raimundine")) return "F";
            if (firstname.Contains("Leonhardine")) return "F";
            if (firstname.Contains("Raimund")) return "M";
            if (firstname.Contains("Leonhard")) return "M";
            if (firstname.Contains("Barbara")) return "F";
            if (firstname.Contains("Antonia")) return "F";
            if (firstname.Contains("Anton")) return "M";
            if (firstname.Contains("Gottlieb")) return "M";
            if (firstname.Contains("Peter")) return "M";
            if (firstname.Contains("Mathias")) return "M";
            if (firstname.Contains("Matthäus")) return "M";
            if (firstname.Contains("Cajetan")) return "M";
            if (firstname.Contains("Vinzenz")) return "M";
            if (firstname.Contains("Elias")) return "M";
            if (firstname.Contains("Thaddäus")) return "M";
            if (firstname.Contains("Thaddaeus")) return "M";
            if (firstname.Contains("Agnes")) return "F";
            if (firstname.Contains("Dominik")) return "M";
            if (firstname.Contains("Dominic")) return "M";
            if (firstname.Contains("Magdalen")) return "F";
            if (firstname.Contains("Margaret")) return "F";
            if (firstname.Contains("Mathild")) return "F";
            if (firstname.Contains("Gregor")) return "M";
            if (firstname.Contains("Georg")) return "M";
            if (firstname.Contains("Rosa")) return "F";
            if (firstname.Contains("Rosin")) return "F";
            if (firstname.Contains("Heinrich")) return "M";
            if (firstname.Contains("Eleonor")) return "F";
            if (firstname.Contains("Franziska")) return "F";
            if (firstname.Contains("Franz")) return "M";
            if (firstname.Contains("Elisabet")) return "F";
            if (firstname.Contains("Gottfried")) return "M";
            if (firstname.Contains("Emili")) return "F";
            if (firstname.Contains("Berta")) return "F";

            // "U" is the result when no fragment matches.
            return "U";
        }
    }
}

using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace XlsModifier {
    public partial class Form1 : Form
    {

        /// <summary>
        /// Managed components are released only when called with disposing true; on the finalizer
        /// path they may already be collected, so they must not be touched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs last so the base Form frees its window handle after this class's own components
            // are gone.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set so the form lays itself out once at
        /// ResumeLayout instead of after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(607, 262);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These fields are static, so every Form1 instance shares the same Excel application,
        /// workbook and sheet references.
        /// </summary>
        private static Excel.Workbook MyBook = null;
        private static Excel.Application MyApp = null;
        private static Excel.Worksheet MySheet = null;
        /// <summary>
        /// A second, separate set of Excel application, workbook and sheet references, kept apart
        /// from the set above.
        /// </summary>
        private static Excel.Workbook MyBookR = null;
        private static Excel.Application MyAppR = null;
        private static Excel.Worksheet MySheetR = null;
        private static int Reli = -1;
        //birth death
        private static int BirthPlace = 6;
        private static int GebDatJ = 8;
        private static int GebDatM = 9;
        private static int GebDatD = 10;
        private static int TaufDatJ = 11;
        private static int TaufDatM = 12;
        private static int TaufDatD = 13;
        private static int BornLast = 18;
        private static int BornFirst = 17;
        private static int BornComm = 19;
        private static int FatherLast = 21;
        private static int FatherFirst = 20;
        private static int FatherComm = 22;
        private static int FatherOcc = -1;
        private static int FatherWohn = -1;
        private static int GFVLast = 26;
        private static int GFVFirst = 25;
        private static int GFVComm = 27;
        private static int GFVOcc = -1;
        private static int GFVWohn = -1;
        private static int GMVLast = 31;
        private static int GMVFirst = 30;
        private static int GMVComm = 32;
        private static int MotherLast = 34;
        private static int MotherFirst = 33;
        private static int MotherComm = 35;
        private static int MotherWohn = -1;
        private static int MotherOcc = -1;
        private static int GFMLast = 37;
        private static int GFMFirst = 36;
        private static int GFMComm = 38;
        private static int GFMOcc = -1;
        private static int GFMWohn = -1;
        private static int GMMLast = 42;
        private static int GMMFirst = 41;
        private static int GMMComm = 43;
        private static int Note1 = 54;
        private static int Note2 = 55;

        //only birth
        private static int BRFLast = -1;
        private static int BRFFirst = -1;
        private static int BRMLast = -1;
        private static int BRMFirst = -1;

        //marriage
        private static int BrautLast = 15;
        private static int BrautFirst = 16;
        private static int BrComm = 15;
        private static int BrWohn = -1;
        private static int BrOcc = -1;

        /// <summary>
        /// MarriageMode and DeathMode start false, and both share this one static state with the
        /// column positions.
        /// </summary>
        private static bool MarriageMode = false;
        private static bool DeathMode = false;
        private static int brtg = 1;
        private static int BrautComm = 15;
        private static int BrautWohn = -1;
        private static int BrautOcc = -1;
        private static int BrFtComm = 15;
        private static int BrFtWohn = -1;
        private static int BrFtOcc = -1;
        private static int BrMtComm = 15;
        private static int BrMtWohn = -1;
        private static int BrMtOcc = -1;
        private static int BrVELast = -1;
        private static int BrVEFirst = -1;
        private static int BrVEOcc = -1;

        //baptism
        private static int BaptPlace = 17;

        //death
        private static int AgeJ = -1;
        private static int AgeM = -1;
        private static int AgeD = -1;

        private static int DCause = 15;
        private static int MdName = 15;
        private static int XSeite = 15;

        private static int Kronland = -1;
        private static int Staat = -1;
        private static int OrtMatr = -1;
        private static int OrtDet = -1;
        private static int Buch = -1;

        //only jewish
        private static int HebFirst = -1;
        private static int HebLast = -1;
        private static int HebComm = -1;

        /// <summary>
        /// Each numbered group keeps five or four consecutive column positions, such as 44 to 48
        /// for the first group and 58 to 61 for the fourth.
        /// </summary>
        private static int TP1V = 44;
        private static int TP1F = 45;
        private static int TP1B = 46;
        private static int TP1W = 47;
        private static int TP1S = 48;

        private static int TP2V = 49;
        private static int TP2F = 50;
        private static int TP2B = 51;
        private static int TP2W = 52;
        private static int TP2S = 53;

        private static int TP3V = 54;
        private static int TP3F = 55;
        private static int TP3B = 56;
        private static int TP3W = 57;

        private static int TP4V = 58;
        private static int TP4F = 59;
        private static int TP4B = 60;
        private static int TP4W = 61;

        private static int BrTime = -1;
        private static bool noFA = false;


    }
}

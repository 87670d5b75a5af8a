/*
 * Shows a progress splash window on its own background STA thread, which runs the window's message
 * loop, and lets other threads change its text. Static fields hold the single window and its two
 * changeable labels so that static methods can reach them. ShowSplashScreen must return before
 * UpdateTitle, UpdateConvLabel or CloseForm is called, because the window and labels are created
 * on the splash thread. Text changes and closing are moved onto that thread with Invoke.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace XlsModifier
{
    public class SplashForm : Form
    {
        /// <summary>
        /// ShowForm sets this on the splash thread and CloseFormInternal clears it; while it is
        /// non-null, ShowSplashScreen returns at once.
        /// </summary>
        static SplashForm splashForm = null;

        private delegate void CloseDelegate();

        private delegate void SafeCallDelegate(string text);

        static int invokingConvLabel = 0;
        static int invokingTitle = 0;

        System.Windows.Forms.Label label3;
        static Label labConv;
        static Label label1;

        public static void ShowSplashScreen()
        {
            if (splashForm != null)
                return;

            // Background so that an open splash cannot keep the process alive; STA because the
            // Windows Forms thread that owns the window needs it.
            Thread show = new Thread(new ThreadStart(SplashForm.ShowForm));
            show.IsBackground = true;
            show.SetApartmentState(ApartmentState.STA);
            show.Start();
            // The labels are updated from the caller's thread through Invoke, which needs the
            // window's handle: wait until the new window has it.
            while (splashForm == null || !splashForm.IsHandleCreated)
                Thread.Sleep(10);
        }

        public static void UpdateTitle(string str)
        {
            // Flag 0 means the caller's thread: Invoke re-enters this method on the label's thread
            // with the flag at 1, which then resets it; it is reset as well when Invoke throws.
            if (invokingTitle == 0)
            {
                SafeCallDelegate del = new SafeCallDelegate(UpdateTitle);
                invokingTitle = 1;
                try
                {
                    label1.Invoke(del, str);
                }
                finally
                {
                    invokingTitle = 0;
                }
            }
            else
            {
                label1.Text = str;
                label1.Visible = true;
                invokingTitle = 0;
            }
        }

        private static void ShowForm()
        {
            splashForm = new SplashForm();
            splashForm.InitializeComponent();
            Application.Run(splashForm);
        }

        /// <summary>
        /// Runs CloseFormInternal on the splash thread; closing the form ends Application.Run
        /// there, so that thread can finish.
        /// </summary>
        public static void CloseForm()
        {
            splashForm.Invoke(new CloseDelegate(CloseFormInternal));
        }

        private static void CloseFormInternal()
        {
            splashForm.Close();
            splashForm = null;
        }

        /// <summary>
        /// Uses the same flag scheme as UpdateTitle with its own flag, but leaves the label's
        /// visibility unchanged.
        /// </summary>
        public static void UpdateConvLabel(string str)
        {
            if (invokingConvLabel == 0)
            {
                SafeCallDelegate del = new SafeCallDelegate(UpdateConvLabel);
                invokingConvLabel = 1;
                try
                {
                    labConv.Invoke(del, str);
                }
                finally
                {
                    invokingConvLabel = 0;
                }
            }
            else
            {
                labConv.Text = str;
                invokingConvLabel = 0;
            }
        }

        private void InitializeComponent()
        {
            SplashForm.labConv = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            SplashForm.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labConv
            // 
            SplashForm.labConv.AutoSize = true;
            SplashForm.labConv.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SplashForm.labConv.Location = new System.Drawing.Point(24, 83);
            SplashForm.labConv.Name = "labConv";
            SplashForm.labConv.Size = new System.Drawing.Size(238, 25);
            SplashForm.labConv.TabIndex = 1;
            SplashForm.labConv.Text = "Conversion starting...";
            // 
            // label1
            // 
            SplashForm.label1.AutoSize = true;
            SplashForm.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            SplashForm.label1.Location = new System.Drawing.Point(48, 205);
            SplashForm.label1.Name = "label1";
            SplashForm.label1.Size = new System.Drawing.Size(186, 25);
            SplashForm.label1.TabIndex = 3;
            SplashForm.label1.Text = "DEMO VERSION";
            SplashForm.label1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(24, 144);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(251, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "This Application takes a while to complete.";
            // 
            // SplashForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.label3);
            this.Controls.Add(SplashForm.labConv);
            this.Controls.Add(SplashForm.label1);
            this.Name = "SplashForm";
            this.Text = "XlsModifier";

            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}

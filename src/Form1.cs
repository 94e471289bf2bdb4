/*
 * Shows a borderless splash form with an animated progress bar while a background worker downloads
 * a replacement executable from the UpdateUrl app setting, swaps it in for the existing file,
 * starts it and closes the form. The bar and percentage are driven only by the timer and do not
 * track the download. Form1_Load starts both the timer and the worker, and the worker returns to
 * the UI thread through Invoke to close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using System.Configuration;

namespace Updater
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            this.InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Clips the form to a rounded rectangle, then releases the GDI region handle once
            // Region has taken its shape.
            IntPtr hrgn = Form1.CreateRoundRectRgn(4, 4, base.Width, base.Height, 4, 4);
            this.Region = Region.FromHrgn(hrgn);
            Form1.DeleteObject(hrgn);
            base.Show();
            this.timer1.Start();
            this.bw = new BackgroundWorker();
            this.bw.DoWork += delegate (object obj, DoWorkEventArgs ea)
            {
                this.StartUpdateing();
            };
            this.bw.RunWorkerAsync();
        }

        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public static GraphicsPath CreatePath(Rectangle rect, int nRadius)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // Each arc sits in an nRadius-by-nRadius box, so the actual corner radius is half of
            // nRadius.
            graphicsPath.AddArc(rect.X, rect.Y, nRadius, nRadius, 180f, 90f);
            graphicsPath.AddArc(rect.Right - nRadius, rect.Y, nRadius, nRadius, 270f, 90f);
            graphicsPath.AddArc(rect.Right - nRadius, rect.Bottom - nRadius, nRadius, nRadius, 0f, 90f);
            graphicsPath.AddArc(rect.X, rect.Bottom - nRadius, nRadius, nRadius, 90f, 90f);
            graphicsPath.CloseFigure();
            return graphicsPath;
        }

        private void prograssLR2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Each 15 ms tick adds 3 px and 0.5 percent: starting at 21 px, the bar reaches 621 px
        /// after 200 ticks (about 3 s), when the text shows 100%.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.prograssLR2.Width += 3;
            this.prograssText += 0.5f;
            this.Prograss.Text = ((int)this.prograssText).ToString() + "%";
            if (this.prograssLR2.Width >= 619)
            {
                this.prograssText += 1f;
                this.timer1.Stop();
            }
        }

        public void StartUpdateing()
        {
            using (WebClient webClient = new WebClient())
            {
                webClient.Headers.Add("a", "a");
                try
                {
                    // This pause is longer than the roughly 3 s bar animation.
                    Thread.Sleep(5000);
                    // Downloading to a separate name means the old executable is deleted only
                    // after the download has finished.
                    webClient.DownloadFile(ConfigurationManager.AppSettings["UpdateUrl"], "EasyShot.exe.new");
                    File.Delete(".\\EasyShot.exe");
                    File.Move("EasyShot.exe.new", ".\\EasyShot.exe");
                    Process.Start(".\\EasyShot.exe");
                    base.Invoke(new MethodInvoker(base.Close));
                }
                catch (Exception ex)
                {
                    // A failure in any step shows its message and still closes the form.
                    MessageBox.Show(ex.Message);
                    base.Invoke(new MethodInvoker(base.Close));
                }
            }
        }

        private BackgroundWorker bw;

        public float prograssText;
    }
}

using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Updater.Tests
{
    // One class, so that its tests run one at a time: every Form1 shown runs its update in the current folder.
    public class Form1Tests : IDisposable
    {
        private readonly HttpListener server = new HttpListener();

        private byte[] served;

        public Form1Tests()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            File.WriteAllText("EasyShot.exe", "old copy");
            CompilerParameters parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = "served.bin" };
            string source = "class P { static void Main() { System.IO.File.WriteAllText(\"started\", \"\"); } }";
            this.served = File.ReadAllBytes(new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source).PathToAssembly);
            this.server.Prefixes.Add("http://127.0.0.1:8731/");
            this.server.Start();
            this.server.GetContextAsync().ContinueWith(t => this.Answer(t.Result.Response), TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        public void Dispose()
        {
            this.server.Close();
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        private void Answer(HttpListenerResponse response)
        {
            if (this.served == null)
            {
                response.StatusCode = 404;
            }
            else
            {
                response.OutputStream.Write(this.served, 0, this.served.Length);
            }
            response.Close();
        }

        private static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            Assert.True(done());
        }

        [Fact]
        public void SplashIsCentredRoundedAndFillsItsBarUntil619()
        {
            Form1 form = new Form1();
            Control bar = form.Controls["prograssLR2"];
            Timer timer = (Timer)typeof(Form1).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            int start = bar.Width;
            form.Show();
            Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
            Assert.InRange(2 * form.Left - (Screen.PrimaryScreen.WorkingArea.Width - form.Width), -1, 1);
            Assert.False(form.Region.IsVisible(4, 4));
            Assert.True(form.Region.IsVisible(form.Width / 2, form.Height / 2));
            PumpUntil(() => !timer.Enabled);
            int ticks = (bar.Width - start) / 3;
            Assert.Equal(start + 3 * ticks, bar.Width);
            Assert.InRange(bar.Width, 619, 621);
            Assert.Equal((int)(ticks * 0.5f) + "%", form.Controls["Prograss"].Text);
            PumpUntil(() => form.IsDisposed);
        }

        [Fact]
        public void CreatePathIsAClosedRoundedRectangleWithinTheRectangle()
        {
            Rectangle rect = new Rectangle(10, 20, 100, 50);
            using (GraphicsPath path = Form1.CreatePath(rect, 16))
            {
                Assert.Equal(rect, Rectangle.Round(path.GetBounds()));
                Assert.Equal(PathPointType.CloseSubpath, (PathPointType)path.PathTypes.Last() & PathPointType.CloseSubpath);
                Assert.True(path.IsVisible(60, 21));
                Assert.False(path.IsVisible(11, 21));
            }
        }

        [Fact]
        public void UpdateReplacesTheOldCopyWithTheServedProgramStartsItAndCloses()
        {
            Control.CheckForIllegalCrossThreadCalls = true;
            Form1 form = new Form1();
            form.Show();
            PumpUntil(() => form.IsDisposed && File.Exists("started"));
            Assert.Equal(this.served, File.ReadAllBytes("EasyShot.exe"));
        }

        [Fact]
        public void FailedDownloadShowsItsMessageAndCloses()
        {
            this.served = null;
            Form1 form = new Form1();
            form.Show();
            Form box = null;
            PumpUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form)) != null);
            Assert.Contains("(404)", (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.BeginInvoke(new Action(box.Close));
            PumpUntil(() => form.IsDisposed);
            Assert.Equal("old copy", File.ReadAllText("EasyShot.exe"));
        }
    }
}

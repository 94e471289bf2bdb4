using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Updater
{
    public partial class Form1 : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form1));
            this.prograssLR1 = new Panel();
            this.prograssLR2 = new Panel();
            this.timer1 = new Timer(this.components);
            this.Prograss = new Label();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.prograssLR1.Location = new Point(2, 209);
            this.prograssLR1.Name = "prograssLR1";
            this.prograssLR1.Size = new Size(618, 24);
            this.prograssLR1.TabIndex = 0;
            this.prograssLR2.BackColor = Color.FromArgb(246, 87, 94);
            this.prograssLR2.Location = new Point(2, 209);
            this.prograssLR2.Name = "prograssLR2";
            this.prograssLR2.Size = new Size(21, 24);
            this.prograssLR2.TabIndex = 1;
            this.prograssLR2.Paint += new PaintEventHandler(this.prograssLR2_Paint);
            this.timer1.Interval = 15;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.Prograss.Font = new Font("Microsoft Sans Serif", 20.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.Prograss.ForeColor = Color.FromArgb(239, 239, 241);
            this.Prograss.Location = new Point(236, 81);
            this.Prograss.Name = "Prograss";
            this.Prograss.Size = new Size(154, 66);
            this.Prograss.TabIndex = 4;
            this.Prograss.Text = "0%";
            this.Prograss.TextAlign = ContentAlignment.MiddleCenter;
            this.pictureBox1.BackgroundImage = (Image)componentResourceManager.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(-43, -27);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(244, 149);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(17, 31, 81);
            base.ClientSize = new Size(624, 236);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.Prograss);
            base.Controls.Add(this.prograssLR2);
            base.Controls.Add(this.prograssLR1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Updater";
            base.Load += new EventHandler(this.Form1_Load);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        private Panel prograssLR1;

        private Panel prograssLR2;

        private Timer timer1;

        private Label Prograss;

        private PictureBox pictureBox1;

        private IContainer components;
    }
}

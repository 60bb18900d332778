/*
 * Loads the image at Program.gImgFilePath into a picture box that fills the form and zooms, and
 * puts the path in the title bar. If reading fails, the details go to Fileclass.FileErr and the
 * box stays empty.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    /// <summary>
    /// Shows the image file Program.gImgFilePath (an MDI child opened from the file tree).
    /// </summary>
    public class FigBrowser : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox PictureBox1;

        public FigBrowser()
        {
            InitializeComponent();
        }

        private void FigBrowser_Load(object sender, EventArgs e)
        {
            Text = Program.gImgFilePath;
            try
            {
                // Image.FromFile は "\" の区切りを扱えないので, ストリームで読む
                using (FileStream fs = new FileStream(Program.gImgFilePath, FileMode.Open, FileAccess.Read))
                using (Image img = Image.FromStream(fs))
                {
                    // Copying into a new Bitmap lets both using blocks dispose the stream and the
                    // source image. GDI+ needs a stream-based image's stream to stay open for as
                    // long as that image lives.
                    PictureBox1.Image = new Bitmap(img);
                }
            }
            catch (Exception ex)
            {
                Fileclass.FileErr(3, Program.gImgFilePath, "FigBrowser", ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            //
            // PictureBox1
            //
            this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox1.Location = new System.Drawing.Point(0, 0);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(480, 360);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            //
            // FigBrowser
            //
            this.ClientSize = new System.Drawing.Size(480, 360);
            this.Controls.Add(this.PictureBox1);
            this.Name = "FigBrowser";
            this.ShowIcon = false;
            this.Text = "画像";
            this.Load += new System.EventHandler(this.FigBrowser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

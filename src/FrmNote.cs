/*
 * A resizable tool window holding one docked, multiline, non-wrapping text box. StartPosition is
 * Manual because MFTeX.DocReSize sets its bounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WTeXEdit2016
{
    /// <summary>
    /// The note window (MFTeX.frmNote): log files, .bbl files and error hints are shown in
    /// txtNote.
    /// </summary>
    public class FrmNote : System.Windows.Forms.Form
    {
        public System.Windows.Forms.TextBox txtNote;

        public FrmNote()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtNote = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // txtNote
            //
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(0, 0);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNote.Size = new System.Drawing.Size(800, 160);
            this.txtNote.TabIndex = 0;
            this.txtNote.WordWrap = false;
            //
            // FrmNote
            //
            this.ClientSize = new System.Drawing.Size(800, 160);
            this.Controls.Add(this.txtNote);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FrmNote";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ノート";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

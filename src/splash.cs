/*
 * Shows an information window with fixed title, version and producer labels, and exposes
 * attributes of the executing assembly as read-only strings. If Button1 is hidden at load, Timer1
 * ticks once a second and closes the form after two ticks. Otherwise the form stays open until
 * Button1 or Label1 is clicked. Button1 and Timer1 are public, so the code that shows the form
 * picks the mode by setting Button1.Visible first.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WTeXEdit2016
{
    internal class Splash : System.Windows.Forms.Form
    {
        // because of 'partial class' in VB.Net, 
        // in converting to C#, we should care for the following definition.
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox PictureBox1;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label1;
        public System.Windows.Forms.Timer Timer1;
        public System.Windows.Forms.Button Button1;

        // constructor
        public Splash()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Total display time, raised by one second on each Timer1 tick.
        /// </summary>
        private TimeSpan elapsedTime = new TimeSpan(0, 0, 0);

        #region アセンブリ属性のアクセス

        /// <summary>
        /// Returns the first AssemblyTitleAttribute's title if it is non-empty. Otherwise returns
        /// the executable's file name without extension, taken from the assembly's CodeBase.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                // GetCustomAttributesでAssemblyに定義されているAssemblyTitleAttributeの一覧が取得できるので
                // 配列の要素１番目をAssemblyTitleAttributeにキャストし、値を返す。
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                if (attributes.Length != 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // AssemblyTitleAttributeが指定されていないときは.exe名を返す。
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            // Formatted by Version.ToString from the executing assembly's name.
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public string AssemblyDescription
        {
            get
            {
                // GetCustomAttributesでAssemblyに定義されているAssemblyDescriptionAttributeの一覧が
                // 取得できるので配列の要素１番目をAssemblyDescriptionAttributeにキャストし、値を返す
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                else
                {
                    return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
                }
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                else
                {
                    return ((System.Reflection.AssemblyProductAttribute)attributes[0]).Product;
                }
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                else
                {
                    return ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
                }
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                else
                {
                    return ((System.Reflection.AssemblyCompanyAttribute)attributes[0]).Company;
                }
            }
        }

        #endregion

        //Mainから引数として呼ばれていない時は表示してから閉じる
        //Splash単独のテスト用
        private void Splash_Load(object sender, System.EventArgs e)
        {
            // Button1's visibility picks the close mode: hidden enables the timer, visible leaves
            // closing to the user.
            if (!Button1.Visible)
            {
                Timer1.Enabled = true;
            }
        }

        //Timerのインターバルは1000msなので、1秒経つ度に呼ばれる
        //elapsedTime変数を1秒ずつ増やし、2秒経つとSplash Form を閉じる
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            elapsedTime += new TimeSpan(0, 0, 1);

            // TimeSpan.ToString gives hh:mm:ss, so the first tick yields 00:00:01 and the second
            // matches 00:00:02. The timer is disabled before Close so it stops ticking.
            if (Convert.ToString(elapsedTime) == "00:00:02")
            {
                Timer1.Enabled = false;
                Close();
            }
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clicking the large title label also closes the form, in either mode.
        /// </summary>
        private void Label1_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// The disposable container. It is necessary to dispose all the controls when disposing true passed
        /// in the programm.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
			base.Dispose(disposing);
        }

        /// <summary>
        /// Timer1 is created in the components container, so Dispose also disposes the timer. The
        /// picture images load from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            groupBox1 = new System.Windows.Forms.GroupBox();
            Button1 = new System.Windows.Forms.Button();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Timer1 = new System.Windows.Forms.Timer(components);
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(Button1);
            groupBox1.Controls.Add(Label4);
            groupBox1.Controls.Add(Label3);
            groupBox1.Controls.Add(Label2);
            groupBox1.Controls.Add(Label1);
            groupBox1.Controls.Add(PictureBox1);
            groupBox1.Location = new System.Drawing.Point(20, 3);
            groupBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            groupBox1.Size = new System.Drawing.Size(530, 338);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(233, 274);
            Button1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(105, 42);
            Button1.TabIndex = 5;
            Button1.Text = "閉じる";
            Button1.UseVisualStyleBackColor = true;
            Button1.Click += Button1_Click;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(173, 240);
            Label4.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(206, 18);
            Label4.TabIndex = 4;
            Label4.Text = "著作権 2023 T. Example";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("ＭＳ 明朝", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(128));
            Label3.Location = new System.Drawing.Point(85, 200);
            Label3.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(371, 24);
            Label3.TabIndex = 3;
            Label3.Text = "制作：Sample Software Studio.";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Font = new System.Drawing.Font("MS UI Gothic", 15.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)(128));
            Label2.Location = new System.Drawing.Point(245, 135);
            Label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(143, 39);
            Label2.TabIndex = 2;
            Label2.Text = "Ver. 7.0.2";
            Label2.UseCompatibleTextRendering = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("MS UI Gothic", 26.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, (byte)(128));
            Label1.Location = new System.Drawing.Point(203, 48);
            Label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(281, 53);
            Label1.TabIndex = 1;
            Label1.Text = "WTeXEdit 7";
            Label1.Click += Label1_Click;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.InitialImage = (System.Drawing.Image)resources.GetObject("PictureBox1.InitialImage");
            PictureBox1.Location = new System.Drawing.Point(52, 48);
            PictureBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(123, 128);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 0;
            PictureBox1.TabStop = false;
            // 
            // Timer1
            // 
            Timer1.Interval = 1000;
            Timer1.Tick += Timer1_Tick;
            // 
            // Splash
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(573, 357);
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Splash";
            Padding = new System.Windows.Forms.Padding(15, 12, 15, 12);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new System.EventHandler(Splash_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }
    }
}

/*
 * Runs a lottery window: on load it reads the chosen list file without its blank lines, sets the
 * chosen background image, and takes the timer speed from common.tmrite. The start button toggles
 * a timer that keeps showing a random name until the button is pressed again. The three settings
 * buttons open a settings form and hide this window, and closing either form ends the application.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WinBonus
{
    public class WinBonus : Form
    {
        // 数据配置窗体选中的数据文件，如 "./data/list.txt"
        public static string path;
        // 背景配置窗体选中的背景图片，如 "./images/a.jpg"
        public static string background;
        private string[] names = new string[0];
        private Random rd = new Random();
        private Label lblname;
        private Button btnstart;
        private Button btnarg;
        private Button btndata;
        private Button btnbg;
        private Timer tmrdraw;
        private IContainer components = null;

        public WinBonus()
        {
            InitializeComponent();
        }

        private void WinBonus_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(background))
            {
                this.BackgroundImage = Image.FromFile(background);
            }
            // 数据文件每行一个抽奖名单，空行不算
            if (!String.IsNullOrEmpty(path))
            {
                // Whitespace-only lines are dropped, but kept lines are not trimmed: {"张三", "", "
                // "} gives {"张三"}. With no path, names stays the empty array, which the start
                // button checks.
                names = Array.FindAll(File.ReadAllLines(path), line => line.Trim().Length > 0);
            }
            // The interval is read only here, so a new speed applies only to a newly created
            // window.
            tmrdraw.Interval = common.tmrite;
        }

        private void btnstart_Click(object sender, EventArgs e)
        {
            // The timer's Enabled flag is the only running state, so the same button both starts
            // and stops the draw.
            if (tmrdraw.Enabled)
            {
                //停止抽奖，标签上留下中奖者
                tmrdraw.Stop();
                btnstart.Text = "开始";
                return;
            }
            if (names.Length == 0)
            {
                MessageBox.Show("没有抽奖数据，请先在数据配置中选择数据文件");
                return;
            }
            tmrdraw.Start();
            btnstart.Text = "停止";
        }

        private void tmrdraw_Tick(object sender, EventArgs e)
        {
            // Next(n) returns 0 to n-1, and names is non-empty here because the timer only starts
            // after the empty check in btnstart_Click.
            lblname.Text = names[rd.Next(names.Length)];
        }

        private void btnarg_Click(object sender, EventArgs e)
        {
            this.showconfig(new WinBonusConfigArg());
        }

        private void btndata_Click(object sender, EventArgs e)
        {
            this.showconfig(new WinBonusConfigData2());
        }

        private void btnbg_Click(object sender, EventArgs e)
        {
            this.showconfig(new backgroundimage());
        }

        /// <summary>
        /// 打开配置窗体并隐藏主窗体，配置窗体的按钮再新建主窗体返回，直接关闭配置窗体则结束程序
        /// </summary>
        private void showconfig(Form config)
        {
            // This window is only hidden, not closed, so the same handler ends the program when
            // the settings form is closed.
            config.FormClosed += this.WinBonus_FormClosed;
            config.Show();
            this.Visible = false;
        }

        private void WinBonus_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 之前的窗体只是隐藏，关闭主窗体或配置窗体时结束整个程序
            Application.Exit();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblname = new System.Windows.Forms.Label();
            this.btnstart = new System.Windows.Forms.Button();
            this.btnarg = new System.Windows.Forms.Button();
            this.btndata = new System.Windows.Forms.Button();
            this.btnbg = new System.Windows.Forms.Button();
            this.tmrdraw = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            //
            // lblname
            //
            this.lblname.BackColor = System.Drawing.Color.Transparent;
            this.lblname.Font = new System.Drawing.Font("宋体", 36F, System.Drawing.FontStyle.Bold);
            this.lblname.Location = new System.Drawing.Point(50, 80);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(500, 120);
            this.lblname.TabIndex = 0;
            this.lblname.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnstart
            //
            this.btnstart.Location = new System.Drawing.Point(225, 230);
            this.btnstart.Name = "btnstart";
            this.btnstart.Size = new System.Drawing.Size(150, 40);
            this.btnstart.TabIndex = 1;
            this.btnstart.Text = "开始";
            this.btnstart.UseVisualStyleBackColor = true;
            this.btnstart.Click += new System.EventHandler(this.btnstart_Click);
            //
            // btnarg
            //
            this.btnarg.Location = new System.Drawing.Point(120, 330);
            this.btnarg.Name = "btnarg";
            this.btnarg.Size = new System.Drawing.Size(100, 30);
            this.btnarg.TabIndex = 2;
            this.btnarg.Text = "参数配置";
            this.btnarg.UseVisualStyleBackColor = true;
            this.btnarg.Click += new System.EventHandler(this.btnarg_Click);
            //
            // btndata
            //
            this.btndata.Location = new System.Drawing.Point(250, 330);
            this.btndata.Name = "btndata";
            this.btndata.Size = new System.Drawing.Size(100, 30);
            this.btndata.TabIndex = 3;
            this.btndata.Text = "数据配置";
            this.btndata.UseVisualStyleBackColor = true;
            this.btndata.Click += new System.EventHandler(this.btndata_Click);
            //
            // btnbg
            //
            this.btnbg.Location = new System.Drawing.Point(380, 330);
            this.btnbg.Name = "btnbg";
            this.btnbg.Size = new System.Drawing.Size(100, 30);
            this.btnbg.TabIndex = 4;
            this.btnbg.Text = "背景配置";
            this.btnbg.UseVisualStyleBackColor = true;
            this.btnbg.Click += new System.EventHandler(this.btnbg_Click);
            //
            // tmrdraw
            //
            this.tmrdraw.Tick += new System.EventHandler(this.tmrdraw_Tick);
            //
            // WinBonus
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.lblname);
            this.Controls.Add(this.btnstart);
            this.Controls.Add(this.btnarg);
            this.Controls.Add(this.btndata);
            this.Controls.Add(this.btnbg);
            this.Name = "WinBonus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "抽奖程序";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WinBonus_FormClosed);
            this.Load += new System.EventHandler(this.WinBonus_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

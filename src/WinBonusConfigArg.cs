/*
 * A fixed-size, centred settings window with four tabs: background picture, draw data, background
 * music and draw speed. Picking an entry in the speed list parses its text into common.tmrite.
 * Each tab's confirm button and the back button open a new WinBonus form and hide this one rather
 * than closing it. Values kept in static fields are therefore seen by the new form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Media;


namespace WinBonus
{
    public class WinBonusConfigArg : Form

    {
        private Button back;
        private TabPage bgmusic;
        private Button btnbgmusic;
        private ListView listView3;
        private TabPage tmeIte;
        private Button btntmrconfig;
        /// <summary>
        /// Holds the speed choices as strings from 130 down to 10 in steps of 10. The selection
        /// handler expects each item to parse as an integer.
        /// </summary>
        private ListBox tmrconfig;
        private Button btndataconfig;
        private TabPage bgconfig;
        private ListView ltvbg;
        private Button btnbgconfig;
        private PictureBox pictureBox1;
        private TabPage dataconfig;
        private ListView ltvdata;
        private TabControl tabControl1;
        private IContainer components = null;

        public WinBonusConfigArg()
        {
            InitializeComponent();//窗体初始化时，进行配置调用
            // Fixed3D stops the user resizing the window, so the absolute control positions set in
            // InitializeComponent stay in place.
            this.FormBorderStyle = FormBorderStyle.Fixed3D;//固定窗体的大小
            this.StartPosition = FormStartPosition.CenterScreen;//窗体屏幕初始位置

        }

        private void WinBonusConfigArg_Load(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Recurses into each subdirectory before adding that subdirectory's path, so a folder's
        /// contents are listed above the folder itself. Paths are built by joining root with a
        /// name, so dir must end in a backslash: "C:\a\" with subfolder "b" recurses into
        /// "C:\a\b\". An exception shows a message box and ends the listing for that directory
        /// only. Items already added stay.
        /// </summary>
        public void FindFile(string dir)
        {
            DirectoryInfo root = new DirectoryInfo(dir);
            try
            {
                foreach (DirectoryInfo subdir in root.GetDirectories())
                {
                    //显示目录名称
                    FindFile(root + subdir.Name + "\\");
                    tmrconfig.Items.Add(root + subdir.Name + "\\");
                }
                foreach (FileInfo file in root.GetFiles("*.*"))
                {
                    tmrconfig.Items.Add(root + file.Name);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void btnbgconfig_Click(object sender, EventArgs e)
        {

            this.btn_commomclick();
          }
       
        private void tmrconfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selecting "130" stores 130. If the selection becomes empty, SelectedItem is null
                // and ToString throws, which ends in the message box below.
                common.tmrite = Convert.ToInt32(tmrconfig.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void back_Click(object sender, EventArgs e)
        {
            // The back button follows the same path as the confirm buttons: it opens a fresh
            // WinBonus and hides this form.
            WinBonus f3 = new WinBonus();
            f3.Show();
            this.Visible = false;
        }

        private void btntmrconfig_Click(object sender, EventArgs e)
        {
             this.btn_commomclick();
         
        }

        /// <summary>
        /// Shared by the picture, data, speed and music buttons. Choices already live in static fields,
        /// so the new main form sees them, and this form is hidden, not closed.
        /// </summary>
        private void btn_commomclick()
        {
            WinBonus wb = new WinBonus();
            wb.Show();
            this.Visible = false;
        }





        private void btnbgmusic_Click(object sender, EventArgs e)
        {

            this.btn_commomclick();
        
        }

        private void btndataconfig_Click(object sender, EventArgs e)
        {
            this.btn_commomclick();
        }




        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components that need disposing, hence
            // the null check.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinBonusConfigArg));
            this.back = new System.Windows.Forms.Button();
            this.bgmusic = new System.Windows.Forms.TabPage();
            this.btnbgmusic = new System.Windows.Forms.Button();
            this.listView3 = new System.Windows.Forms.ListView();
            this.tmeIte = new System.Windows.Forms.TabPage();
            this.btntmrconfig = new System.Windows.Forms.Button();
            this.tmrconfig = new System.Windows.Forms.ListBox();
            this.btndataconfig = new System.Windows.Forms.Button();
            this.bgconfig = new System.Windows.Forms.TabPage();
            this.ltvbg = new System.Windows.Forms.ListView();
            this.btnbgconfig = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dataconfig = new System.Windows.Forms.TabPage();
            this.ltvdata = new System.Windows.Forms.ListView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.bgmusic.SuspendLayout();
            this.tmeIte.SuspendLayout();
            this.bgconfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.dataconfig.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // back
            //
            this.back.BackColor = System.Drawing.SystemColors.HighlightText;
            this.back.Location = new System.Drawing.Point(462, 361);
            this.back.Name = "back";
            this.back.Size = new System.Drawing.Size(75, 23);
            this.back.TabIndex = 2;
            this.back.Text = "返 回";
            this.back.UseVisualStyleBackColor = false;
            this.back.Click += new System.EventHandler(this.back_Click);
            //
            // bgmusic
            //
            this.bgmusic.Controls.Add(this.btnbgmusic);
            this.bgmusic.Controls.Add(this.listView3);
            this.bgmusic.Location = new System.Drawing.Point(4, 22);
            this.bgmusic.Name = "bgmusic";
            this.bgmusic.Padding = new System.Windows.Forms.Padding(3);
            this.bgmusic.Size = new System.Drawing.Size(526, 321);
            this.bgmusic.TabIndex = 1;
            this.bgmusic.Text = "背景音乐配置";
            this.bgmusic.UseVisualStyleBackColor = true;
            //
            // btnbgmusic
            //
            this.btnbgmusic.Location = new System.Drawing.Point(287, 245);
            this.btnbgmusic.Name = "btnbgmusic";
            this.btnbgmusic.Size = new System.Drawing.Size(189, 32);
            this.btnbgmusic.TabIndex = 1;
            this.btnbgmusic.Text = "背景音乐配置成功";
            this.btnbgmusic.UseVisualStyleBackColor = true;
            this.btnbgmusic.Click += new System.EventHandler(this.btnbgmusic_Click);
            //
            // listView3
            //
            this.listView3.Location = new System.Drawing.Point(29, 21);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(162, 256);
            this.listView3.TabIndex = 0;
            this.listView3.UseCompatibleStateImageBehavior = false;
            //
            // tmeIte
            //
            this.tmeIte.Controls.Add(this.btntmrconfig);
            this.tmeIte.Controls.Add(this.tmrconfig);
            this.tmeIte.Location = new System.Drawing.Point(4, 22);
            this.tmeIte.Name = "tmeIte";
            this.tmeIte.Size = new System.Drawing.Size(526, 321);
            this.tmeIte.TabIndex = 3;
            this.tmeIte.Text = "抽奖速率配置";
            this.tmeIte.UseVisualStyleBackColor = true;
            //
            // btntmrconfig
            //
            this.btntmrconfig.Location = new System.Drawing.Point(110, 171);
            this.btntmrconfig.Name = "btntmrconfig";
            this.btntmrconfig.Size = new System.Drawing.Size(131, 23);
            this.btntmrconfig.TabIndex = 1;
            this.btntmrconfig.Text = "抽奖速率配置成功";
            this.btntmrconfig.UseVisualStyleBackColor = true;
            this.btntmrconfig.Click += new System.EventHandler(this.btntmrconfig_Click);
            //
            // tmrconfig
            //
            this.tmrconfig.AllowDrop = true;
            this.tmrconfig.FormattingEnabled = true;
            this.tmrconfig.ItemHeight = 12;
            this.tmrconfig.Items.AddRange(new object[] {
            "130",
            "120",
            "110",
            "100",
            "90",
            "80",
            "70",
            "60",
            "50",
            "40",
            "30",
            "20",
            "10"});
            this.tmrconfig.Location = new System.Drawing.Point(116, 28);
            this.tmrconfig.Name = "tmrconfig";
            this.tmrconfig.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.tmrconfig.Size = new System.Drawing.Size(120, 88);
            this.tmrconfig.TabIndex = 0;
            this.tmrconfig.SelectedIndexChanged += new System.EventHandler(this.tmrconfig_SelectedIndexChanged);
            //
            // btndataconfig
            //
            this.btndataconfig.Location = new System.Drawing.Point(262, 227);
            this.btndataconfig.Name = "btndataconfig";
            this.btndataconfig.Size = new System.Drawing.Size(189, 32);
            this.btndataconfig.TabIndex = 2;
            this.btndataconfig.Text = "抽奖数据配置成功";
            this.btndataconfig.UseVisualStyleBackColor = true;
            this.btndataconfig.Click += new System.EventHandler(this.btndataconfig_Click);
            //
            // bgconfig
            //
            this.bgconfig.Controls.Add(this.ltvbg);
            this.bgconfig.Controls.Add(this.btnbgconfig);
            this.bgconfig.Controls.Add(this.pictureBox1);
            this.bgconfig.Location = new System.Drawing.Point(4, 22);
            this.bgconfig.Name = "bgconfig";
            this.bgconfig.Padding = new System.Windows.Forms.Padding(3);
            this.bgconfig.Size = new System.Drawing.Size(526, 321);
            this.bgconfig.TabIndex = 0;
            this.bgconfig.Text = "背景图片配置";
            this.bgconfig.UseVisualStyleBackColor = true;

            //
            // ltvbg
            //
            this.ltvbg.Location = new System.Drawing.Point(18, 6);
            this.ltvbg.Name = "ltvbg";
            this.ltvbg.Size = new System.Drawing.Size(164, 285);
            this.ltvbg.TabIndex = 3;
            this.ltvbg.UseCompatibleStateImageBehavior = false;
            //
            // btnbgconfig
            //
            this.btnbgconfig.Location = new System.Drawing.Point(306, 276);
            this.btnbgconfig.Name = "btnbgconfig";
            this.btnbgconfig.Size = new System.Drawing.Size(164, 29);
            this.btnbgconfig.TabIndex = 2;
            this.btnbgconfig.Text = "背景图片配置成功";
            this.btnbgconfig.UseVisualStyleBackColor = true;
            this.btnbgconfig.Click += new System.EventHandler(this.btnbgconfig_Click);
            //
            // pictureBox1
            //
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::WinBonus.Properties.Resources.xiaotubiao;
            this.pictureBox1.Location = new System.Drawing.Point(282, 59);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(142, 142);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            //
            // dataconfig
            //
            this.dataconfig.Controls.Add(this.btndataconfig);
            this.dataconfig.Controls.Add(this.ltvdata);
            this.dataconfig.Location = new System.Drawing.Point(4, 22);
            this.dataconfig.Name = "dataconfig";
            this.dataconfig.Size = new System.Drawing.Size(526, 321);
            this.dataconfig.TabIndex = 2;
            this.dataconfig.Text = "抽奖数据配置";
            this.dataconfig.UseVisualStyleBackColor = true;
            //
            // ltvdata
            //
            this.ltvdata.Location = new System.Drawing.Point(20, 12);
            this.ltvdata.Name = "ltvdata";
            this.ltvdata.Size = new System.Drawing.Size(155, 247);
            this.ltvdata.TabIndex = 0;
            this.ltvdata.UseCompatibleStateImageBehavior = false;
            this.ltvdata.View = System.Windows.Forms.View.List;
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.bgconfig);
            this.tabControl1.Controls.Add(this.dataconfig);
            this.tabControl1.Controls.Add(this.bgmusic);
            this.tabControl1.Controls.Add(this.tmeIte);
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(534, 347);
            this.tabControl1.TabIndex = 3;
            //
            // WinBonusConfigArg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 390);
            this.Controls.Add(this.back);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WinBonusConfigArg";
            this.Text = "抽奖程序参数配置";
            this.Load += new System.EventHandler(this.WinBonusConfigArg_Load);
            this.bgmusic.ResumeLayout(false);
            this.tmeIte.ResumeLayout(false);
            this.bgconfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.dataconfig.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
  }

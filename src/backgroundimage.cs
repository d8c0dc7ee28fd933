/*
 * Lists the .jpg files in ./images/ when the window loads. Selecting an entry stores its path text
 * in the static WinBonus.background and echoes it to the console. The confirm button opens a new
 * WinBonus form and hides this one, and the static field carries the choice over to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace WinBonus
{
    public class backgroundimage : Form
    {
        private ListBox listBox1;
        private Button button2;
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // listBox1
            //
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(134, 64);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(239, 148);
            this.listBox1.TabIndex = 12;

            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(167, 230);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(159, 24);
            this.button2.TabIndex = 11;
            this.button2.Text = "配置成功";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // backgroundimage
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 402);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button2);
            this.Name = "backgroundimage";
            this.Text = "backgroundimage";
            this.Load += new System.EventHandler(this.backgroundimage_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for that before
        /// disposing it.
        /// </summary>
        private IContainer components = null;
        public backgroundimage()
        {
            InitializeComponent();
        }

        private void backgroundimage_Load(object sender, EventArgs e)
        {
            // Only the ".jpg" pattern is searched, so .png or .bmp files in the folder are not
            // offered. Each path keeps the "./images/" prefix.
            string[] tempfilelist = Directory.GetFiles("./images/", "*.jpg");
            foreach (String file in tempfilelist)
            {
                listBox1.Items.Add(file);
            }
        }

        /// <summary>
        /// Recurses into subfolders before listing them, so contents come first. dir must end in a
        /// backslash because names are appended directly. Any exception is shown in a box and stops
        /// only that directory.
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
                    listBox1.Items.Add(root + subdir.Name + "\\");
                }
                foreach (FileInfo file in root.GetFiles("*.*"))
                {
                    listBox1.Items.Add(root + file.Name);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            WinBonus f2 = new WinBonus();
            f2.Show();
            this.Visible = false;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection becomes an empty string through Convert.ToString, so
            // WinBonus.background can be set to "".
            WinBonus.background = Convert.ToString(listBox1.SelectedItem);
            Console.WriteLine(WinBonus.background);
        }
    }
}

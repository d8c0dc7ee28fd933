/*
 * Lists the files in ./data/, relative to the working directory, when the window loads. Selecting
 * an entry stores its path text in the static WinBonus.path and echoes it to the console. The
 * confirm button opens a new WinBonus form and hides this one. Because the field is static, the
 * chosen path is shared with that new instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace WinBonus
{
    public class WinBonusConfigData2 : Form
    {
        private ListBox listBox1;
        private Button button2;
        private IContainer components = null;
        public WinBonusConfigData2()
        {
            InitializeComponent();
        }

        private void WinBonusConfigData2_Load(object sender, EventArgs e)
        {
            // With "*.*", GetFiles returns files only, not subfolders, as paths that keep the
            // "./data/" prefix, for example "./data/list.txt".
            string[] tempfilelist = Directory.GetFiles("./data/", "*.*");
            foreach (String file in tempfilelist)
            {
                listBox1.Items.Add(file);
            }
        }

        /// <summary>
        /// Uses the same recursive walk as the settings form: folders are listed after their
        /// contents, dir needs a trailing backslash, and an exception shows a box and ends that
        /// directory's listing.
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


        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null selection into an empty string instead of throwing, so
            // clearing the selection stores an empty path.
            WinBonus.path = Convert.ToString(listBox1.SelectedItem);
            Console.WriteLine(WinBonus.path);
          

        }

        private void button2_Click(object sender, EventArgs e)
        {
            WinBonus f2 = new WinBonus();
            f2.Show();
            this.Visible = false;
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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // listBox1
            //
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(103, 43);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(239, 148);
            this.listBox1.TabIndex = 10;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(136, 209);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(159, 24);
            this.button2.TabIndex = 9;
            this.button2.Text = "配置成功";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // WinBonusConfigData2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 371);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.button2);
            this.Name = "WinBonusConfigData2";
            this.Text = "WinBonusConfigData2";
            this.Load += new System.EventHandler(this.WinBonusConfigData2_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

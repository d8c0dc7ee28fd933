/*
 * xUnit tests drive the forms through their private controls and the shared static fields path,
 * background and common.tmrite. Each test runs in a fresh temporary directory that is made
 * current, so relative paths such as "./data/names.txt" resolve there, and afterwards every open
 * form is disposed. Helpers read private fields and raise Click by reflection, close modal prompts
 * from a timer, find the one window an action opens, and run a draw by pumping messages for half a
 * second.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 各窗体共用静态字段和工作目录，测试逐个运行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinBonus.Tests
{
    /// <summary>
    /// 每个测试在自己的临时工作目录里，带空的 data/ 和 images/，结束时释放打开的窗体。
    /// </summary>
    public class FormsTests : IDisposable
    {
        private static readonly string[] names = { "张三", "李四", "王五" };
        private readonly string olddir = Environment.CurrentDirectory;
        /// <summary>
        /// A random name gives each test its own directory.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FormsTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            Directory.CreateDirectory(Path.Combine(dir, "images"));
            Environment.CurrentDirectory = dir;
            // The statics are reset because an earlier test may have left a file or image
            // selected.
            WinBonus.path = null;
            WinBonus.background = null;
        }

        public void Dispose()
        {
            // The forms are copied to a list because disposing a form removes it from OpenForms
            // during enumeration.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            // The directory is restored before deleting, because Windows cannot delete the
            // process's current directory.
            Environment.CurrentDirectory = olddir;
            Directory.Delete(dir, true);
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        // 按钮可能在未选中的选项卡上，直接触发它的 Click 事件
        private static void Click(Control c)
        {
            // OnClick is protected on Control, and invoking it raises the Click handlers directly.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        // act 期间弹出的模态窗体（MessageBox）由计时器关掉，返回关掉的个数
        private static int CloseModals(Action act)
        {
            int closed = 0;
            // A Forms timer ticks on this thread only while a message loop runs, so it can fire
            // while act is blocked in a modal loop and close it; without the timer, a prompt would
            // block the test.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    f.Close();
                    closed++;
                }
            };
            t.Start();
            act();
            // Disposing stops the timer so that it closes no later modals.
            t.Dispose();
            return closed;
        }

        // act 之后新出现的可见窗体
        private static Form Opened(Action act)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            act();
            // Single throws unless exactly one new visible form appeared, so this also asserts
            // that.
            return Application.OpenForms.Cast<Form>().Single(f => f.Visible && !before.Contains(f));
        }

        // 开始，让计时器走几次，停止，返回标签上的中奖者
        private static string Draw(WinBonus w)
        {
            Click(Get<Button>(w, "btnstart"));
            DateTime end = DateTime.Now.AddMilliseconds(500);
            // Tick events run only when messages are pumped, so DoEvents is called in a loop
            // rather than sleeping.
            while (DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Click(Get<Button>(w, "btnstart"));
            return Get<Label>(w, "lblname").Text;
        }

        [Fact]
        public void DrawShowsOneNameAndNeedsData()
        {
            File.WriteAllLines("data/names.txt", names);
            WinBonus.path = "./data/names.txt";
            WinBonus w = new WinBonus();
            w.Show();
            string winner = Draw(w);
            Assert.Contains(winner, names);
            Assert.False(Get<Timer>(w, "tmrdraw").Enabled);

            // 没选数据文件，或文件里只有空行：只提示，不抽奖
            File.WriteAllLines("data/blank.txt", new[] { "", " " });
            // A null path skips loading, and a blank file filters down to no names; both reach the
            // empty-list prompt.
            foreach (string p in new[] { null, "./data/blank.txt" })
            {
                WinBonus.path = p;
                WinBonus empty = new WinBonus();
                empty.Show();
                Assert.Equal(1, CloseModals(() => Click(Get<Button>(empty, "btnstart"))));
                Assert.False(Get<Timer>(empty, "tmrdraw").Enabled);
            }
        }

        [Fact]
        public void DataFormChoosesTheList()
        {
            File.WriteAllLines("data/names.txt", names);
            WinBonusConfigData2 f = new WinBonusConfigData2();
            f.Show();
            ListBox list = Get<ListBox>(f, "listBox1");
            Assert.Equal(new[] { "./data/names.txt" }, list.Items.Cast<string>());
            // Selecting an item sets WinBonus.path at once, before any button is pressed.
            list.SelectedIndex = 0;
            Assert.Equal("./data/names.txt", WinBonus.path);
            // button2 hides this form and opens a new main window, whose Load reads the chosen
            // list.
            WinBonus w = (WinBonus)Opened(() => Click(Get<Button>(f, "button2")));
            Assert.False(f.Visible);
            Assert.Contains(Draw(w), names);
        }

        [Fact]
        public void BackgroundFormChoosesAJpg()
        {
            new Bitmap(8, 8).Save("images/a.jpg", ImageFormat.Jpeg);
            new Bitmap(8, 8).Save("images/b.png", ImageFormat.Png);
            backgroundimage f = new backgroundimage();
            f.Show();
            ListBox list = Get<ListBox>(f, "listBox1");
            // The png is not listed; only the jpg appears.
            Assert.Equal(new[] { "./images/a.jpg" }, list.Items.Cast<string>());
            list.SelectedIndex = 0;
            Assert.Equal("./images/a.jpg", WinBonus.background);
            WinBonus w = (WinBonus)Opened(() => Click(Get<Button>(f, "button2")));
            Assert.False(f.Visible);
            Assert.NotNull(w.BackgroundImage);
        }

        [Fact]
        public void MainWindowOpensTheSettingsForms()
        {
            foreach (var (button, type) in new[] { ("btnarg", typeof(WinBonusConfigArg)), ("btndata", typeof(WinBonusConfigData2)), ("btnbg", typeof(backgroundimage)) })
            {
                WinBonus w = new WinBonus();
                w.Show();
                Form config = Opened(() => Click(Get<Button>(w, button)));
                Assert.IsType(type, config);
                Assert.False(w.Visible);
                // 直接关闭配置窗体：隐藏的主窗体也关闭，程序结束
                config.Close();
                // Closing the settings form calls Application.Exit, which closes the hidden main
                // window too.
                Assert.Empty(Application.OpenForms);
            }
        }

        [Fact]
        public void SpeedChosenIsTheNextDrawsSpeed()
        {
            // common.tmrite is static and shared by all tests, so it is saved here and restored at
            // the end.
            int before = common.tmrite;
            WinBonusConfigArg f = new WinBonusConfigArg();
            f.Show();
            ListBox speeds = Get<ListBox>(f, "tmrconfig");
            speeds.SelectedItem = "90";
            Assert.Equal(90, common.tmrite);
            WinBonus w = (WinBonus)Opened(() => Click(Get<Button>(f, "btntmrconfig")));
            // The new window copied the speed into its timer during Load.
            Assert.Equal(90, Get<Timer>(w, "tmrdraw").Interval);

            // 不是数字的项：提示，速率不变
            speeds.Items.Add("快");
            Assert.Equal(1, CloseModals(() => speeds.SelectedItem = "快"));
            Assert.Equal(90, common.tmrite);
            common.tmrite = before;
        }

        [Fact]
        public void EveryArgButtonBringsTheMainWindowBack()
        {
            foreach (string button in new[] { "back", "btnbgconfig", "btndataconfig", "btnbgmusic", "btntmrconfig" })
            {
                WinBonusConfigArg f = new WinBonusConfigArg();
                f.Show();
                Assert.IsType<WinBonus>(Opened(() => Click(Get<Button>(f, button))));
                Assert.False(f.Visible, button);
            }
        }

        [Fact]
        public void FindFileListsTheTreeDeepestFirst()
        {
            Directory.CreateDirectory("t/a/b");
            File.WriteAllText("t/a/b/z.txt", "");
            File.WriteAllText("t/a/y.txt", "");
            File.WriteAllText("t/x.txt", "");
            // Each directory's entries come before the directory itself, which is listed with a
            // trailing backslash, and the start directory is not listed.
            string[] expected = { @"t/a\b\z.txt", @"t/a\b\", @"t/a\y.txt", @"t/a\", "t/x.txt" };
            WinBonusConfigArg arg = new WinBonusConfigArg();
            WinBonusConfigData2 data = new WinBonusConfigData2();
            backgroundimage bg = new backgroundimage();
            // No prompt may appear while listing.
            Assert.Equal(0, CloseModals(() =>
            {
                arg.FindFile("t/");
                data.FindFile("t/");
                bg.FindFile("t/");
            }));
            // 速率列表原有 13 项，目录列在其后
            Assert.Equal(expected, Get<ListBox>(arg, "tmrconfig").Items.Cast<string>().Skip(13));
            Assert.Equal(expected, Get<ListBox>(data, "listBox1").Items.Cast<string>());
            Assert.Equal(expected, Get<ListBox>(bg, "listBox1").Items.Cast<string>());
        }
    }
}

namespace WinBonus
{
    /// <summary>
    /// 抽奖参数，静态保存，参数配置窗体设置后，之后新建的主窗体都能读到
    /// </summary>
    public class common
    {
        // 抽奖速率：计时器间隔（毫秒），默认取速率列表中的 100
        public static int tmrite = 100;
    }
}

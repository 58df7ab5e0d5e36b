namespace DBUtility
{
    /// <summary>
    /// 公共类（窗体持有一个实例，未用其成员）
    /// </summary>
    public class ClsPub
    {
    }
}

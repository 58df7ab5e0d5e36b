namespace Model
{
    /// <summary>
    /// 拆箱单表头
    /// </summary>
    public class ClsSc_PackSplitBillMain : ClsSc_PackBillMain
    {
    }
}

namespace Model
{
    /// <summary>
    /// 拆箱单扫描行
    /// </summary>
    public class ClsSc_PackSplitBillSub : ClsSc_PackBillSub
    {
    }
}

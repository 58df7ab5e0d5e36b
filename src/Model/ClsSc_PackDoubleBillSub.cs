namespace Model
{
    /// <summary>
    /// 双箱单扫描行
    /// </summary>
    public class ClsSc_PackDoubleBillSub : ClsSc_PackBillSub
    {
    }
}

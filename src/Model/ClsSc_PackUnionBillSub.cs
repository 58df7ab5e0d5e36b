namespace Model
{
    /// <summary>
    /// 合箱单扫描行
    /// </summary>
    public class ClsSc_PackUnionBillSub : ClsSc_PackBillSub
    {
    }
}

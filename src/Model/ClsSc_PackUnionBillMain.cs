namespace Model
{
    /// <summary>
    /// 合箱单表头
    /// </summary>
    public class ClsSc_PackUnionBillMain : ClsSc_PackBillMain
    {
    }
}

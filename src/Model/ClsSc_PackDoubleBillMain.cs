namespace Model
{
    /// <summary>
    /// 双箱单表头
    /// </summary>
    public class ClsSc_PackDoubleBillMain : ClsSc_PackBillMain
    {
    }
}

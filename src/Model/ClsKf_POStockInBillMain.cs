namespace Model
{
    /// <summary>
    /// 外购入库单表头
    /// </summary>
    public class ClsKf_POStockInBillMain : ClsKf_ICStockBillMain
    {
    }
}

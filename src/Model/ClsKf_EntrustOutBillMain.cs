namespace Model
{
    /// <summary>
    /// 委外出库单表头
    /// </summary>
    public class ClsKf_EntrustOutBillMain : ClsKf_ICStockBillMain
    {
    }
}

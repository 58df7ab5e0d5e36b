namespace Model
{
    /// <summary>
    /// 领料出库单表头
    /// </summary>
    public class ClsKf_MateOutBillMain : ClsKf_ICStockBillMain
    {
    }
}

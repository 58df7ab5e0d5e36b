using System.Data;

namespace DAL
{
    /// <summary>
    /// 源单列表：发货通知单（h_v_IF_SeOutStockBillList_Lite）；sWhere 为以 Where 开头的整个条件
    /// </summary>
    public class Cls_S_IF_SeOutStockBill_Lite
    {
        public string ViewName = "h_v_IF_SeOutStockBillList_Lite";

        public DataSet DisSourceBillList(string sWhere)
        {
            return new SQLHelper.ClsCN().RunProcReturn("Select * from " + ViewName + " " + sWhere, ViewName);
        }
    }
}

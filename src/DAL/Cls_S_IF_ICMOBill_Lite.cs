using System.Data;

namespace DAL
{
    /// <summary>
    /// 源单列表：生产任务单（h_v_IF_ICMOBillList_Lite）；sWhere 为以 Where 开头的整个条件
    /// </summary>
    public class Cls_S_IF_ICMOBill_Lite
    {
        public string ViewName = "h_v_IF_ICMOBillList_Lite";

        public DataSet DisSourceBillList(string sWhere)
        {
            return new SQLHelper.ClsCN().RunProcReturn("Select * from " + ViewName + " " + sWhere, ViewName);
        }
    }
}

/*
 * Lists stock from h_v_KF_ICInventoryList_K3 through the ClsCNK3 connection; all other behavior is
 * inherited.
 */
namespace BLL
{
    /// <summary>
    /// 即时库存选择：视图 h_v_KF_ICInventoryList_K3（K3 库）
    /// </summary>
    public class KF_ICInventoryList_K3 : KF_ICInventoryList
    {
        public KF_ICInventoryList_K3()
            : base("h_v_KF_ICInventoryList_K3", new SQLHelper.ClsCNK3())
        {
        }
    }
}

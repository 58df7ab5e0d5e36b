/*
 * Lists stock from h_v_KF_ICInventoryList_Mould through the default connection, reusing all base
 * behavior.
 */
namespace BLL
{
    /// <summary>
    /// 即时库存选择：视图 h_v_KF_ICInventoryList_Mould（模具）
    /// </summary>
    public class KF_ICInventoryList_Mould_BLL : KF_ICInventoryList
    {
        public KF_ICInventoryList_Mould_BLL()
            : base("h_v_KF_ICInventoryList_Mould", new SQLHelper.ClsCN())
        {
        }
    }
}

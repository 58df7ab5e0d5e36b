/*
 * Lists stock from h_v_KF_ICInventoryList_IF through the default connection, reusing all base
 * behavior.
 */
namespace BLL
{
    /// <summary>
    /// 即时库存选择：视图 h_v_KF_ICInventoryList_IF，另有辅助属性、计划跟踪号、生产日期和有效期至
    /// </summary>
    public class KF_ICInventoryList_IF : KF_ICInventoryList
    {
        public KF_ICInventoryList_IF()
            : base("h_v_KF_ICInventoryList_IF", new SQLHelper.ClsCN())
        {
        }
    }
}

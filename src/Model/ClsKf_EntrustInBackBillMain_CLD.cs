/*
 * Plain fields with no logic; both strings start empty rather than null.
 */
namespace Model
{
    /// <summary>
    /// 委外退料单（云）表头：单据内码、单号和组织代码
    /// </summary>
    public class ClsKf_EntrustInBackBillMain_CLD
    {
        public long HInterID;
        public string HBillNo = "";
        public string HORGANIZATIONSNO = "";
    }
}

/*
 * Holds one receiver row, which Save inserts under the bill's inter ID.
 */
namespace BLL
{
    /// <summary>
    /// 个人消息接收人（OA_EmpMessageBillSub）：每个接收人一行
    /// </summary>
    public class ClsOA_EmpMessageBillSub
    {
        public int HEntryID;
        public string HReceiveMan = "";
        public bool HReadFlag;
    }
}

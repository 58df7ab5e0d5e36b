/*
 * Holds a picked record's ID, number and name; both strings start empty rather than null.
 */
namespace DBUtility
{
    /// <summary>
    /// 基础资料选择结果：内码、代码、名称
    /// </summary>
    public class ClsGy_Base_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }
}

/*
 * Looks up organizations in the h_v_CLD_ORGANIZATIONSList view by sending SQL text through a new
 * SQLHelper.ClsCN for each call. The two name lookups put the name, escaped by SqlQuote, inside a
 * quoted literal and read only the first matching row. No method throws to its caller: failures
 * append ", message" to sErrMsg and return a sentinel value.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace BLL
{
    /// <summary>
    /// 业务关系 ClsIF_ORGANIZATIONS
    /// </summary>
    public class ClsIF_ORGANIZATIONS_View
    {
        /// <summary>
        /// 根据组织名称返回组织内码
        /// </summary>
        /// <param name="HDataCenterName">组织名称</param>
        /// <param name="sErrMsg"></param>
        /// <returns>组织内码HItemID</returns>
        public long get_ORGANIZATIONSIDByName(string HDataCenterName, ref string sErrMsg)
        {
            try
            {
                SQLHelper.ClsCN MyData = new SQLHelper.ClsCN();
               
                DataSet ds = MyData.RunProcReturn("select HItemID from h_v_CLD_ORGANIZATIONSList where Hname='" + SqlQuote(HDataCenterName) + "'", "h_v_CLD_ORGANIZATIONSList");
                // A null DataSet and an empty result both give -1, the same value the catch
                // returns. Only a longer sErrMsg marks a real error.
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    return -1;
                }
                return Pub_Class.ClsPub.isLong(ds.Tables[0].Rows[0]["HItemID"]);
            }
            catch (Exception error)
            {
                sErrMsg = sErrMsg + "," + error.Message;
                return -1;
            }
        }

        public string get_ORGANIZATIONSNOByName(string HDataCenterName, ref string sErrMsg)
        {
            try
            {
                SQLHelper.ClsCN MyData = new SQLHelper.ClsCN();

                DataSet ds = MyData.RunProcReturn("select HNumber from h_v_CLD_ORGANIZATIONSList where Hname='" + SqlQuote(HDataCenterName) + "'", "h_v_CLD_ORGANIZATIONSList");
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    // An empty string stands for both no match and, in the catch below, failure.
                    return "";
                }
                return Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["HNumber"]);
            }
            catch (Exception error)
            {
                sErrMsg = sErrMsg + "," + error.Message;
                return "";
            }
        }

        /// <summary>
        /// 获取所有组织机构数据集合
        /// </summary>
        /// <param name="sErrMsg">获取错误信息文本</param>
        /// <returns></returns>
        public DataSet get_ORGANIZATIONSList(ref string sErrMsg)
        {
            try
            {
                SQLHelper.ClsCN MyData = new SQLHelper.ClsCN();
                // The view is read without a filter, so every organization row comes back in one
                // table.
                return MyData.RunProcReturn("select * from h_v_CLD_ORGANIZATIONSList", "h_v_CLD_ORGANIZATIONSList");
            }
            catch (Exception error)
            {
                sErrMsg = sErrMsg + "," + error.Message;
                return null;
            }
        }

        private static string SqlQuote(string sValue)
        {
            // Each single quote is doubled so the value stays inside the literal, for example A'B
            // becomes A''B. A null name becomes an empty string, which matches only rows whose
            // Hname is empty.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
    }
}

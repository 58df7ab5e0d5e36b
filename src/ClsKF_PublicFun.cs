/*
 * Shared warehouse-stock helpers. They allocate a new bill's internal ID and bill number, and
 * reject the pair if a stored procedure reports it already in use. They check a user's module
 * right and, in WISE mode, that the user is bound to an ERP account. They also look up a user by
 * name and encoded password. Failures come back through sErrMsg rather than as exceptions: the
 * first two methods return false, and get_User returns null.
 */
using Model;
namespace BLL
{
    #region 库房库存公共类
    public class ClsKF_PublicFun
    {
        #region  得到唯一标识号和单据编号
        /// <summary>
        /// 唯一标识号
        /// </summary>
        /// <returns></returns>
        public bool get_MaxBillNoAndID(string HTranType,ref string HBillNo,ref long HInterID, ref string sErrMsg)
        {
            HInterID = Pub_Class.ClsPub.CreateBillID_Prod(HTranType,ref sErrMsg);
            HBillNo = Pub_Class.ClsPub.CreateBillCode_Prod(HTranType, ref sErrMsg,true);

            #region 重复单据内码判断
            try
            {
                string strsql;
                // Single quotes in the bill number are doubled so the value stays one SQL string
                // literal, e.g. AB'1 is sent as 'AB''1'. A null bill number is sent as an empty
                // string.
                strsql = "exec h_p_IF_CheckBillIDExists_WMS  "+ HInterID.ToString()+ ",'"+(HBillNo ?? "").Replace("'", "''")+"'";
                System.Data.DataSet ds;
                SQLHelper.ClsCN icn = new SQLHelper.ClsCN(); Pub_Class.ClsSqlHelper Sh = icn;
                ds = Sh.RunProcReturn(strsql, "h_p_IF_CheckBillIDExists_WMS");
                // A missing or empty result is handled the same as a duplicate. Creation is
                // allowed only when the procedure returns a row whose first column is not "1".
                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "存在重复单据内码或单据号的单据，不允许新增，请退出后重新登录！";
                    return false;
                }
                if (Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0][0])== "1")
                {
                    sErrMsg = "存在重复单据内码或单据号的单据，不允许新增，请退出后重新登录！";
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                sErrMsg = "重复单据内码判断失败！" + ex.Message;
                return false;
            }
            #endregion


        }

        /// <summary>
        /// 检查权限
        /// </summary>
        /// <param name="ModRightName"></param>
        /// <param name="sUserName"></param>
        /// <returns></returns>
        public bool CheckModRight(string ModRightName, string sUserName,ref  string sErrMsg)
        {
            try {
                Pub_Class.ClsXt_SystemParameter oSystemParameterBLL = new Pub_Class.ClsXt_SystemParameter();
                // System parameters must load first because the ERP mode read below comes from
                // oSystemParameterBLL.omodel.
                if (!oSystemParameterBLL.ShowBill(ref sErrMsg ))  {sErrMsg = "获取系统参数失败！ " + sErrMsg; return false; }
                if (!Pub_Class.ClsPub.Security_Log(ModRightName, 1, false,sUserName )) { sErrMsg = "您没有权限,请与管理员联系！"; return false; }
                // Only in WISE mode must the user also be bound to an ERP account, which means
                // h_p_K3_User has to return at least one row for the user name.
                if (oSystemParameterBLL.omodel.Kf_MateOutBill_ERPMode.ToUpper() == "WISE")
                {
                    string strsql;
                    strsql = "exec h_p_K3_User  '"+(sUserName ?? "").Replace("'", "''")+"'";
                    System.Data.DataSet ds;
                    SQLHelper.ClsCN bcn = new SQLHelper.ClsCN(); Pub_Class.ClsSqlHelper Sh = bcn;
                    ds = Sh.RunProcReturn(strsql, "K3_User");
                    if (ds == null || ds.Tables[0].Rows.Count == 0) { sErrMsg = "您的用户没有绑定金蝶账号,请与管理员联系！"; return false; }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                sErrMsg = "权限判断失败！" + ex.Message;
                return false;
            }
        }

        #region 用户
        public System.Data.DataSet get_User( string sUserName,string sUserPsd,ref string sErrMsg)
        {
            try
            {
                DAL.ClsUser oDAL = new DAL.ClsUser();
                // The password goes through StrToPsd before the lookup, so CheckMainID receives
                // the converted form rather than the typed text.
                return oDAL.CheckMainID(sUserName, Pub_Class.ClsPub.StrToPsd(sUserPsd));
            }
            catch (System.Exception ex)
            {
                sErrMsg = "用户判断失败！" + ex.Message;
                return  null ;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}

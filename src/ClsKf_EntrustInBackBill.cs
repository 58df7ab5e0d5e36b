/*
 * Backs the outsourced return-to-stock bill with two list queries and a save entry point. Each
 * list query passes the filter to its data-layer class and, on failure, returns null with the
 * message appended to sErr. The save reads system parameters to choose the ERP mode and, for WISE,
 * delegates to SaveEntrustInBackBill_K3.
 */
using System;
using System.Data;
using Model;
using Kingdee.BOS.WebApi.Client;
namespace BLL
{
    #region 委外退库单
    public partial class ClsKf_EntrustInBackBill
    {

        #region 得到列表
        public DataSet GetKf_EntrustInBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_EntrustInBill_Lite oDAL = new DAL.Cls_S_IF_EntrustInBill_Lite();
                return oDAL.DisSourceBillList(sWhere);
            }
            catch (System.Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }
        #endregion

        #region 列表
        public DataSet GetWW_WWOrderBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_WWOrderBackBill_Lite oDAL = new DAL.Cls_S_IF_WWOrderBackBill_Lite();
                return oDAL.DisSourceBillList(sWhere);
            }
            catch (System.Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }
        #endregion

        #region 保存委外退库单
        public bool set_SaveEntrustInBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType , ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oSystemParameterBLL = new Pub_Class.ClsXt_SystemParameter();
            if (!oSystemParameterBLL.ShowBill(ref sErrMsg)) { sErrMsg = "获取系统参数失败！ " + sErrMsg; return false; }
            // The mode setting is uppercased before comparing, so "wise" or "Wise" also select
            // this path.
            if (oSystemParameterBLL.omodel.Kf_EntrustInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveEntrustInBackBill_K3(oMain, sHSourceType, oSystemParameterBLL.omodel, ref sErrMsg))
                {
                    // On success the error text is replaced by a success message carrying the bill
                    // number, which the caller can show directly.
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (oSystemParameterBLL.omodel.Kf_EntrustInBackBill_ERPMode.ToUpper() == "CLOUD")
            {
            }
            // Any mode that does not return from a branch above ends here, with the earlier
            // sErrMsg kept after the failure prefix.
            sErrMsg = "保存委外退库单失败！" + sErrMsg;
            return false;
        }
        #endregion

    }
    #endregion
}

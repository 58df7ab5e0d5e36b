/*
 * Handles the outsourced stock-in bill with a list query for source outsourcing orders and a save.
 * The save reads system parameters and routes by ERP mode: WISE goes to SaveEntrustInBill_K3 and
 * CLOUD to set_SaveEntrustInBill_CLD. The cloud path accepts only source type "1103" before
 * calling SaveEntrustInBill_CLD. Failures return false, or null for the list query, with the
 * reason in the error reference parameter.
 */
using System;
using System.Data;
using Model;
using Kingdee.BOS.WebApi.Client;
namespace BLL
{
    #region 委外入库单
    public partial class ClsKf_EntrustInBill
    {

        #region 列表
        public DataSet GetWW_WWOrderBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_WWOrderBill_Lite oDAL = new DAL.Cls_S_IF_WWOrderBill_Lite();
                return oDAL.DisSourceBillList(sWhere);
            }
            catch (System.Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }
        #endregion

        #region 保存委外入库单
        public bool set_SaveEntrustInBill_New(ClsKf_EntrustInBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oSystemParameterBLL = new Pub_Class.ClsXt_SystemParameter();
            // Parameters load before branching because both the mode and the omodel passed to each
            // save come from them.
            if (!oSystemParameterBLL.ShowBill(ref sErrMsg)) { sErrMsg = "获取系统参数失败！ " + sErrMsg; return false; }
            if (oSystemParameterBLL.omodel.Kf_EntrustInBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveEntrustInBill_K3(oMain, sHSourceType, oSystemParameterBLL.omodel, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (oSystemParameterBLL.omodel.Kf_EntrustInBill_ERPMode.ToUpper() == "CLOUD")
            {
                //保存云星空
                return set_SaveEntrustInBill_CLD( oMain,  sHSourceType, oSystemParameterBLL.omodel, ref sErrMsg);
            }
            sErrMsg = "保存委外入库单失败！" + sErrMsg;
            return false;
        }
        #endregion

        #region 保存委外入库单新(云）
        public bool set_SaveEntrustInBill_CLD(ClsKf_EntrustInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            // Any other source type, null included, is rejected without attempting a save, e.g.
            // "1102" yields the source-type error.
            if (sHSourceType == "1103") //委外
            {
                if (SaveEntrustInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                sErrMsg = "错误的源单类型" ;
                return false;
            }

        }
        #endregion

    }
    #endregion
}

/*
 * Lists purchase order and purchase receipt source bills for a purchase stock-in bill, and saves
 * that bill to the ERP chosen by the system parameters. Each list method returns null and appends
 * the exception text to sErr on failure. The save entry point reads the parameters, then hands off
 * to the K3 path for WISE or to a source-type switch for CLOUD, reporting through the ref error
 * string.
 */
using DBUtility;
using SQLHelper;
using System;
using System.Data;
using System.Windows.Forms;
using Kingdee.BOS.WebApi.Client;
namespace BLL
{
    public partial class ClsKf_POStockInBill
    {
        /// <summary>
        /// An exception returns null and appends "," plus its message, so an empty sErr becomes
        /// ",message"; callers must check for null.
        /// </summary>
        public DataSet GetCg_POOrderBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_POOrderBill_Lite ModelObj = new DAL.Cls_S_IF_POOrderBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        public DataSet GetCg_POInStockBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_POInStockBill_Lite ModelObj = new DAL.Cls_S_IF_POInStockBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// Mode is matched after ToUpper, so any casing of WISE or CLOUD works. Any other value
        /// returns false with the failure text prefixed to sErrMsg. Both successful paths leave
        /// "保存成功！" plus the bill number in sErrMsg.
        /// </summary>
        public bool set_SavePOStockInBill_New(Model.ClsKf_POStockInBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else if (oClsSystemPara.omodel.Kf_POStockInBill_ERPMode.ToUpper() == "WISE")
            {
                if (SavePOStockInBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (oClsSystemPara.omodel.Kf_POStockInBill_ERPMode.ToUpper() == "CLOUD")
            {
                if (set_SavePOStockInBill_CLD(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                sErrMsg = "保存外购入库单失败！" + sErrMsg;
                return false;
            }
        }

        /// <summary>
        /// Source type "1103" goes to the purchase receipt save and "1102" to the purchase order
        /// save. Any other code returns false with "错误的源单类型", and on success the message is
        /// replaced by the success text and bill number.
        /// </summary>
        public bool set_SavePOStockInBill_CLD(Model.ClsKf_POStockInBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            if (sHSourceType == "1103")
            {
                if (SavePOStockInBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (sHSourceType == "1102")//采购订单
            {
                if (SavePOStockInBill_POOrder_CLD(oMain, oSystemParameterMain, ref sErrMsg))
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
                sErrMsg = "错误的源单类型";
                return false;
            }
        }
    }
}

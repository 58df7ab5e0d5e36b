/*
 * Lists product stock-in and production order source bills for a product stock-in return. Saves
 * the return through the K3 path when the system parameter mode is WISE. The list methods return
 * null on failure, with the exception text appended to sErr after a comma.
 */
using DBUtility;
using SQLHelper;
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;
namespace BLL
{
    public partial class ClsKf_ProductInBackBill
    {
        /// <summary>
        /// An exception yields null and appends "," plus its message to sErr, so callers must test
        /// the result for null.
        /// </summary>
        public DataSet GetKf_ProductInBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_ProductInBill_Lite ModelObj = new DAL.Cls_S_IF_ProductInBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        public DataSet GetSc_ICMOBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_ICMOBackBill_Lite ModelObj = new DAL.Cls_S_IF_ICMOBackBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// Only the WISE mode, matched after ToUpper, saves a bill, leaving "保存成功！" plus the bill
        /// number. Every other mode value reaches the failure message below and returns false, with
        /// any text ShowBill left in sErrMsg appended.
        /// </summary>
        public bool set_SaveProductInBackBill_New(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else if (oClsSystemPara.omodel.Kf_ProductInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (SaveProductInBackBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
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
                if (oClsSystemPara.omodel.Kf_ProductInBackBill_ERPMode.ToUpper() == "CLOUD")
                {
                   
                }
                sErrMsg = "保存产品退库单失败！" + sErrMsg;
                return false;
            }
        }
    }
}

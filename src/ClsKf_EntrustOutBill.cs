/*
 * Lists WW PPBom source bills and saves an entrust-out bill, reading the ERP mode from system
 * parameters. WISE goes to SaveEntrustOutBill_K3; CLOUD goes to the cloud wrapper, which hands the
 * loaded parameter model to SaveEntrustOutBill_CLD.
 */
using System;
using System.Data;
using Model;
using DBUtility;
using System.Data.SqlClient;
using DAL;
using SQLHelper;
namespace BLL
{
    public partial class ClsKf_EntrustOutBill
    {


        /// <summary>
        /// Returns the Lite class's DisSourceBillList result for sWhere. On an exception it returns
        /// null and appends a comma and the message to sErr.
        /// </summary>
        public DataSet GetWW_WWPPBomList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_IF_WWPPBomBill_Lite oClsIF = new Cls_S_IF_WWPPBomBill_Lite();
                return oClsIF.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }

        }




        /// <summary>
        /// 保存委外出库单(根据系统参数来判断保存方式)(单据)
        /// </summary>
        public bool set_SaveEntrustOutBill_New(ClsKf_EntrustOutBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else
            {
                // ToUpper makes the match case-insensitive. A null mode string would throw,
                // because nothing here catches it.
                if (oClsSystemPara.omodel.Kf_EntrustOutBill_ERPMode.ToUpper() == "WISE")
                {
                    if (SaveEntrustOutBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                    {
                        sErrMsg = "保存成功！" + oMain.HBillNo;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (oClsSystemPara.omodel.Kf_EntrustOutBill_ERPMode.ToUpper() == "CLOUD")
                {
                    // The wrapper writes its own success text, so this branch only passes its
                    // result on.
                    if (set_SaveEntrustOutBill_CLD(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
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
                    // Any other mode fails, with the prefix placed before text ShowBill may have
                    // left.
                    sErrMsg = "保存委外出库单失败！" + sErrMsg;
                    return false;
                }
            }
        }

        /// <summary>
        /// 保存委外出库单(单据)
        /// </summary>
        public bool set_SaveEntrustOutBill_CLD(ClsKf_EntrustOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {

            // On success sErrMsg is replaced with the success text and bill number. On failure the
            // message from SaveEntrustOutBill_CLD is left as it is.
            if (SaveEntrustOutBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
            {
                sErrMsg = "保存成功！" + oMain.HBillNo;
                return true;
            }
            else
            {
                return false;
            }
        }




    }
}

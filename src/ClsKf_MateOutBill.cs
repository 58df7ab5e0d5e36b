/*
 * Lists PPBom source bills for issuing material and saves a material-out bill. The
 * Kf_MateOutBill_ERPMode parameter chooses SaveMateOutBill_K3 or the cloud wrapper, and the
 * wrapper hands the loaded parameter model to SaveMateOutBill_CLD.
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
    public partial class ClsKf_MateOutBill
    {


        /// <summary>
        /// Returns DisSourceBillList(sWhere) from the Lite class. On an exception it returns null
        /// and appends a comma and the message to sErr.
        /// </summary>
        public DataSet GetSc_PPBomBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_IF_PPBomBillList_Lite oClsIF = new Cls_S_IF_PPBomBillList_Lite();
                return oClsIF.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }

        }




        /// <summary>
        /// 保存领料出库单(根据系统参数来判断保存方式)(单据)
        /// </summary>
        public bool set_SaveMateOutBill_New(ClsKf_MateOutBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else
            {
                // The mode is matched after ToUpper; a null mode throws, since there is no try
                // block.
                if (oClsSystemPara.omodel.Kf_MateOutBill_ERPMode.ToUpper() == "WISE")
                {
                    if (SaveMateOutBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                    {
                        sErrMsg = "保存成功！" + oMain.HBillNo;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (oClsSystemPara.omodel.Kf_MateOutBill_ERPMode.ToUpper() == "CLOUD")
                {
                    // The wrapper sets the success message itself, so its result is returned
                    // unchanged.
                    if (set_SaveMateOutBill_CLD(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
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
                    // Any mode other than WISE or CLOUD fails, with the prefix placed before
                    // earlier text.
                    sErrMsg = "保存领料出库单失败！" + sErrMsg;
                    return false;
                }
            }
        }


        /// <summary>
        /// 保存领料出库单(单据)
        /// </summary>
        public bool set_SaveMateOutBill_CLD(ClsKf_MateOutBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {

            // Success replaces sErrMsg with the bill number; a failure keeps the message
            // SaveMateOutBill_CLD set.
            if (SaveMateOutBill_CLD(oMain, oSystemParameterMain, ref sErrMsg))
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

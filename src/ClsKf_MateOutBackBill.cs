/*
 * Lists material-out and PPBom return source bills, and saves a production return bill by the path
 * the Kf_MateOutBackBill_ERPMode system parameter picks.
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
    public partial class ClsKf_MateOutBackBill
    {
        /// <summary>
        /// Passes sWhere to a Lite class's DisSourceBillList. On an exception it returns null and
        /// appends a comma and the message to sErr.
        /// </summary>
        public DataSet GetKf_MateOutBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_IF_MateOutBill_Lite oClsIF = new Cls_S_IF_MateOutBill_Lite();
                return oClsIF.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }

        }

        /// <summary>
        /// Same pattern over Cls_S_IF_PPBomBackList_Lite; callers must check for null.
        /// </summary>
        public DataSet GetSc_PPBomBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_IF_PPBomBackList_Lite oClsIF = new Cls_S_IF_PPBomBackList_Lite();
                return oClsIF.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }

        }



        /// <summary>
        /// 保存生产退料单(根据系统参数来判断保存方式)(单据)
        /// </summary>
        public bool set_SaveMateOutBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else
            {
                // Only WISE, matched after ToUpper, reaches SaveMateOutBackBill_K3. A null mode
                // throws, since there is no try block.
                if (oClsSystemPara.omodel.Kf_MateOutBackBill_ERPMode.ToUpper() == "WISE")
                {
                    if (SaveMateOutBackBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                    {
                        // Success replaces sErrMsg with the success text and bill number.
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
                    if (oClsSystemPara.omodel.Kf_MateOutBackBill_ERPMode.ToUpper() == "CLOUD")
                    {

                    }

                    // Every other mode ends here with false and the prefixed message, so true
                    // comes only from the K3 save.
                    sErrMsg = "保存生产退料单失败！" + sErrMsg;
                    return false;
                }
            }
        }

    }
}

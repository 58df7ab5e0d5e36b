/*
 * Looks up a scanned barcode through DAL.ClsGy_BarCodeBill_View and returns the loaded view model,
 * or null with the error text "无效条码" when the DAL reports no match. get_InfoByBarCode_Source also
 * runs a stored procedure for the barcode's source bill and, when it answers, writes the source
 * fields onto that same model.
 */
using System;
using System.Data;

namespace BLL
{
    /// <summary>
    /// 条码中间信息View(Gy_BarCodeBill_View)(不一定跟表名类名对应,有时候可能多表关联或者环境功能不一致
    /// 本次为类名)
    /// </summary>
    public class ClsGy_BarCodeBill_View
    {
        /// <summary>
        /// sBool is set to true only when source fields are copied; on every other path it keeps
        /// whatever value the caller passed in.
        /// </summary>
        public Model.ClsGy_BarCodeBill_WMS_Model_View get_InfoByBarCode_Source(String sBarCode, Int64 sInterID, ref Boolean sBool, ref String sErrMsg)
        {
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            DAL.ClsGy_BarCodeBill_View oBill = new DAL.ClsGy_BarCodeBill_View();
            if (oBill.GetInfoByNumber_View(sBarCode) == true)
            {
                sErrMsg = "";
                // Single quotes in the barcode are doubled so it stays inside the SQL string
                // literal, e.g. O'K is sent as 'O''K'; a null barcode is sent as ''.
                DataSet oDataSet = ocn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID " + sInterID.ToString() + ",'" + (sBarCode ?? "").Replace("'", "''") + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                // With no result set or no rows, the model comes back exactly as the DAL loaded
                // it, with no source fields.
                if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0)
                {
                    return oBill.omodel_View;
                }
                else
                {
                    // Source fields are copied only when the first column of the first row reads
                    // as 0; the procedure's HQtyMust lands in HinitQty.
                    if (Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0][0]) == 0)
                    {
                        oBill.omodel_View.HSourceBillNo = Pub_Class.ClsPub.isStrNull(oDataSet.Tables[0].Rows[0]["HSourceBillNo"]);
                        oBill.omodel_View.HSourceEntryID = Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HSourceEntryID"]);
                        oBill.omodel_View.HSourceInterID = Pub_Class.ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HSourceInterID"]);
                        oBill.omodel_View.HinitQty = Pub_Class.ClsPub.isDoule(oDataSet.Tables[0].Rows[0]["HQtyMust"]);
                        sBool = true;
                    }
                    return oBill.omodel_View;
                }
            }
            else
            {
                sErrMsg = "无效条码";
                return null;
            }
        }
        /// <summary>
        /// Same lookup without the source-bill query.
        /// </summary>
        public Model.ClsGy_BarCodeBill_WMS_Model_View get_InfoByBarCode(String sBarCode, ref String sErrMsg)
        {
            DAL.ClsGy_BarCodeBill_View oBill = new DAL.ClsGy_BarCodeBill_View();
            if (oBill.GetInfoByNumber_View(sBarCode) == true)
            {
                sErrMsg = "";
                return oBill.omodel_View;
            }
            else
            {
                sErrMsg = "无效条码";
                return null;
            }
        }
    }
}

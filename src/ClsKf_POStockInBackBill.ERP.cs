/*
 * The K3 route passes the bill straight to ClsKf_ERPBill.SaveK3. The order-based route copies the
 * inter ID, number and date into a ClsKf_POStockInBackBillMain_CLD, adds an organization number
 * looked up from the database, and hands that to SavePOStockInBackBill_CLD.
 */
namespace BLL
{
    public partial class ClsKf_POStockInBackBill
    {
        private bool SavePOStockInBackBill_K3(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            return ClsKf_ERPBill.SaveK3("h_p_K3_SavePOStockInBackBill", oMain, sHSourceType, "外购退料单", ref sErrMsg);
        }

        /// <summary>
        /// 按采购订单生成的退料单：组织取自扫码记录的库存组织，交给 SavePOStockInBackBill_CLD
        /// </summary>
        private bool SavePOStockInBackBill_POOrder_CLD(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            string sErr = "";
            // Takes the organization number through HSTOCKORGID of a KF_PonderationBillMain_Temp
            // row with this inter ID and bill number. Top 1 has no order by, so if several rows
            // match, any one of them may supply it.
            System.Data.DataSet ds = new SQLHelper.ClsCN().RunParamReturn("select top 1 o.HNumber from KF_PonderationBillMain_Temp t join Gy_ORGANIZATIONS o on o.HItemID=t.HSTOCKORGID where t.HInterID=@p0 and t.HBillNo=@p1",
                "Gy_ORGANIZATIONS", ref sErr, oMain.HInterID, oMain.HBillNo);
            Model.ClsKf_POStockInBackBillMain_CLD oMainCLD = new Model.ClsKf_POStockInBackBillMain_CLD();
            oMainCLD.HInterID = oMain.HInterID;
            oMainCLD.HBillNo = oMain.HBillNo;
            oMainCLD.HDate = oMain.HDate;
            // A null DataSet or no matching row leaves the organization number empty instead of
            // stopping, and the save below still runs.
            oMainCLD.HORGANIZATIONSNO = ds == null || ds.Tables[0].Rows.Count == 0 ? "" : Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0][0]);
            return SavePOStockInBackBill_CLD(oMainCLD, ref sErrMsg);
        }
    }
}

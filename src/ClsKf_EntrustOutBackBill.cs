/*
 * Supplies source-bill lists for the entrust-out return screen and saves return bills. One path is
 * SaveEntrustOutBackBill_K3, picked by a system parameter; the other pushes the bill to the cloud
 * web API. The cloud path runs in a fixed order. A stored procedure returns a header table and an
 * entry table, and their cells are joined into one JSON save request. Then the static login
 * settings in Pub_Class.ClsPub are loaded, the client logs in, and Save, Submit and Audit are
 * called in turn. The methods report problems through a ref string together with a false or null
 * result.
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
    public partial class ClsKf_EntrustOutBackBill
    {
        /// <summary>
        /// Hands sWhere unchanged to the Lite class's DisSourceBillList and returns its DataSet.
        /// Callers must test for null before reading its tables.
        /// </summary>
        public DataSet GetKf_EntrustOutBillList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_IF_EntrustOutBill_Lite oClsIF = new Cls_S_IF_EntrustOutBill_Lite();
                return oClsIF.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                // Earlier text in sErr is kept and the message is added after a comma, so an empty
                // sErr becomes ",message".
                sErr = sErr + "," + e.Message;
                return null;
            }

        }

        /// <summary>
        /// Same pattern as GetKf_EntrustOutBillList, over Cls_S_IF_WWPPBomBackBill_Lite: null on an
        /// exception, with the message appended to sErr.
        /// </summary>
        public DataSet GetWW_WWPPBomBackList(string sWhere, ref string sErr)
        {
            try
            {
                Cls_S_IF_WWPPBomBackBill_Lite oClsIF = new Cls_S_IF_WWPPBomBackBill_Lite();
                return oClsIF.DisSourceBillList(sWhere);
            }
            catch (Exception e)
            {
                sErr = sErr + "," + e.Message;
                return null;
            }

        }



        /// <summary>
        /// 保存委外退料入料单(根据系统参数来判断保存方式)(单据)
        /// </summary>
        public bool set_SaveEntrustOutBackBill_New(ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            // ShowBill loads the parameters into omodel. When it fails, its message is kept behind
            // the prefix and no save is tried.
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else
            {
                // The mode is compared after ToUpper, so "wise" and "Wise" also pick the K3 save.
                // A null mode string throws here, since this method has no try block.
                if (oClsSystemPara.omodel.Kf_EntrustOutBackBill_ERPMode.ToUpper() == "WISE")
                {
                    if (SaveEntrustOutBackBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                    {
                        // On success sErrMsg is replaced rather than appended, so callers can show
                        // the saved bill number even when true is returned.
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
                    if (oClsSystemPara.omodel.Kf_EntrustOutBackBill_ERPMode.ToUpper() == "CLOUD")
                    {

                    }

                    // Reached for every mode other than WISE, so this method returns true only
                    // through the K3 save. The prefix goes before any text ShowBill left in
                    // sErrMsg.
                    sErrMsg = "保存委外退料单失败！" + sErrMsg;
                    return false;
                }
            }
        }



        /// <summary>
        /// 保存委外退料入料单(单据)
        /// </summary>
        public bool set_SaveEntrustInBackBill_CLD(ClsKf_EntrustInBackBillMain_CLD oMain, string sHSourceType, ref string sErrMsg)
        {

            // Delegates to the private cloud save. Only on success is sErrMsg overwritten with the
            // success text and bill number.
            if (SaveEntrustInBackBill_CLD(oMain, ref sErrMsg))
            {
                sErrMsg = "保存成功！" + oMain.HBillNo;
                return true;
            }
            else
            {
                // The message written by SaveEntrustInBackBill_CLD is returned unchanged.
                return false;
            }
        }


        private bool SaveEntrustInBackBill_CLD(ClsKf_EntrustInBackBillMain_CLD oMain, ref string sErrMsg)
        {
            // ClsCN runs the stored procedure that supplies the header and entry values sent to
            // the cloud.
            ClsCN clscn = new ClsCN();
            // Anything thrown from here on, by the query, the JSON building or the web client, is
            // caught at the end and turned into false. The procedure call text carries HInterID as
            // a bare number and HBillNo in quotes. A null HBillNo becomes empty and each single
            // quote is doubled, so a bill number A'1 is sent as 'A''1'.
            try
            {
                //主表
                DataSet myds = clscn.RunProcReturn("exec h_p_Kf_GetEntrustInBackBill_CLD " + oMain.HInterID.ToString()
                                                                                                + ",'" + (oMain.HBillNo ?? "").Replace("'", "''") + "'", "h_p_Kf_GetEntrustInBackBill_CLD");

                // Both tables must have rows: table 0 gives the header, and only its first row is
                // read; table 1 gives one entry per row. A null DataSet or an empty table stops
                // here with a fixed message. A result with only one table makes Tables[1] throw,
                // which the catch turns into a failure.
                if (!(myds != null && myds.Tables[0].Rows.Count != 0 && myds.Tables[1].Rows.Count != 0))
                {
                    sErrMsg = "获取子表信息失败！";
                    return false;
                }
                // Builds the save request by plain concatenation, passing each cell through
                // isStrNull; FID, FBillNo and FDate come from the header row. Six organisation
                // fields, from FStockOrgId to FOwnerIdHead, take oMain.HORGANIZATIONSNO instead of
                // a procedure column, and FOwnerTypeIdHead is fixed text. Cells placed without
                // quotes, such as FCDateOffsetValue, FIsIncludedTax and FExchangeRate, must hold
                // JSON number or boolean text for the request to parse. The string ends by opening
                // the FPURMRBENTRY array inside Model.
                string cmainconn = "{\"Creator\":\"\",\"NeedUpDateFields\":[],\"NeedReturnFields\":[],\"IsDeleteEntry\":\"True\","
                                +"\"SubSystemId\":\"\",\"IsVerifyBaseDataField\":\"false\", \"IsEntryBatchFill\":\"True\",\"Model\":{\"FID\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FID"]) + "\",\"FBillTypeID\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FBillTypeID"]) + "\"},\"FBillNo\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FBillNo"]) + "\",\"FDate\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FDate"]) + "\", \"FMRTYPE\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FMRTYPE"]) + "\", \"FMRMODE\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FMRMODE"]) + "\", \"FMRDeptId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FMRDeptId"]) + "\"},\"FStockOrgId\":{\"FNumber\":\""
                                + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FStockDeptId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FStockDeptId"]) + "\"},\"FRequireOrgId\":{\"FNumber\":\""
                                + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FDESCRIPTION\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FDESCRIPTION"]) + "\"},\"FACCEPTORID\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FACCEPTORID"]) + "\"},\"FStockerGroupId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FStockerGroupId"]) + "\"},\"FStockerId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FStockerId"]) + "\"}, \"FMRREASON\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FMRREASON"]) + "\"}, \"FAcceptAddress\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FAcceptAddress"]) + "\"}, \"FDemandOrgId\":{\"FNumber\":\""
                                + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FCorrespondOrgId\":{\"FNumber\":\""
                                + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FPurchaseOrgId\":{\"FNumber\":\""
                                + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FPurchaseDeptId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPurchaseDeptId"]) + "\"}, \"FPurchaserGroupId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPurchaserGroupId"]) + "\"},\"FPurchaserId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPurchaserId"]) + "\"},\"FSupplierId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSupplierId"]) + "\"},\"FSupplyId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSupplyId"]) + "\"}, \"FSupplyAddress\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSupplyAddress"]) + "\",\"FSettleId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSettleId"]) + "\"},\"FChargeId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FChargeId"]) + "\"},\"FOwnerTypeIdHead\":\""
                                + "BD_OwnerOrg\", \"FOwnerIdHead\":{\"FNumber\":\""
                                + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FScanPoint\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FScanPoint"]) + "\"},\"FConfirmerId\":{\"FUserID\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FConfirmerId"]) + "\"},\"FConfirmDate\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FConfirmDate"]) + "\",\"FScanBox\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FScanBox"]) + "\",\"FCDateOffsetUnit\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FCDateOffsetUnit"]) + "\", \"FCDateOffsetValue\":" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FCDateOffsetValue"]) + ",\"FPURMRBFIN FSettleOrgId\":" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPURMRBFIN FSettleOrgId"]) + ",\"FAcceptorContactID\":" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FAcceptorContactID"]) + ",\"FProviderContactID\":{\"FCONTACTNUMBER\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FProviderContactID"]) + "\"},\"FInStockFin\":{\"FSettleOrgId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSettleOrgId"]) + "\"},\"FSettleTypeId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSettleTypeId"]) + "\"}, \"FPayConditionId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPayConditionId"]) + "\"},\"FSettleCurrId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FSettleCurrId"]) + "\"},\"FIsIncludedTax\":" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FIsIncludedTax"]) + ",\"FPriceTimePoint\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPriceTimePoint"]) + "\",\"FPriceListId\":{\"FNumber\":\"" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FPriceListId"]) + "\"},\"FDiscountListId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FDiscountListId"]) + "\"},\"FLocalCurrId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FLocalCurrId"]) + "\"},\"FExchangeTypeId\":{\"FNumber\":\""
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FExchangeTypeId"]) + "\"},\"FExchangeRate\":" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FExchangeRate"]) + ",\"FISPRICEEXCLUDETAX\":" 
                                + Pub_Class.ClsPub.isStrNull(myds.Tables[0].Rows[0]["FISPRICEEXCLUDETAX"]) + "  }, \"FPURMRBENTRY\": [  ";


                // Also serves as the first-row test for the separator below.
                string entryinfo = "";
                // Each row is preceded by " , " except the first. For rows A and B this gives
                // "{A}   , {B}  ".
                for (int j = 0; j < myds.Tables[1].Rows.Count; j++)
                {
                    if (entryinfo != "")
                    {
                        entryinfo = entryinfo + " , ";
                    }
                    // Entry fields follow the same quoting rule as the header: FEntryID, FRealQty,
                    // FPrice, FTaxPrice and the other bare fields need numeric or boolean text
                    // from the procedure. The nested FInStockEntry_Link array holds one object per
                    // entry, filled from the four FInStockEntry_Link_ columns of the same
                    // procedure row.
                    entryinfo = entryinfo + "{\"FEntryID\":" + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FEntryID"]) + ",\"FRowType\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRowType"]) + "\",\"FWWInType\":\" "
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FWWInType"]) + "\",\"FMaterialId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FMaterialId"]) + "\"}, \"FMaterialDesc\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FMaterialDesc"]) + "\"}, \"FUnitID\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FUnitID"]) + "\"},\"FParentMatId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FParentMatId"]) + "\"},\"FRealQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRealQty"]) + ",\"FPriceUnitID\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FPriceUnitID"]) + "\"},\"FPrice\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FPrice"]) + ", \"FTaxCombination\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FTaxCombination"]) + "\"},\"FLot\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FLot"]) + "\"},\"FStockId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FStockId"]) + "\"},\"FDisPriceQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FDisPriceQty"]) + ", \"FSRCBILLTYPEID\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSRCBILLTYPEID"]) + "\",\"FRECEIVESTOCKSTATUS\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRECEIVESTOCKSTATUS"]) + "\"},\"fpoorderentryid\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["fpoorderentryid"]) + ", \"FSRCBILLNO\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSRCBILLNO"]) + "\",\"FORDERNO\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FORDERNO"]) + "\",\"FPOORDERNO\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FPOORDERNO"]) + "\",  \"FStockStatusId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FStockStatusId"]) + "\"},\"FMtoNo\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FMtoNo"]) + ",\"FGiveAway\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FGiveAway"]) + ",\"FNote\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FNote"]) + ",\"FProduceDate\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FProduceDate"]) + ", \"FExtAuxUnitId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FExtAuxUnitId"]) + "\"},\"FExtAuxUnitQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FExtAuxUnitQty"]) + ",\"FCheckInComing\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FCheckInComing"]) + ",\"FProjectNo\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FProjectNo"]) + ",\"FSampleDamageQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSampleDamageQty"]) + ",\"FSampleDamageBaseQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSampleDamageBaseQty"]) + ", \"FIsReceiveUpdateStock\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FIsReceiveUpdateStock"]) + ",\"FInvoicedJoinQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FInvoicedJoinQty"]) + ",\"FPriceBaseQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FPriceBaseQty"]) + ",\"FSetPriceUnitID\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSetPriceUnitID"]) + "\"},\"FRemainInStockUnitId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRemainInStockUnitId"]) + "\"}, \"FBILLINGCLOSE\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FBILLINGCLOSE"]) + ",\"FRemainInStockQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRemainInStockQty"]) + ",\"FAPNotJoinQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FAPNotJoinQty"]) + ",\"FRemainInStockBaseQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRemainInStockBaseQty"]) + ",\"FBASEUNITQTYOLD\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FBASEUNITQTYOLD"]) + ",\"FREMAININSTOCKBASEQTYOLD\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FREMAININSTOCKBASEQTYOLD"]) + ",\"FTaxPrice\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FTaxPrice"]) + ",\"FEntryTaxRate\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FEntryTaxRate"]) + ", \"FDiscountRate\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FDiscountRate"]) + ",\"FCostPrice\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FCostPrice"]) + ",\"FBOMId\":{\"FNumber\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FBOMId"]) + "\"},\"FSupplierLot\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSupplierLot"]) + ",\"FExpiryDate\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FExpiryDate"]) + ",\"FAuxUnitQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FAuxUnitQty"]) + ",\"FBASEREPLAYQTY\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FBASEREPLAYQTY"]) + ",\"FREPLENISHQTY\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FREPLENISHQTY"]) + ",\"FKEAPAMTQTY\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FKEAPAMTQTY"]) + ",\"FSTOCKID\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FSTOCKID"]) + ",\"FStockStatusId\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FStockStatusId"]) + ",\"FREQTRACENO\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FREQTRACENO"]) + ",\"FChargeProjectID\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FChargeProjectID"]) + ",\"FCarryUnitId\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FCarryUnitId"]) + ",\"FCarryQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FCarryQty"]) + ",\"FCarryBaseQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FCarryBaseQty"]) + ",\"FPriceListEntry\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FPriceListEntry"]) + ",\"FRMMUSTQTY\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRMMUSTQTY"]) + ",\"FRMREALQTY\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FRMREALQTY"]) + ",\"FIsStock\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FIsStock"]) + ",\"FBeforeDisPriceQty\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FBeforeDisPriceQty"]) + ", \"FInStockEntry_Link\": [ {  \"FInStockEntry_Link_FRuleId\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FInStockEntry_Link_FRuleId"]) + "\" ,  \"FInStockEntry_Link_FSTableName\":\""
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FInStockEntry_Link_FSTableName"]) + "\" ,  \"FInStockEntry_Link_FSBillId\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FInStockEntry_Link_FSBillId"]) + " ,  \"FInStockEntry_Link_FSId\":"
                                            + Pub_Class.ClsPub.isStrNull(myds.Tables[1].Rows[j]["FInStockEntry_Link_FSId"]) + "  } ] }  ";

                }


                // This closes the entry array, the Model object and the outer object.
                string sListEntryEnd = "  ]  }}";

                // Header prefix, comma-joined entries and closing text must be joined in this
                // order to form one JSON object. The row check above keeps the entry list from
                // being empty.
                string cConnet = cmainconn + entryinfo + sListEntryEnd;


                // The client and the Login call below read static Pub_Class.ClsPub fields, so this
                // call must succeed first. Its message comes back through the shared static
                // sExeReturnInfo and is copied into sErrMsg.
                if (!Pub_Class.ClsPub.GetCLOUDLoginInfo(ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    sErrMsg = Pub_Class.ClsPub.sExeReturnInfo;
                    return false;
                }
                // A new client is created for each save and pointed at the stored cloud URL.
                Kingdee.BOS.WebApi.Client.ApiClient client = new Kingdee.BOS.WebApi.Client.ApiClient(Pub_Class.ClsPub.sCLOUDUrl);
                var dbId = Pub_Class.ClsPub.sCLOUDAcc;//数据中心Id
                // Login takes the database id, user name, password and a language id. A false
                // result goes to the login-failure branch without calling any service, so nothing
                // is saved.
                var loginResult = client.Login(dbId, Pub_Class.ClsPub.sCLOUDUseName, Pub_Class.ClsPub.sCLOUDPsd, 2052);//如果账号，密码有中文则用此值及改语言版本ID
                if (loginResult)
                {
                    #region 生成采购退料单
                    // A failed Save stops here, so no Submit or Audit reaches an older bill of the
                    // same number.
                    var result = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Save",
                                    new object[] { "SUB_RETURNMTRL", cConnet });
                    // The check is a plain substring match on the returned text, not a parse of
                    // the response; any other reply counts as success.
                    if (result.ToString().Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + result.ToString();
                        return false;
                    }
                    // Submit and Audit find the bill by oMain.HBillNo, not by the FBillNo column
                    // sent in Save, so the two must agree. CreateOrgId is sent as 0.
                    var res = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";
                    var result1 = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Submit",
                                    new object[] { "SUB_RETURNMTRL", res });

                    // Audit is called whatever Submit returned; the two outcomes are only checked
                    // together below.
                    var res1 = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";
                    var result2 = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit",
                                    new object[] { "SUB_RETURNMTRL", res1 });
                    // The Save result is repeated in the joined text. It already passed the first
                    // check, so a match below comes from Submit or Audit.
                    var sResults = result.ToString() + "," + result1.ToString() + "," + result2.ToString();

                    // A false here leaves the bill already saved, and possibly submitted, in the
                    // cloud. sErrMsg then holds all three raw responses.
                    if (sResults.Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + sResults;
                        return false;
                    }

                    // True means none of the Save, Submit or Audit responses contained the failure
                    // marker.
                    return true;
                    #endregion
                }
                else
                {
                    // Login returned false, so no service was called.
                    sErrMsg = "生成采购入退料失败！登录失败！";
                    return false;
                }
            }
            catch (Exception e)
            {
                // Catches database, missing-table, missing-column and client errors alike, keeping
                // only the exception message.
                sErrMsg = "生成采购入退料失败！" + e.Message;
                return false;
            }
        }

    }
}

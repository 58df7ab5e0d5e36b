/*
 * Lists source bills for a purchase return and saves the return to the ERP named in the system
 * parameters. The three Get methods wrap DAL listings and return null, not an exception, on
 * failure. set_SavePOStockInBackBill_New reads the parameters and sends WISE mode to the K3 path.
 * It sends CLOUD mode through a source-type check that accepts only purchase orders.
 * SavePOStockInBackBill_CLD builds a PUR_MRB Save request as JSON from a stored procedure's header
 * and entry tables, logs in to the Cloud WebApi using static ClsPub login fields, then runs Save,
 * Submit and Audit by bill number. Results and errors all pass back through the ref string.
 */
using DBUtility;
using SQLHelper;
using System;
using System.Data;
using System.Windows.Forms;
using Kingdee.BOS.WebApi.Client;
namespace BLL
{
    public partial class ClsKf_POStockInBackBill
    {
        /// <summary>
        /// Returns the DataSet from the DAL listing filtered by sWhere, or null on any exception.
        /// The exception text is appended after a comma, so an empty sErr becomes ",message" and
        /// any earlier text is kept.
        /// </summary>
        public DataSet GetKf_POStockInBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_POStockInBill_Lite ModelObj = new DAL.Cls_S_IF_POStockInBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// Same contract as the listing above, over purchase receipt sources for a return; callers
        /// must test for null before using the result.
        /// </summary>
        public DataSet GetCg_POInStockBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_POInStockBackBill_Lite ModelObj = new DAL.Cls_S_IF_POInStockBackBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// Same null-on-failure contract, listing purchase order sources for a return.
        /// </summary>
        public DataSet GetCg_POOrderBackBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_IF_POOrderBackBill_Lite ModelObj = new DAL.Cls_S_IF_POOrderBackBill_Lite();
                return ModelObj.DisSourceBillList(sWhere);
            }
            catch (Exception err)
            {
                sErr = sErr + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// Modes are compared after ToUpper, so "wise" or "Cloud" also match. Both successful
        /// branches leave "保存成功！" plus the bill number in sErrMsg; in the cloud branch,
        /// set_SavePOStockInBackBill_CLD sets it. The return value alone tells callers whether the
        /// save happened.
        /// </summary>
        public bool set_SavePOStockInBackBill_New(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter oClsSystemPara = new Pub_Class.ClsXt_SystemParameter();
            // When ShowBill fails, its own message is kept after the prefix and no ERP call is
            // made.
            if (!oClsSystemPara.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return false;
            }
            else if (oClsSystemPara.omodel.Kf_POStockInBackBill_ERPMode.ToUpper() == "WISE")
            {
                if (SavePOStockInBackBill_K3(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                {
                    sErrMsg = "保存成功！" + oMain.HBillNo;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (oClsSystemPara.omodel.Kf_POStockInBackBill_ERPMode.ToUpper() == "CLOUD")
            {
                if (set_SavePOStockInBackBill_CLD(oMain, sHSourceType, oClsSystemPara.omodel, ref sErrMsg))
                   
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
                // Reached for any mode other than WISE or CLOUD, including an empty one; whatever
                // ShowBill left in sErrMsg is appended after the failure text.
                sErrMsg = "保存外购退料单失败！" + sErrMsg;
                return false;
            }
        }
        /// <summary>
        /// Chooses the Cloud save by source bill type. Only "1102" is accepted; every other code,
        /// null included, returns false with "错误的源单类型". On success the message is replaced by the
        /// success text and bill number.
        /// </summary>
        public bool set_SavePOStockInBackBill_CLD(Model.ClsKf_ICStockBillMain oMain, string sHSourceType, Pub_Class.ClsXt_SystemParameterMain oSystemParameterMain, ref string sErrMsg)
        {
            if (sHSourceType == "1102")//采购订单
            {
                if (SavePOStockInBackBill_POOrder_CLD(oMain, sHSourceType, oSystemParameterMain, ref sErrMsg))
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
        /// <summary>
        /// 保存采购退料单
        /// </summary>
        private bool SavePOStockInBackBill_CLD(Model.ClsKf_POStockInBackBillMain_CLD oMain, ref string sErrMsg)
        {
            // Builds one PUR_MRB Save request from the rows returned by the stored procedure, then
            // logs in and runs Save, Submit and Audit. Returns true only when none of the
            // responses reports failure; every error, thrown or reported, comes back through
            // sErrMsg.
            ClsCN oCn = new ClsCN();
            try
            {
                // Runs h_p_Kf_GetPOStockInBackBill_CLD with the interior id and bill number. A
                // null bill number becomes empty and single quotes are doubled, so A'1 is sent as
                // 'A''1'. Tables[0] is read as the header and Tables[1] as one row per entry.
                DataSet ds = oCn.RunProcReturn("exec " + "h_p_Kf_GetPOStockInBackBill_CLD" + " " + oMain.HInterID.ToString() + ",'" + (oMain.HBillNo ?? "").Replace("'", "''") + "'", "h_p_Kf_GetPOStockInBill_CLD");
                // The header row and at least one entry row are both required; a null DataSet or
                // an empty table stops here, before any JSON is built or any login happens.
                if (!(ds != null && ds.Tables[0].Rows.Count != 0 && ds.Tables[1].Rows.Count != 0))
                {
                    sErrMsg = "获取子表信息失败！";
                    return false;
                }
                // The request is JSON text built by concatenation. Header values come from row 0
                // of Tables[0], while every organisation field (stock, requiring, demand,
                // correspond, purchase, owner) takes oMain.HORGANIZATIONSNO. Values placed without
                // quotes, such as FCDateOffsetValue, FExchangeRate, FIsIncludedTax and
                // FAcceptorContactID, must arrive as valid JSON literals; an empty value there
                // leaves the text unparseable. FDate uses ToShortDateString, so its format follows
                // the current culture. The string ends by opening the FPURMRBENTRY array.
                string sXML = "{\"Creator\":\"\",\"NeedUpDateFields\":[],\"NeedReturnFields\":[],\"IsDeleteEntry\":\"True\",\"SubSystemId\":\"\",\"IsVerifyBaseDataField\":\"false\", \"IsEntryBatchFill\":\"True\",\"Model\":{\"FID\":\"" + oMain.HInterID.ToString() + "\",\"FBillTypeID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["HBillTypeID"]) + "\"},\"FBillNo\":\"" + oMain.HBillNo + "\",\"FDate\":\"" + oMain.HDate.ToShortDateString() + "\", \"FMRTYPE\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FMRTYPE"]) + "\", \"FMRMODE\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FMRMODE"]) + "\", \"FMRDeptId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FMRDeptId"]) + "\"},\"FStockOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FStockDeptId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FStockDeptId"]) + "\"},\"FRequireOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FDESCRIPTION\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FDESCRIPTION"]) + "\"},\"FACCEPTORID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FACCEPTORID"]) + "\"},\"FStockerGroupId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FStockerGroupId"]) + "\"},\"FStockerId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FStockerId"]) + "\"}, \"FMRREASON\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FMRREASON"]) + "\"}, \"FAcceptAddress\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FAcceptAddress"]) + "\"}, \"FDemandOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FCorrespondOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FPurchaseOrgId\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FPurchaseDeptId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPurchaseDeptId"]) + "\"}, \"FPurchaserGroupId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPurchaserGroupId"]) + "\"},\"FPurchaserId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPurchaserId"]) + "\"},\"FSupplierId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSupplierId"]) + "\"},\"FSupplyId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSupplyId"]) + "\"}, \"FSupplyAddress\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSupplyAddress"]) + "\",\"FSettleId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSettleId"]) + "\"},\"FChargeId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FChargeId"]) + "\"},\"FOwnerTypeIdHead\":\"BD_OwnerOrg\", \"FOwnerIdHead\":{\"FNumber\":\"" + oMain.HORGANIZATIONSNO.ToString() + "\"},\"FScanPoint\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FScanPoint"]) + "\"},\"FConfirmerId\":{\"FUserID\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FConfirmerId"]) + "\"},\"FConfirmDate\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FConfirmDate"]) + "\",\"FScanBox\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FScanBox"]) + "\",\"FCDateOffsetUnit\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FCDateOffsetUnit"]) + "\", \"FCDateOffsetValue\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FCDateOffsetValue"]) + ",\"FPURMRBFIN\":{\"FSettleOrgId\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPURMRBFIN"]) + "},\"FAcceptorContactID\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FAcceptorContactID"]) + ",\"FProviderContactID\":{\"FCONTACTNUMBER\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FProviderContactID"]) + "\"},\"FInStockFin\":{\"FSettleOrgId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSettleOrgId"]) + "\"},\"FSettleTypeId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSettleTypeId"]) + "\"}, \"FPayConditionId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPayConditionId"]) + "\"},\"FSettleCurrId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FSettleCurrId"]) + "\"},\"FIsIncludedTax\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FIsIncludedTax"]) + ",\"FPriceTimePoint\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPriceTimePoint"]) + "\",\"FPriceListId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FPriceListId"]) + "\"},\"FDiscountListId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FDiscountListId"]) + "\"},\"FLocalCurrId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FLocalCurrId"]) + "\"},\"FExchangeTypeId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FExchangeTypeId"]) + "\"},\"FExchangeRate\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FExchangeRate"]) + ",\"FISPRICEEXCLUDETAX\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[0].Rows[0]["FISPRICEEXCLUDETAX"]) + "  }, \"FPURMRBENTRY\": [  ";
                string sListEntry = "";
                // Example: three entry rows give "{row0} , {row1} , {row2}". The separator is
                // added before every object except the first, so no trailing comma reaches the
                // array.
                for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                {
                    if (sListEntry != "")
                    {
                        sListEntry = sListEntry + " , ";
                    }
                    // Lookup fields are sent as FNumber objects. Many columns, such as FMtoNo,
                    // FNote, FProduceDate and FExpiryDate, are placed unquoted, so the procedure
                    // must supply them already as JSON values: a quoted string, a number or null.
                    // FInStockEntry_Link holds a single link to the source row through FSBillId
                    // and FSId, with the rule id and source table name given as strings.
                    sListEntry = sListEntry + "{\"FEntryID\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FEntryID"]) + ",\"FRowType\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRowType"]) + "\",\"FWWInType\":\" " + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FWWInType"]) + "\",\"FMaterialId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FMaterialId"]) + "\"}, \"FMaterialDesc\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FMaterialDesc"]) + "\"}, \"FUnitID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FUnitID"]) + "\"},\"FParentMatId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FParentMatId"]) + "\"},\"FRealQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRealQty"]) + ",\"FPriceUnitID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FPriceUnitID"]) + "\"},\"FPrice\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FPrice"]) + ", \"FTaxCombination\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FTaxCombination"]) + "\"},\"FLot\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FLot"]) + "\"},\"FStockId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FStockId"]) + "\"},\"FDisPriceQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FDisPriceQty"]) + ", \"FSRCBILLTYPEID\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSRCBILLTYPEID"]) + "\",\"FRECEIVESTOCKSTATUS\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRECEIVESTOCKSTATUS"]) + "\"},\"fpoorderentryid\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["fpoorderentryid"]) + ", \"FSRCBILLNO\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSRCBILLNO"]) + "\",\"FORDERNO\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FORDERNO"]) + "\",\"FPOORDERNO\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FPOORDERNO"]) + "\",  \"FStockStatusId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FStockStatusId"]) + "\"},\"FMtoNo\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FMtoNo"]) + ",\"FGiveAway\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FGiveAway"]) + ",\"FNote\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FNote"]) + ",\"FProduceDate\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FProduceDate"]) + ", \"FExtAuxUnitId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FExtAuxUnitId"]) + "\"},\"FExtAuxUnitQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FExtAuxUnitQty"]) + ",\"FCheckInComing\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FCheckInComing"]) + ",\"FProjectNo\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FProjectNo"]) + ",\"FSampleDamageQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSampleDamageQty"]) + ",\"FSampleDamageBaseQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSampleDamageBaseQty"]) + ", \"FIsReceiveUpdateStock\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FIsReceiveUpdateStock"]) + ",\"FInvoicedJoinQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FInvoicedJoinQty"]) + ",\"FPriceBaseQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FPriceBaseQty"]) + ",\"FSetPriceUnitID\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSetPriceUnitID"]) + "\"},\"FRemainInStockUnitId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRemainInStockUnitId"]) + "\"}, \"FBILLINGCLOSE\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FBILLINGCLOSE"]) + ",\"FRemainInStockQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRemainInStockQty"]) + ",\"FAPNotJoinQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FAPNotJoinQty"]) + ",\"FRemainInStockBaseQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRemainInStockBaseQty"]) + ",\"FBASEUNITQTYOLD\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FBASEUNITQTYOLD"]) + ",\"FREMAININSTOCKBASEQTYOLD\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FREMAININSTOCKBASEQTYOLD"]) + ",\"FTaxPrice\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FTaxPrice"]) + ",\"FEntryTaxRate\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FEntryTaxRate"]) + ", \"FDiscountRate\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FDiscountRate"]) + ",\"FCostPrice\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FCostPrice"]) + ",\"FBOMId\":{\"FNumber\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FBOMId"]) + "\"},\"FSupplierLot\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSupplierLot"]) + ",\"FExpiryDate\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FExpiryDate"]) + ",\"FAuxUnitQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FAuxUnitQty"]) + ",\"FBASEREPLAYQTY\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FBASEREPLAYQTY"]) + ",\"FREPLENISHQTY\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FREPLENISHQTY"]) + ",\"FKEAPAMTQTY\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FKEAPAMTQTY"]) + ",\"FSTOCKID\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FSTOCKID"]) + ",\"FStockStatusId\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FStockStatusId"]) + ",\"FREQTRACENO\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FREQTRACENO"]) + ",\"FChargeProjectID\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FChargeProjectID"]) + ",\"FCarryUnitId\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FCarryUnitId"]) + ",\"FCarryQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FCarryQty"]) + ",\"FCarryBaseQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FCarryBaseQty"]) + ",\"FPriceListEntry\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FPriceListEntry"]) + ",\"FRMMUSTQTY\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRMMUSTQTY"]) + ",\"FRMREALQTY\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FRMREALQTY"]) + ",\"FIsStock\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FIsStock"]) + ",\"FBeforeDisPriceQty\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FBeforeDisPriceQty"]) + ", \"FInStockEntry_Link\": [ {  \"FInStockEntry_Link_FRuleId\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FInStockEntry_Link_FRuleId"]) + "\" ,  \"FInStockEntry_Link_FSTableName\":\"" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FInStockEntry_Link_FSTableName"]) + "\" ,  \"FInStockEntry_Link_FSBillId\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FInStockEntry_Link_FSBillId"]) + " ,  \"FInStockEntry_Link_FSId\":" + Pub_Class.ClsPub.isStrNull(ds.Tables[1].Rows[i]["FInStockEntry_Link_FSId"]) + "  } ] }  ";
                }
                // Closes the entry array, the Model object and the outer request object opened in
                // sXML.
                string sListEntryEnd = "  ]  }}";
                string pSubmitParam = sXML + sListEntry + sListEntryEnd;
                // The static ClsPub fields read below (URL, account, user name, password) are only
                // used after this call succeeds. On failure, its text in sExeReturnInfo becomes
                // the error and no request is sent.
                if (!Pub_Class.ClsPub.GetCLOUDLoginInfo(ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    sErrMsg = Pub_Class.ClsPub.sExeReturnInfo;
                    return false;
                }
                ApiClient client = new ApiClient(Pub_Class.ClsPub.sCLOUDUrl);
                string dbId = Pub_Class.ClsPub.sCLOUDAcc;
                // A new client and login are made on every call; a false result skips all three
                // operations.
                bool loginResult = client.Login(dbId, Pub_Class.ClsPub.sCLOUDUseName, Pub_Class.ClsPub.sCLOUDPsd, 2052);
                if (loginResult == true)
                {
                    // Submit and Audit run only after a successful Save. They find the bill by
                    // number, so the saved FBillNo must equal oMain.HBillNo.
                    var save = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Save", new object[] { "PUR_MRB", pSubmitParam });
                    // Failure is found by searching the raw response text for "IsSuccess":false
                    // with no space after the colon. When found, Submit and Audit are not called
                    // and the whole response is returned in sErrMsg.
                    if (save.ToString().Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + save.ToString();
                        return false;
                    }
                    // Submit and Audit each take the same one-number list with CreateOrgId 0; two
                    // identical parameter strings are built, one per call.
                    var pAuditParam = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";
                    var submit = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Submit", new object[] { "PUR_MRB", pAuditParam });
                    var pAuditParam2 = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";
                    var audit = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit", new object[] { "PUR_MRB", pAuditParam2 });
                    // Save is already known to have succeeded here, so a failure found in the
                    // joined text comes from Submit or Audit. Audit is called even when Submit
                    // failed, and after a false result the bill written by Save is left as it is.
                    string sResults = save.ToString() + "," + submit.ToString() + "," + audit.ToString();
                    if (sResults.Contains("\"IsSuccess\":false"))
                    {
                        sErrMsg = "生成采购退料单失败！" + sResults;
                        return false;
                    }
                    return true;
                }
                else
                {
                    sErrMsg = "生成采购退料失败！登录失败！";
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the procedure call, from a column name missing in either
                // table (the DataRow indexer throws), or from the web calls is reported here with
                // its message instead of propagating.
                sErrMsg = "生成采购退料失败！" + ex.Message;
                return false;
            }
        }
    }
}

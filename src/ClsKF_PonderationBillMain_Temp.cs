using System;
using System.Data;
namespace BLL
{
    /// <summary>
    /// Business layer over the temporary scan table KF_PonderationBillMain_Temp. Failures are
    /// reported by returning false or null with text in sErrMsg. Where a catch appends, it adds a
    /// comma and the exception message to whatever text the caller already placed in sErrMsg.
    /// </summary>
    public class ClsKF_PonderationBillMain_Temp
    {
        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// it's becomes it''s. null becomes an empty literal. Numeric arguments in this class are
        /// concatenated with ToString and never pass through here.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        /// <summary>
        /// Deletes the temp rows that match bill, bill type and source bill. Returns true whenever
        /// RunProc does not throw, including when no row matched.
        /// </summary>
        public bool set_DelPonderationBillMain_Temp_SourceInterID(long HInterID, long HSourceInterID, string sHBillType, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            try
            {
                // IDs go in unquoted, and the bill type goes in as an escaped literal. Execution
                // info is written to the shared static Pub_Class.ClsPub.sExeReturnInfo.
                clscn.RunProc("Delete from KF_PonderationBillMain_Temp where HInterID=" + HInterID.ToString() + " and HBillType='" + SqlText(sHBillType) + "' and HSourceInterID=" + HSourceInterID.ToString(), ref Pub_Class.ClsPub.sExeReturnInfo);
                return true;
            }
            catch (Exception err)
            {
                sErrMsg = "删除失败！" + err.Message;
                return false;
            }
        }
        /// <summary>
        /// Same checks as set_SavePonderationBillMain_Temp. Only the non-pallet insert differs:
        /// AddNew_sQty with the given sQty. There is no try/catch, so data-layer exceptions reach
        /// the caller.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_Qty(Model.ClsKF_PonderationBillMain_Temp oMain, double sQty, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            DAL.ClsGy_BarCodeBill_View clsGy_BarCodeBill = new DAL.ClsGy_BarCodeBill_View();
            // The insert calls below take no row argument, so the model has to be attached before
            // the duplicate checks and inserts run.
            oPonderationBillMain_TempCtl.oModel = oMain;
            // The barcode must exist in the barcode archive. The lookup also fills omodel_View,
            // whose HBarCodeType chooses the branch below.
            if (!clsGy_BarCodeBill.GetInfoByNumber_View(oMain.HBarCode))
            {
                sErrMsg = "无效条码";
                return false;
            }
            // Pallet barcodes (托盘条码) get their own duplicate check and multi-row insert. Every
            // other type takes the single-row path.
            if (clsGy_BarCodeBill.omodel_View.HBarCodeType == "托盘条码")
            {
                if (!oPonderationBillMain_TempCtl.IsBarCode_Pack(oMain.HBarCode, oMain.HInterID, oMain.HBillType))
                {
                    sErrMsg = "存在相同条码，请勿重复扫描！";
                    return false;
                }
                if (oPonderationBillMain_TempCtl.AddNew_More(ref sErrMsg))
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
                // Only unique barcodes (唯一条码) are checked for an earlier scan on the same bill.
                // Other non-pallet types can be added again.
                if (clsGy_BarCodeBill.omodel_View.HBarCodeType == "唯一条码")
                {
                    if (!oPonderationBillMain_TempCtl.IsBarCode(oMain.HBarCode, oMain.HInterID, oMain.HErpClsID, oMain.HBillType))
                    {
                        sErrMsg = "存在相同条码，请勿重复扫描！";
                        return false;
                    }
                }
                if (oPonderationBillMain_TempCtl.AddNew_sQty(sQty, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public System.Data.DataSet Get_ICInventoryByBarCodeList(string sBarCode, long HWHID, long HSPID, string sWhere)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.Get_ICInventoryByBarCodeList(sBarCode, HWHID, HSPID, sWhere);
        }
        /// <summary>
        /// Passes the data layer's result through. sErrMsg is never set here.
        /// </summary>
        public bool set_UpDatePonderationBillMain_Temp_HRelationInterID(long sHInterID, string sHBillType, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            if (oPonderationBillMain_TempCtl.UpDateByRelationInterID(sHInterID, sHBillType))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Plain-insert variant of the scan save. The branching is identical to
        /// set_SavePonderationBillMain_Temp_Qty, with AddNew in place of AddNew_sQty.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp(Model.ClsKF_PonderationBillMain_Temp oMain, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            DAL.ClsGy_BarCodeBill_View clsGy_BarCodeBill = new DAL.ClsGy_BarCodeBill_View();
            oPonderationBillMain_TempCtl.oModel = oMain;
            if (!clsGy_BarCodeBill.GetInfoByNumber_View(oMain.HBarCode))
            {
                sErrMsg = "无效条码";
                return false;
            }
            if (clsGy_BarCodeBill.omodel_View.HBarCodeType == "托盘条码")
            {
                if (!oPonderationBillMain_TempCtl.IsBarCode_Pack(oMain.HBarCode, oMain.HInterID, oMain.HBillType))
                {
                    sErrMsg = "存在相同条码，请勿重复扫描！";
                    return false;
                }
                if (oPonderationBillMain_TempCtl.AddNew_More(ref sErrMsg))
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
                if (clsGy_BarCodeBill.omodel_View.HBarCodeType == "唯一条码")
                {
                    if (!oPonderationBillMain_TempCtl.IsBarCode(oMain.HBarCode, oMain.HInterID, oMain.HErpClsID, oMain.HBillType))
                    {
                        sErrMsg = "存在相同条码，请勿重复扫描！";
                        return false;
                    }
                }
                if (oPonderationBillMain_TempCtl.AddNew(ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public System.Data.DataSet GetKf_PonderationBillMain_Temp_CheckStcok(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetInfoByID_View_CheckStcok(HInterID, sBillType, sWhere);
        }
        public bool set_SavePonderationBillMain_Temp_CheckStcok(long HInterID, string HBillNo, string sBillType, long HWHID, long HSPID, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            if (oPonderationBillMain_TempCtl.AddNew_CheckStock(HInterID, HBillNo, sBillType, HWHID, HSPID, ref sErrMsg))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Bulk-creates barcode in/out rows without scanning. It is allowed only when system
        /// parameter Kf_MateOutBill_AutoBarCode is "Y" in any letter case.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_NoCode(long HInterID, long HWHID, long HSPID, long HSCWHID, long HOutSPID, string[] sSourceID, ref string sErrMsg)
        {
            Pub_Class.ClsXt_SystemParameter clsXtSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            // System parameters must load first. Their failure text is kept after the prefix.
            if (!clsXtSystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg; 
                return false;

            }
            if (clsXtSystemParameter.omodel.Kf_MateOutBill_AutoBarCode.ToUpper() == "Y")
            {
                
                SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
                bool sCheck = false;
                try
                {
                    // Clears this bill's rows with HQtyMust = 0 before regenerating. The delete
                    // runs even when every entry later turns out empty, and nothing here undoes it
                    // if a later entry fails.
                    clscn.RunProc("Delete from KF_PonderationBillMain_Temp where HQtyMust=0 and HInterID=" + HInterID.ToString(), ref Pub_Class.ClsPub.sExeReturnInfo);

                    // Each entry is its own procedure call. Rows written for earlier entries
                    // remain in place if a later entry fails and the method returns false.
                    for (int i = 0; i < sSourceID.Length; i++)
                    {
                        // Empty entries are skipped. sCheck records whether at least one entry was
                        // processed.
                        if (sSourceID[i] != "")
                        {
                            sCheck = true;
                            // An entry is "materialID,auxPropID". For example, "15,0" gives
                            // material 15 and aux property 0. An entry with no comma has no
                            // sPID[1]; the indexer throws and the catch below reports it.
                            string[] sPID = sSourceID[i].Split(Convert.ToChar(","));
                            long HMaterID = Pub_Class.ClsPub.isLong(sPID[0]);
                            long HAuxPropID = Pub_Class.ClsPub.isLong(sPID[1]);
                            System.Data.DataSet sDataSet = clscn.RunProcReturn("exec h_p_WMS_AutoPonderationBill  " + HInterID.ToString() + "," + HWHID.ToString() + "," + HSPID.ToString() + "," + HMaterID.ToString() + "," + HAuxPropID.ToString(), "h_p_WMS_AutoPonderationBill");
                            if (sDataSet == null || sDataSet.Tables[0].Rows.Count == 0)
                            {
                                sErrMsg = "自动批量生成物料条码出入库记录，未知错误！";
                                return false;
                            }
                            if (Pub_Class.ClsPub.isLong(sDataSet.Tables[0].Rows[0][0]) == 1)
                            {
                                sErrMsg = "仓库没有选择，请先选择仓库！";
                                return false;
                            }
                            else if (Pub_Class.ClsPub.isLong(sDataSet.Tables[0].Rows[0][0]) == 2)
                            {
                                sErrMsg = "条码档案中不存在自动生成的条码，批量生成物料条码出入库记录失败！";
                                return false;
                            }
                            else
                            {
                                // The success text is overwritten for each entry and returned
                                // together with true.
                                sErrMsg ="生成物料条码出入库记录成功";
                            }
                        }
                    }
                    // Reached only after the delete above has already run.
                    if (!sCheck)
                    {
                        sErrMsg = "没有选择任何一行物料，无须批量生成物料条码出入库记录！";
                        return false;

                    }
                    return true;
                }
                catch (Exception err)
                {
                    sErrMsg = "自动批量生成物料条码失败！" + err.Message;
                    return false;
                }
            }
            else
            {
                // Any parameter value other than "Y" refuses the no-scan path.
                sErrMsg = "唯一条码不支持免扫码功能，批量生成失败，请扫码出库！";
                return false;
            }
        }
        public bool set_SavePonderationBillMain_Temp_Source_MateOut(long sNewInterID, string sNewBillNo, string sNewBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag, string sMaker, double sPPQty, long sPlanMode, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            if (oPonderationBillMain_TempCtl.AddNew_Source_MateOut(sNewInterID,sNewBillNo,sNewBillType,sSourceBillNo,sSourceBillType,sRedBlueflag,sMaker,sPPQty,sPlanMode,ref sErrMsg))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        public System.Data.DataSet GetKf_PonderationBillMain_TempList(string sHBillType, string sWhere)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetKf_PonderationBillMain_TempList(sHBillType, sWhere);
        }
        public System.Data.DataSet GetKf_PonderationBillMain_TempList_ChangeBox(string sHBillType, string sWhere)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetKf_PonderationBillMain_TempList_ChangeBox(sHBillType, sWhere);
        }
        /// <summary>
        /// Both success and failure set sErrMsg. An exception appends its message to the text
        /// already there.
        /// </summary>
        public bool DeleteBillList(long sHInterID, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                if (oPonderationBillMain_TempCtl.DeleteBillList(sHInterID))
                {
                    sErrMsg = "删除成功！";
                    return true;
                }
                else
                {
                    sErrMsg = "删除失败！";
                    return false;
                }
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return false;
            }
        }
        /// <summary>
        /// This overload has no sErrMsg, so data-layer exceptions are not caught here. The overload
        /// further down catches them.
        /// </summary>
        public bool Get_CheckQtyByBarCode(string sBarcode, long HWHID, long HSPID, long HAuxPropID, string sBatchNo, string HMTONo,double sQty, ref double sRelQty)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            if (oPonderationBillMain_Temp_View.CheckQtyByBarCode(sBarcode, HWHID, HSPID, HAuxPropID, sBatchNo, HMTONo, sQty, ref sRelQty))
            {
                return true;

            }
            else
            {
                return false;

            }
        }
        public bool Get_CheckQtyByBarCode_GetWhAndSP(long InterID, string sBillType, string sBarcode, ref long HWHID, ref long HSPID, double sQty, ref double sRelQty)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            if (oPonderationBillMain_Temp_View.CheckQtyByBarCode(InterID, sBillType, sBarcode, ref HWHID, ref HSPID, sQty, ref sRelQty))
            {
                return true;

            }
            else
            {
                return false;

            }
        }
        public bool Get_CheckQtyByBarCodeBill(long InterID, string sBillType, string sBatchNo, string sBarCode, ref double sRelQty)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            if (oPonderationBillMain_Temp_View.CheckQtyByBarCodeBill(InterID, sBillType, sBatchNo, sBarCode, ref sRelQty))
            {
                return true;

            }
            else
            {
                return false;

            }
        }
        /// <summary>
        /// sQty is in/out, because the data layer receives it by ref and may replace it.
        /// </summary>
        public bool Get_IsBarCodeQty(string sBarcode, string sBillType, bool sRedBlueFlag, ref double sQty, ref string sErrMsg)
        {
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            if (oPonderationBillMain_TempCtl.IsBarCode(sBarcode, sBillType, sRedBlueFlag, ref sQty, ref sErrMsg))
            {
                return true;

            }
            else
            {

                return false;

            }
        }
        /// <summary>
        /// sErr is never set, and exceptions propagate to the caller.
        /// </summary>
        public System.Data.DataSet GetICInventoryByBarCode_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetICInventoryByBarCode_View(sWhere);

        }
        public System.Data.DataSet GetMaterByBarCode_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetMaterByBarCode_View(sWhere);

        }
        public DataSet GetICInventoryByBarCodeSP_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetICInventoryByBarCodeSP_View(sWhere);
        }
        public DataSet GetMaterByBarCodeSP_View(string sWhere, ref string sErr)
        {
            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
            return oPonderationBillMain_Temp_View.GetMaterByBarCodeSP_View(sWhere);
        }
        /// <summary>
        /// Attaches the row to the controller before AddNew_Source, which takes no row argument. An
        /// exception appends to sErrMsg and returns false.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_Source(Model.ClsKF_PonderationBillMain_Temp oMain, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                oPonderationBillMain_TempCtl.oModel = oMain;

                if (oPonderationBillMain_TempCtl.AddNew_Source(ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                sErrMsg = sErrMsg + "," + ex.Message;
                return false;
            }
        }
        public bool set_SavePonderationBillMain_Temp_Source_Fast(long sNewInterID, string sNewBillNo, string sNewBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();

                if (oPonderationBillMain_TempCtl.AddNew_Source(sNewInterID, sNewBillNo, sNewBillType,sSourceBillNo,sSourceBillType,sRedBlueflag, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                sErrMsg = sErrMsg + "," + ex.Message;
                return false;
            }
        }
        public bool set_SavePonderationBillMain_Temp_Source_Fast_ChangeBox(long sNewInterID, string sNewBillNo, string sNewBillType, string sSourceBillNo, string sSourceBillType, string sRedBlueflag, long sInterID, string sBillNo, string sMaker, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();

                if (oPonderationBillMain_TempCtl.AddNew_Source_ChangeBox(sNewInterID, sNewBillNo, sNewBillType, sSourceBillNo, sSourceBillType, sRedBlueflag, sInterID, sBillNo, sMaker, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                sErrMsg = sErrMsg + "," + ex.Message;
                return false;
            }
        }
        public bool set_ClearPonderationBillMain_Temp_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                if (oPonderationBillMain_TempCtl.AddNew_Clear_ChangGui(HInterID, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode, sBillType, sQty, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                sErrMsg = sErrMsg + "," + ex.Message;
                return false;
            }
        }
        public bool set_SavePonderationBillMain_Temp_ChangGui(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBarCode, string sBillType, double sQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();

                if (oPonderationBillMain_TempCtl.AddNew_More_ChangGui(HInterID, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sBarCode, sBillType, sQty, ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                sErrMsg = sErrMsg + "," + ex.Message;
                return false;
            }
        }
        public bool set_DelPonderationBillMain_Temp_BarCode(long HInterID, string sBarCode, string sHBillType,ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                if (oPonderationBillMain_TempCtl.DeleteByBarCode(HInterID, sBarCode, sHBillType))
                {
                    sErrMsg = "删除成功！";
                    return true;
                }
                else
                {
                    sErrMsg = "删除失败！";
                    return false;
                }
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return false;
            }
        }
        public bool set_DelPonderationBillMain_Temp_InterIDAndSource(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long  HSourceInterID, long HSourceEntryID, string sHBillType, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                if (oPonderationBillMain_TempCtl.DeleteByInterIDAndSource(HInterID, HMaterID, HAuxPropID, HMTONo, HSourceInterID, HSourceEntryID,sHBillType))
                {
                    sErrMsg = "删除成功！";
                    return true;
                }
                else
                {
                    sErrMsg = "删除失败！";
                    return false;
                }
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return false;
            }
        }
        /// <summary>
        /// Returns null on exception. Callers must tell that case apart from an empty DataSet.
        /// </summary>
        public System.Data.DataSet GetKf_PonderationBillMain_Temp(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.GetInfoByID_View(HInterID, sBillType, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        public System.Data.DataSet GetKf_PonderationBillMainDetails_Temp(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.GetInfoByIDDetails_View(HInterID, sBillType, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        public System.Data.DataSet GetKf_PonderationBillMain_Temp_Sum(long HInterID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.GetInfoByID_View_Sum(HInterID, sBillType, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        public System.Data.DataSet Get_ICInventoryByMaterID(long HMaterID, long HWhID, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.Get_ICInventoryByMaterID(HMaterID, HWhID, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        public System.Data.DataSet GetBarCode_Temp(long HInterID, long HMaterID, long HAuxPropID, string HMTONo, long HWhID, long HSPID, long HSCWhID, long HSCSPID, string HBatchNo, long HSourceInterID, long HSourceEntryID, string sBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.GetBarCodeByID_View(HInterID, sBillType, HMaterID, HAuxPropID, HMTONo, HWhID, HSPID, HSCWhID, HSCSPID, HBatchNo, HSourceInterID, HSourceEntryID, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// This overload catches exceptions and returns null. The two-argument form above lets them
        /// propagate.
        /// </summary>
        public System.Data.DataSet GetKf_PonderationBillMain_TempList(string sHBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.GetKf_PonderationBillMain_TempList(sHBillType, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        public System.Data.DataSet GetKf_PonderationBillMain_TempList_ChangeBox(string sHBillType, string sWhere, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                return oPonderationBillMain_Temp_View.GetKf_PonderationBillMain_TempList_ChangeBox(sHBillType, sWhere);
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return null;
            }
        }
        /// <summary>
        /// Catches data-layer exceptions, appends their message to sErrMsg and returns false.
        /// </summary>
        public bool Get_CheckQtyByBarCode(string sBarcode, long HWHID, long HSPID, long HAuxPropID, string sBatchNo, string HMTONo, double sQty, ref double sRelQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                if (oPonderationBillMain_Temp_View.CheckQtyByBarCode(sBarcode, HWHID, HSPID, HAuxPropID, sBatchNo, HMTONo, sQty, ref sRelQty))
                {
                    return true;

                }
                else
                {
                    return false;

                }
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return false;
            }
        }
        public bool Get_CheckQtyByBarCodeBill(long InterID, string sBillType, string sBatchNo, string sBarCode, ref double sRelQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();
                if (oPonderationBillMain_Temp_View.CheckQtyByBarCodeBill(InterID, sBillType, sBatchNo, sBarCode, ref sRelQty))
                {
                    return true;

                }
                else
                {
                    return false;

                }
            }
            catch (System.Exception err)
            {
                sErrMsg = sErrMsg + "," + err.Message;
                return false;
            }
        }
        /// <summary>
        /// Scans one material barcode into the temp table for bill HBillID. The order is: strip the
        /// '#' suffix, resolve the source bill while nothing is scanned yet, load the barcode and
        /// its source line, derive quantity and location, validate warehouse and place, then insert
        /// through set_SavePonderationBillMain_Temp_Select_Qty. HWhID, HSPID and HSourceBillType
        /// are by-value parameters, so reassigning them here never reaches the caller. The source
        /// and party details come back only through the ref parameters.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_BarCode(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, string HSourceBillType, long HOWNERID, ref string sHSourceBillNo, ref string sHSourceBillType, ref long sHSupID, ref string sHSupName, ref long sHDeptID, ref string sHDeptName, ref string sErrMsg)
        {
            try
            {
                SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
                double sDouleQty = 0;
                string sRedBlueFlag = "蓝字";
                if (HRedBlueFlag)
                {
                    sRedBlueFlag = "红字";
                }
                else 
                {
                    sRedBlueFlag = "蓝字";
                
                }
                // Keeps only the text before the first '#'. For a barcode without '#', Split
                // returns the whole string as element 0, so the barcode is unchanged.
                if (sBarCode.CompareTo("#") > 0)
                {
                    string[] sBarCcodeAry = sBarCode.Split(Convert.ToChar("#"));
                    sBarCode = sBarCcodeAry[0];
                }
                // The source bill is taken from the barcode itself only when SourceFlag is false
                // (nothing scanned yet) and the bill type is 1201, 1202 or 1210.
                if (!SourceFlag && (HBillType == "1201" || HBillType == "1202" || HBillType == "1210"))
                {
                    //获取条码源单信息
                    System.Data.DataSet sDataSetSource = clscn.RunProcReturn("exec h_p_WMS_BarCode_SourceBillType "+HBillID.ToString()+ ",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'", "h_p_WMS_BarCode_SourceBillType");
                    // A null or empty result is reported as an unknown error, never as "no
                    // source".
                    if (sDataSetSource == null || sDataSetSource.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "扫描物料条码后判断条码源单信息，未知错误！";
                        return false;

                    }
                    //判断成功可继续
                    if (Pub_Class.ClsPub.isLong(sDataSetSource.Tables[0].Rows[0][0]) == 0)
                    {
                        // Status 0 in the first column means success. Any other value returns the
                        // procedure's HRemark text as the error.
                        sHSourceBillType = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSourceBillType"]);
                        sHSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSourceBillNo"]);
                        //供方信息
                        sHSupID = Pub_Class.ClsPub.isLong(sDataSetSource.Tables[0].Rows[0]["HSupID"]);
                        sHSupName = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSupName"]);
                        //部门信息
                        sHDeptID = Pub_Class.ClsPub.isLong(sDataSetSource.Tables[0].Rows[0]["HDeptID"]);
                        sHDeptName = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HDeptName"]);

                        //保存源单
                        HSourceBillType = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSourceBillType"]);
                        // A blank source bill number skips recording the source. The supplier and
                        // department outputs are still returned.
                        if (sHSourceBillNo != "")
                        {
                            // Records the source bill for HBillID before the material row is
                            // added. If this fails, the scan stops with the data layer's text
                            // appended.
                            if (oPonderationBillMain_TempCtl.AddNew_Source(HBillID, HBillNo, HBillType, sHSourceBillNo, sHSourceBillType, sRedBlueFlag, ref sErrMsg))
                            {

                            }
                            else
                            {
                                sErrMsg = "扫描物料条码后保存源单信息失败！" + sErrMsg;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HRemark"]);
                        return false;
                    }
                }
                else 
                {
                    // Reached for other bill types, or when rows are already scanned. With no
                    // scanned source, bill type 1205 is refused. Every other type is saved with
                    // source bill type "-1".
                    if (!SourceFlag)
                    {
                        if (HBillType == "1205")
                        {
                            sErrMsg = "不允许无源单出库，请先扫描源单！";
                            return false;
                        }
                        HSourceBillType = "-1";
                    
                    }
                }
                DAL.ClsGy_BarCodeBill_View oBarCodeBill = new DAL.ClsGy_BarCodeBill_View();
                if (oBarCodeBill.GetInfoByNumber_View(sBarCode))
                {
                    // Fills source number, source line, source ID and due quantity for this
                    // barcode on this bill. The values are copied before the status is checked.
                    System.Data.DataSet sDataSetID = clscn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID " + HBillID.ToString() + ",'" + SqlText(sBarCode) + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                    if (sDataSetID == null || sDataSetID.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "扫描物料条码后有源单自动获取一行源单信息，未知错误！";
                        return false;

                    }
                    oBarCodeBill.omodel_View.HSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetID.Tables[0].Rows[0]["HSourceBillNo"]);
                    oBarCodeBill.omodel_View.HSourceEntryID = Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0]["HSourceEntryID"]);
                    oBarCodeBill.omodel_View.HSourceInterID = Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0]["HSourceInterID"]);
                    oBarCodeBill.omodel_View.HinitQty = Pub_Class.ClsPub.isDoule(sDataSetID.Tables[0].Rows[0]["HQtyMust"]);
                    // A non-zero status means the barcode's material is not on the source lines.
                    // The scan only fails when a source bill number was passed and rows are
                    // already scanned. Otherwise the row is saved with the source values just
                    // copied, even if they are empty.
                    if (Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0][0]) != 0)
                    {
                        if (HSourceBillNo != "" && SourceFlag)
                        {
                            sErrMsg = "该物料并不存在于此明细信息中，请确认物料无误后重新扫描！";
                            return false;
                        }
                    }
                    
                }
                else
                {
                    sErrMsg = "无效条码";
                    return false;
                }
                // Pallet barcodes skip quantity and stock handling. sDouleQty stays 0, and the
                // pallet branch of set_SavePonderationBillMain_Temp_Select_Qty does the insert.
                if (oBarCodeBill.omodel_View.HBarCodeType != "托盘条码")
                {
                    // Quantity rule. A unique barcode is capped at its archive quantity. Any other
                    // type takes the entered quantity as is. An entered quantity of zero or less
                    // falls back to the archive quantity. Example with archive 10: entering 15
                    // gives 10 for a unique barcode but 15 for other types, entering 6 gives 6,
                    // and entering 0 gives 10.
                    if (oBarCodeBill.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && oBarCodeBill.omodel_View.HQty <  HQty)
                    {
                        sDouleQty = oBarCodeBill.omodel_View.HQty;
                    }
                    else if (HQty > 0)
                    {
                        sDouleQty = HQty;
                    }
                    else
                    {
                        sDouleQty = oBarCodeBill.omodel_View.HQty;
                    }
                    // These bill types check stock on save. All other types resolve warehouse and
                    // place from the bill through h_p_WMS_GetBillWHID.
                    if (HBillType == "1204" || HBillType == "1205" || HBillType == "1206" || HBillType == "1211" || HBillType == "1239" || HBillType == "1245" || HBillType == "1248" || HBillType == "1246")
                    {
                        //保存时检查库存
                        if (oBarCodeBill.omodel_View.HBarCodeType != "唯一条码")
                        {
                            // Non-unique barcodes get no quantity check here. A warehouse is
                            // required, and a place is required only when the warehouse's HSPFlag
                            // is set.
                            if (HWhID == 0)
                            {
                                sErrMsg = "仓库没有选择！";
                                return false;
                            }
                            System.Data.DataSet sDataSet = clscn.RunProcReturn(" select HSPFlag from Gy_Warehouse where HItemID= " + HWhID.ToString(), "Gy_Warehouse");
                            if (sDataSet == null || sDataSet.Tables[0].Rows.Count == 0)
                            {
                                sErrMsg = "仓库内码错误！";
                                return false;

                            }
                            // HSPID 0 means no place was chosen. That is an error only for
                            // warehouses whose HSPFlag is true.
                            if (HSPID == 0 && Pub_Class.ClsPub.isBool(sDataSet.Tables[0].Rows[0]["HSPFlag"]))
                            {
                                sErrMsg = "仓位没有选择！";
                                return false;
                            }
                        }
                        else
                        {
                            DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();

                            // sDouleQty goes in by value as the wanted quantity and comes back by
                            // ref as the stock found. HWhID and HSPID are also passed by ref, so
                            // the check can replace them with the location it resolves. If it
                            // returns false with stock still left, the row is saved with the
                            // smaller quantity. If the stock comes back as zero, the scan ends.
                            if (!oPonderationBillMain_Temp_View.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sDouleQty, ref sDouleQty))
                            {
                                if (sDouleQty == 0)
                                {
                                    sErrMsg = "无库存！";
                                    return false;
                                }
                                // This is a warning, not a failure. The text stays in sErrMsg
                                // while the scan goes on, and the method can still return true
                                // with it.
                                sErrMsg="库存不足，已获取实际库存数量！";
                            }
                        }
                    }
                    else 
                    {
                        //获取条码仓库仓位
                        System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_GetBillWHID "+HBillID.ToString()+ ",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                        if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                            return false;

                        }
                        // Status 0 replaces HWhID and HSPID with the procedure's values. Any other
                        // status returns its HRemark as the error.
                        if (Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0][0]) == 0)
                        {
                            HWhID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HWHID"]);
                            HSPID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HSPID"]);

                        }
                        else
                        {
                            sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSP.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                        
                        //没调整数量，直接从条码档案拿数据，扫描出库如果超过库存数量红字提示
                        if (oPonderationBillMain_TempCtl.IsBarCode(sBarCode, HBillType, HRedBlueFlag, ref sDouleQty, ref sErrMsg))
                        {

                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Row assembly: identity from the arguments, material data from the barcode
                // archive, source fields from h_p_WMS_GetBarCodeSourceInterID, and warehouse and
                // place as resolved above.
                oTempMian.HInterID = HBillID;
                oTempMian.HBillNo = HBillNo;
                oTempMian.HBillType = HBillType;
                oTempMian.HMaker = HMaker;

                oTempMian.HMaterID = oBarCodeBill.omodel_View.HMaterID;
                oTempMian.HAuxPropID = oBarCodeBill.omodel_View.HAuxPropID;
                oTempMian.HErpClsID = oBarCodeBill.omodel_View.HErpClsID;
                // This is the derived quantity, not the entered HQty. It stays 0 for pallets.
                oTempMian.HQty = sDouleQty;
                // HinitQty was overwritten above with the source line's HQtyMust, so the row
                // carries the due quantity of that line.
                oTempMian.HQtyMust = oBarCodeBill.omodel_View.HinitQty;
                oTempMian.HBarCode = oBarCodeBill.omodel_View.HBarCode;
                oTempMian.HBatchNo = oBarCodeBill.omodel_View.HBatchNo;
                oTempMian.HMTONo = oBarCodeBill.omodel_View.HMTONo;
                oTempMian.HWhID = HWhID;
                oTempMian.HStockPlaceID = HSPID;
                oTempMian.HSourceInterID = oBarCodeBill.omodel_View.HSourceInterID;
                oTempMian.HSourceEntryID = oBarCodeBill.omodel_View.HSourceEntryID;
                oTempMian.HSourceBillNo = oBarCodeBill.omodel_View.HSourceBillNo;
                oTempMian.HSourceBillType = HSourceBillType;

                oTempMian.HRedBlueFlag = HRedBlueFlag;
                // Each scan counts as one piece.
                oTempMian.HPieceQty = 1;
                // Stock organisation and owner both take HOWNERID.
                oTempMian.HSTOCKORGID = HOWNERID;
                oTempMian.HOWNERID = HOWNERID;

                //扫描物料条码存入临时表时判断仓库仓位是否正确
                System.Data.DataSet sDataSetFlag = clscn.RunProcReturn("exec h_p_WMS_CheckWHandSP " + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_CheckWHandSP");
                // Runs for every scan, pallets included, using the final warehouse and place.
                if (sDataSetFlag == null || sDataSetFlag.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码存入临时表时判断仓库仓位是否正确,未知错误！";
                    return false;

                }
                // Only status 1 fails here. Any other value passes.
                if (Pub_Class.ClsPub.isLong(sDataSetFlag.Tables[0].Rows[0][0]) == 1)
                {
                    sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetFlag.Tables[0].Rows[0]["HRemark"]);
                    return false;

                }
                // Passes the caller's original HQty, not sDouleQty. The derived quantity travels
                // in oTempMian.HQty.
                if (set_SavePonderationBillMain_Temp_Select_Qty(oTempMian, HQty, ref sErrMsg))
                {
                
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return false;
                }
                return true;
            }
            catch (System.Exception error)
            {
                // Falls through to the return false below, with the exception text appended.
                sErrMsg = sErrMsg + "," + error.Message;
            }
            return false;
        }
        /// <summary>
        /// Final insert shared by the scan paths. It re-reads the barcode archive by
        /// oMain.HBarCode, so that code must exist there. Pallets use AddNew_More_Select. Other
        /// types use AddNew_Source with sQty, and unique barcodes are first checked for an earlier
        /// scan on this bill.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_Select_Qty(Model.ClsKF_PonderationBillMain_Temp oMain, double sQty, ref string sErrMsg)
        {
            try
            {
                DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
                DAL.ClsGy_BarCodeBill_View clsGy_BarCodeBill = new DAL.ClsGy_BarCodeBill_View();
                // Attached before the checks because the insert calls take no row argument.
                oPonderationBillMain_TempCtl.oModel = oMain;
                if (!clsGy_BarCodeBill.GetInfoByNumber_View(oMain.HBarCode))
                {
                    sErrMsg = "无效条码";
                    return false;
                }
                if (clsGy_BarCodeBill.omodel_View.HBarCodeType == "托盘条码")
                {
                    if (!oPonderationBillMain_TempCtl.IsBarCode_Pack(oMain.HBarCode, oMain.HInterID, oMain.HBillType))
                    {
                        sErrMsg = "存在相同条码，请勿重复扫描！";
                        return false;
                    }
                    if (oPonderationBillMain_TempCtl.AddNew_More_Select(ref sErrMsg))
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
                    if (clsGy_BarCodeBill.omodel_View.HBarCodeType == "唯一条码")
                    {
                        if (!oPonderationBillMain_TempCtl.IsBarCode(oMain.HBarCode, oMain.HInterID, oMain.HErpClsID, oMain.HBillType))
                        {
                            sErrMsg = "存在相同条码，请勿重复扫描！";
                            return false;
                        }
                    }
                    if (oPonderationBillMain_TempCtl.AddNew_Source(sQty, ref sErrMsg))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                sErrMsg = sErrMsg + "," + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Variant of set_SavePonderationBillMain_Temp_BarCode with no try/catch. The differences
        /// are:
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_BarCode_Fast(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, string HSourceBillType, long HOWNERID, ref string sHSourceBillNo, ref string sHSourceBillType, ref long sHSupID, ref string sHSupName, ref long sHDeptID, ref string sHDeptName, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
            double sDouleQty = 0;
            string sRedBlueFlag = "蓝字";
            if (HRedBlueFlag)
            {
                sRedBlueFlag = "红字";
            }
            else
            {
                sRedBlueFlag = "蓝字";

            }
            if (sBarCode.CompareTo("#") > 0)
            {
                string[] sBarCcodeAry = sBarCode.Split(Convert.ToChar("#"));
                sBarCode = sBarCcodeAry[0];
            }
            // Every bill type except 1203 resolves its source from the barcode while SourceFlag is
            // false. Otherwise HSourceBillType stays as passed.
            if (!SourceFlag && HBillType != "1203")
            {
                //获取条码源单信息
                System.Data.DataSet sDataSetSource = clscn.RunProcReturn("exec h_p_WMS_BarCode_SourceBillType " + HBillID.ToString() + ",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'", "h_p_WMS_BarCode_SourceBillType");
                if (sDataSetSource == null || sDataSetSource.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码后判断条码源单信息，未知错误！";
                    return false;

                }
                //判断成功可继续
                if (Pub_Class.ClsPub.isLong(sDataSetSource.Tables[0].Rows[0][0]) == 0)
                {
                    sHSourceBillType = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSourceBillType"]);
                    sHSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSourceBillNo"]);
                    //供方信息
                    sHSupID = Pub_Class.ClsPub.isLong(sDataSetSource.Tables[0].Rows[0]["HSupID"]);
                    sHSupName = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSupName"]);
                    //部门信息
                    sHDeptID = Pub_Class.ClsPub.isLong(sDataSetSource.Tables[0].Rows[0]["HDeptID"]);
                    sHDeptName = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HDeptName"]);

                    //保存源单
                    HSourceBillType = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HSourceBillType"]);
                    if (sHSourceBillNo != "")
                    {
                        if (oPonderationBillMain_TempCtl.AddNew_Source(HBillID, HBillNo, HBillType, sHSourceBillNo, sHSourceBillType, sRedBlueFlag, ref sErrMsg))
                        {

                        }
                        else
                        {
                            sErrMsg = "扫描物料条码后保存源单信息失败！" + sErrMsg;
                            return false;
                        }
                    }
                }
                else
                {
                    sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetSource.Tables[0].Rows[0]["HRemark"]);
                    return false;
                }
            }
            DAL.ClsGy_BarCodeBill_View oBarCodeBill = new DAL.ClsGy_BarCodeBill_View();
            if (oBarCodeBill.GetInfoByNumber_View(sBarCode))
            {
                System.Data.DataSet sDataSetID = clscn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID " + HBillID.ToString() + ",'" + SqlText(sBarCode) + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                if (sDataSetID == null || sDataSetID.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码后有源单自动获取一行源单信息，未知错误！";
                    return false;

                }
                oBarCodeBill.omodel_View.HSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetID.Tables[0].Rows[0]["HSourceBillNo"]);
                oBarCodeBill.omodel_View.HSourceEntryID = Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0]["HSourceEntryID"]);
                oBarCodeBill.omodel_View.HSourceInterID = Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0]["HSourceInterID"]);
                oBarCodeBill.omodel_View.HinitQty = Pub_Class.ClsPub.isDoule(sDataSetID.Tables[0].Rows[0]["HQtyMust"]);
                if (Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0][0]) != 0)
                {
                    if (HSourceBillNo != "" && SourceFlag)
                    {
                        sErrMsg = "该物料并不存在于此明细信息中，请确认物料无误后重新扫描！";
                        return false;
                    }
                }

            }
            else
            {
                sErrMsg = "无效条码";
                return false;
            }
            //获取条码仓库仓位
            System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_GetBillWHID "+HBillID.ToString()+ ",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
            // In this fast path, warehouse and place are resolved for every barcode type, pallets
            // included, and before the quantity is derived. The slower path only resolves them for
            // bill types outside its stock-check list.
            if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
            {
                sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                return false;

            }
            if (Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0][0]) == 0)
            {
                HWhID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HWHID"]);
                HSPID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HSPID"]);

            }
            else
            {
                sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSP.Tables[0].Rows[0]["HRemark"]);
                return false;
            }
            if (oBarCodeBill.omodel_View.HBarCodeType != "托盘条码")
            {
                if (oBarCodeBill.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && oBarCodeBill.omodel_View.HQty < HQty)
                {
                    sDouleQty = oBarCodeBill.omodel_View.HQty;
                }
                else if (HQty > 0)
                {
                    sDouleQty = HQty;
                }
                else
                {
                    sDouleQty = oBarCodeBill.omodel_View.HQty;
                }
                // Here red-flag scans check stock and blue-flag scans go through IsBarCode.
                // set_SavePonderationBillMain_Temp_BarCode_OutFast tests the flag the opposite
                // way.
                if (HRedBlueFlag)
                {
                    DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();

                    // Same in/out quantity contract as in
                    // set_SavePonderationBillMain_Temp_BarCode. The stock found comes back in
                    // sDouleQty and HWhID/HSPID may be replaced. Zero stock ends the scan, and a
                    // shortfall continues with the warning left in sErrMsg.
                    if (!oPonderationBillMain_Temp_View.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sDouleQty, ref sDouleQty))
                    {
                        if (sDouleQty == 0)
                        {
                            sErrMsg = "无库存！";
                            return false;
                        }
                        sErrMsg = "库存不足，已获取实际库存数量！";
                    }
                }
                else
                {
                    // IsBarCode receives sDouleQty by ref and may change it. When it refuses, its
                    // own text in sErrMsg is returned as is.
                    if (oPonderationBillMain_TempCtl.IsBarCode(sBarCode, HBillType, HRedBlueFlag, ref sDouleQty, ref sErrMsg))
                    {

                    }
                    else
                    {
                        return false;
                    }

                }
            }
            oTempMian.HInterID = HBillID;
            oTempMian.HBillNo = HBillNo;
            oTempMian.HBillType = HBillType;
            oTempMian.HMaker = HMaker;

            oTempMian.HMaterID = oBarCodeBill.omodel_View.HMaterID;
            oTempMian.HAuxPropID = oBarCodeBill.omodel_View.HAuxPropID;
            oTempMian.HErpClsID = oBarCodeBill.omodel_View.HErpClsID;
            oTempMian.HQty = sDouleQty;
            oTempMian.HQtyMust = oBarCodeBill.omodel_View.HinitQty;
            oTempMian.HBarCode = oBarCodeBill.omodel_View.HBarCode;
            oTempMian.HBatchNo = oBarCodeBill.omodel_View.HBatchNo;
            oTempMian.HMTONo = oBarCodeBill.omodel_View.HMTONo;
            oTempMian.HWhID = HWhID;
            oTempMian.HStockPlaceID = HSPID;
            oTempMian.HSourceInterID = oBarCodeBill.omodel_View.HSourceInterID;
            oTempMian.HSourceEntryID = oBarCodeBill.omodel_View.HSourceEntryID;
            oTempMian.HSourceBillNo = oBarCodeBill.omodel_View.HSourceBillNo;
            // Either the source lookup above set this, or it is the value the caller passed.
            oTempMian.HSourceBillType = HSourceBillType;

            oTempMian.HRedBlueFlag = HRedBlueFlag;
            oTempMian.HPieceQty = 1;
            oTempMian.HSTOCKORGID = HOWNERID;
            oTempMian.HOWNERID = HOWNERID;

            if (set_SavePonderationBillMain_Temp_Select_Qty(oTempMian, HQty, ref sErrMsg))
            {

            }
            else
            {
                sErrMsg = "扫描失败！" + sErrMsg;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Classifies a barcode scanned on an inbound bill. With WMS_OneKeyMode "N", every scan is
        /// a material barcode. Otherwise the first three characters select a row in Xt_BarCodeType:
        /// </summary>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, string HSourceBillType, long HOWNERID, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            Model.ClsKf_ICStockBill_WMS oModelKf_IcStockBill = new Model.ClsKf_ICStockBill_WMS();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
            // Receivers for the source and party details filled by the material-scan method.
            string sHSourceBillNo = ""; string sHSourceBillType = ""; long sHSupID = 0; string sHSupName = ""; long sHDeptID = 0; string sHDeptName = "";

            Pub_Class.ClsXt_SystemParameter clsXtSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (!clsXtSystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }
            // ToUpper makes "n" behave like "N". The same test is repeated in the other classifier
            // methods.
            if (clsXtSystemParameter.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                if (set_SavePonderationBillMain_Temp_BarCode_Fast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sHSourceBillNo, ref sHSourceBillType, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                {
                    oModelKf_IcStockBill.HSourceBillType = sHSourceBillType;
                    oModelKf_IcStockBill.HSourceBillNo = sHSourceBillNo;
                    oModelKf_IcStockBill.HSupID = sHSupID;
                    oModelKf_IcStockBill.HSupName = sHSupName;
                    oModelKf_IcStockBill.HDeptID = sHDeptID;
                    oModelKf_IcStockBill.HDeptName = sHDeptName;

                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                // On success the model carries only the source and party fields. HBarType is not
                // assigned on this path.
                return oModelKf_IcStockBill;
            }
            else 
            {
                string sRedBlueFlag = "蓝字";
                if (HRedBlueFlag)
                {
                    sRedBlueFlag = "红字";
                }
                else
                {
                    sRedBlueFlag = "蓝字";

                }
                //检查源单条码类型
                System.Data.DataSet sDataSetNumber = clscn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
                // An unknown prefix is not an error. The scan falls back to the material-barcode
                // path.
                if (sDataSetNumber == null || sDataSetNumber.Tables[0].Rows.Count == 0)
                {
                    if (set_SavePonderationBillMain_Temp_BarCode_Fast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sHSourceBillNo, ref sHSourceBillType, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                    {
                        oModelKf_IcStockBill.HSourceBillType = sHSourceBillType;
                        oModelKf_IcStockBill.HSourceBillNo = sHSourceBillNo;
                        oModelKf_IcStockBill.HSupID = sHSupID;
                        oModelKf_IcStockBill.HSupName = sHSupName;
                        oModelKf_IcStockBill.HDeptID = sHDeptID;
                        oModelKf_IcStockBill.HDeptName = sHDeptName;

                    }
                    else
                    {
                        sErrMsg = "扫描失败！" + sErrMsg;
                        return null;
                    }
                    return oModelKf_IcStockBill;
                }
                string sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["HSourceName"]);
                string sHBarCodeType = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["BarCodeType"]);
                if (sHBarCodeType == "基础资料条码")
                {
                    if (sHSourceName == "仓库")
                    {
                        DAL.ClsIF_Warehouse_View oWHView = new DAL.ClsIF_Warehouse_View();
                        int HItemID = 0;
                        // The text after the three-character prefix must parse as an int item ID.
                        // For example, a prefix followed by "57" looks up warehouse 57.
                        // Non-numeric text gives the "错误的" message, and an ID with no record gives
                        // the "无效" one.
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oWHView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓库条码";
                                oModelKf_IcStockBill.HWhID = oWHView.omodel.HItemID;
                                oModelKf_IcStockBill.HWhNumber = oWHView.omodel.HNumber;
                                oModelKf_IcStockBill.HWhName = oWHView.omodel.HName;
                                oModelKf_IcStockBill.HSPFlag = oWHView.omodel.HIsStockMgr;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓库条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的仓库条码！";
                            return null;
                        }

                    }
                    else if (sHSourceName == "仓位")
                    {
                        DAL.ClsIF_StockPlace_View oSPView = new DAL.ClsIF_StockPlace_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oSPView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓位条码";
                                oModelKf_IcStockBill.HSPID = oSPView.omodel.HItemID;
                                oModelKf_IcStockBill.HSPNumber = oSPView.omodel.HNumber;
                                oModelKf_IcStockBill.HSPName = oSPView.omodel.HName;
                                // A place barcode also returns its warehouse, so one scan sets
                                // both.
                                oModelKf_IcStockBill.HWhID = oSPView.omodel.HWHID;
                                oModelKf_IcStockBill.HWhNumber = oSPView.omodel.HWhNumber;
                                oModelKf_IcStockBill.HWhName = oSPView.omodel.HWhName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓位条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的仓位条码！";
                            return null;
                        }

                    }
                    else if (sHSourceName == "部门")
                    {
                        DAL.ClsIF_Department_View oDeptView = new DAL.ClsIF_Department_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oDeptView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "部门条码";
                                oModelKf_IcStockBill.HDeptID = oDeptView.omodel.HItemID;
                                oModelKf_IcStockBill.HDeptNumber = oDeptView.omodel.HNumber;
                                oModelKf_IcStockBill.HDeptName = oDeptView.omodel.HName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效部门条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的部门条码！";
                            return null;
                        }

                    }
                    else
                    {
                        sErrMsg = "无效基础资料条码！";
                        return null;
                    }
                }
                else if (sHBarCodeType == "源单条码")
                {
                    // The second lookup adds the bill type. The prefix must be registered as a
                    // source for this bill type, not merely exist.
                    System.Data.DataSet sDataSetSourceName = clscn.RunProcReturn(" select HSourceName from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "' and HBillType= '" + SqlText(HBillType) + "'", "Xt_BarCodeType");
                    if (sDataSetSourceName == null || sDataSetSourceName.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "所扫源单条码不属于此模块源单范围！";
                        return null;
                    }
                    else
                    {
                        sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetSourceName.Tables[0].Rows[0]["HSourceName"]);
                        // A source barcode is accepted only before any material row is scanned on
                        // the bill.
                        if (SourceFlag)
                        {
                            sErrMsg = "明细信息列表已有扫码记录，不允许多次扫描源单条码！";
                            return null;
                        }
                        // Each source name is accepted only together with its bill type. Any other
                        // pairing falls to the "源单类型名称设置不正确" branch.
                        if (sHSourceName == "生产任务单" && HBillType == "1202")
                        {
                            DAL.Cls_S_IF_ICMOBill_Lite oIC_MoBillLite = new DAL.Cls_S_IF_ICMOBill_Lite();
                            System.Data.DataSet sDataset;
                            // The pattern has a leading % only, so it matches any bill number that
                            // ends with the scanned text. For example, a scan of "001" also
                            // matches a number ending in "1001". Only the first returned row is
                            // used.
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oIC_MoBillLite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                // HSupID and HDeptID must be non-null here, because
                                // Convert.ToInt64 throws InvalidCastException on DBNull. The
                                // string columns turn DBNull into an empty string.
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "采购订单" && HBillType == "1201")
                        {
                            DAL.Cls_S_IF_POOrderBill_Lite oIC_MoBillLite = new DAL.Cls_S_IF_POOrderBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oIC_MoBillLite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "收料通知单" && HBillType == "1201")
                        {
                            DAL.Cls_S_IF_POStockInBill_Lite oPOStockInBill_Lite = new DAL.Cls_S_IF_POStockInBill_Lite();
                            System.Data.DataSet sDataset;
                            // Same list as the 收料通知单-委外 branch, but filtered to HBillSubType
                            // 12510. isnull turns a NULL subtype into 0, which never matches.
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "' and isnull(HBillSubType,0)=12510 ";
                            sDataset = oPOStockInBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }

                        }
                        else if (sHSourceName == "委外订单" && HBillType == "1210")
                        {
                            DAL.Cls_S_IF_WWOrderBill_Lite oWWOrderBill_lite = new DAL.Cls_S_IF_WWOrderBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oWWOrderBill_lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        
                        }
                        else if (sHSourceName == "收料通知单-委外" && HBillType == "1210")
                        {
                            DAL.Cls_S_IF_POStockInBill_Lite oPOStockInBill_Lite = new DAL.Cls_S_IF_POStockInBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "' and isnull(HBillSubType,0)=12511 ";
                            sDataset = oPOStockInBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        
                        
                        }
                        else
                        {
                            sErrMsg = "源单类型名称设置不正确！";
                            return null;
                        }
                        //保存源单
                        if (oPonderationBillMain_TempCtl.AddNew_Source(HBillID, HBillNo, HBillType, oModelKf_IcStockBill.HSourceBillNo, oModelKf_IcStockBill.HSourceBillType, sRedBlueFlag, ref sErrMsg))
                        {
                            return oModelKf_IcStockBill;
                        }
                        else
                        {
                            sErrMsg = "保存源单信息失败！" + sErrMsg;
                            return null;
                        }
                    }
                }
                else
                {
                    sErrMsg = "无效条码类型！";
                    return null;
                }
            }
        }
        /// <summary>
        /// Outbound material scan without the one-key source steps, and with no try/catch. A
        /// sourceless scan is refused for bill type 1205 and otherwise saved with source bill type
        /// "-1".
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_BarCode_OutFast(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, string HSourceBillType, long HOWNERID, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
            double sDouleQty = 0;
            // SourceFlag false means nothing is scanned on this bill yet, so there is no known
            // source bill.
            if (!SourceFlag)
            {
                if (HBillType == "1205")
                {
                    sErrMsg = "不允许无源单出库，请先扫描源单！";
                    return false;
                }
                HSourceBillType = "-1";
            }
            if (sBarCode.CompareTo("#") > 0)
            {
                string[] sBarCcodeAry = sBarCode.Split(Convert.ToChar("#"));
                sBarCode = sBarCcodeAry[0];
            }
            DAL.ClsGy_BarCodeBill_View oBarCodeBill = new DAL.ClsGy_BarCodeBill_View();
            if (oBarCodeBill.GetInfoByNumber_View(sBarCode))
            {
                System.Data.DataSet sDataSetID = clscn.RunProcReturn("exec h_p_WMS_GetBarCodeSourceInterID " + HBillID.ToString() + ",'" + SqlText(sBarCode) + "' ", "h_p_WMS_GetBarCodeSourceInterID");
                if (sDataSetID == null || sDataSetID.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "扫描物料条码后有源单自动获取一行源单信息，未知错误！";
                    return false;

                }
                oBarCodeBill.omodel_View.HSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetID.Tables[0].Rows[0]["HSourceBillNo"]);
                oBarCodeBill.omodel_View.HSourceEntryID = Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0]["HSourceEntryID"]);
                oBarCodeBill.omodel_View.HSourceInterID = Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0]["HSourceInterID"]);
                oBarCodeBill.omodel_View.HinitQty = Pub_Class.ClsPub.isDoule(sDataSetID.Tables[0].Rows[0]["HQtyMust"]);
                // Non-zero status fails only when a source bill number was passed and rows already
                // exist. The source values are copied regardless.
                if (Pub_Class.ClsPub.isLong(sDataSetID.Tables[0].Rows[0][0]) != 0)
                {
                    if (HSourceBillNo != "" && SourceFlag)
                    {
                        sErrMsg = "该物料并不存在于此明细信息中，请确认物料无误后重新扫描！";
                        return false;
                    }
                }
            }
            else
            {
                sErrMsg = "无效条码";
                return false;
            }
            if (oBarCodeBill.omodel_View.HBarCodeType != "托盘条码")
            {
                if (oBarCodeBill.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && oBarCodeBill.omodel_View.HQty < HQty)
                {
                    sDouleQty = oBarCodeBill.omodel_View.HQty;
                }
                else if (HQty > 0)
                {
                    sDouleQty = HQty;
                }
                else
                {
                    sDouleQty = oBarCodeBill.omodel_View.HQty;
                }
                // Blue-flag scans check stock before saving. Red-flag scans take warehouse and
                // place from the bill and then go through IsBarCode.
                // set_SavePonderationBillMain_Temp_BarCode_Fast branches the other way round.
                if (!HRedBlueFlag)
                {
                    //保存时检查库存
                    if (oBarCodeBill.omodel_View.HBarCodeType != "唯一条码")
                    {
                        if (HWhID == 0)
                        {
                            sErrMsg = "仓库没有选择！";
                            return false;
                        }
                        System.Data.DataSet sDataSet = clscn.RunProcReturn(" select HSPFlag from Gy_Warehouse where HItemID= " + HWhID.ToString(), "Gy_Warehouse");
                        if (sDataSet == null || sDataSet.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "仓库内码错误！";
                            return false;

                        }
                        if (HSPID == 0 && Pub_Class.ClsPub.isBool(sDataSet.Tables[0].Rows[0]["HSPFlag"]))
                        {
                            sErrMsg = "仓位没有选择！";
                            return false;
                        }

                    }
                    else
                    {
                        DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();

                        // Same by-ref contract: sDouleQty returns the stock found, and HWhID/HSPID
                        // may be replaced.
                        if (!oPonderationBillMain_Temp_View.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sDouleQty, ref sDouleQty))
                        {
                            if (sDouleQty == 0)
                            {
                                sErrMsg = "无库存！";
                                return false;
                            }
                            sErrMsg = "库存不足，已获取实际库存数量！";
                        }
                    }
                }
                else
                {
                    //获取条码仓库仓位
                    System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_GetBillWHID "+HBillID.ToString()+",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                    // Status 0 supplies the bill's warehouse and place. Any other status returns
                    // HRemark.
                    if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                        return false;

                    }
                    if (Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0][0]) == 0)
                    {
                        HWhID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HWHID"]);
                        HSPID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HSPID"]);

                    }
                    else
                    {
                        sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSP.Tables[0].Rows[0]["HRemark"]);
                        return false;
                    }

                    //没调整数量，直接从条码档案拿数据，扫描出库如果超过库存数量红字提示
                    if (oPonderationBillMain_TempCtl.IsBarCode(sBarCode, HBillType, HRedBlueFlag, ref sDouleQty, ref sErrMsg))
                    {

                    }
                    else
                    {
                        return false;
                    }
                }
            }
            oTempMian.HInterID = HBillID;
            oTempMian.HBillNo = HBillNo;
            oTempMian.HBillType = HBillType;
            oTempMian.HMaker = HMaker;

            oTempMian.HMaterID = oBarCodeBill.omodel_View.HMaterID;
            oTempMian.HAuxPropID = oBarCodeBill.omodel_View.HAuxPropID;
            oTempMian.HErpClsID = oBarCodeBill.omodel_View.HErpClsID;
            oTempMian.HQty = sDouleQty;
            oTempMian.HQtyMust = oBarCodeBill.omodel_View.HinitQty;
            oTempMian.HBarCode = oBarCodeBill.omodel_View.HBarCode;
            oTempMian.HBatchNo = oBarCodeBill.omodel_View.HBatchNo;
            oTempMian.HMTONo = oBarCodeBill.omodel_View.HMTONo;
            oTempMian.HWhID = HWhID;
            oTempMian.HStockPlaceID = HSPID;
            oTempMian.HSourceInterID = oBarCodeBill.omodel_View.HSourceInterID;
            oTempMian.HSourceEntryID = oBarCodeBill.omodel_View.HSourceEntryID;
            oTempMian.HSourceBillNo = oBarCodeBill.omodel_View.HSourceBillNo;
            oTempMian.HSourceBillType = HSourceBillType;

            oTempMian.HRedBlueFlag = HRedBlueFlag;
            oTempMian.HPieceQty = 1;
            oTempMian.HSTOCKORGID = HOWNERID;
            oTempMian.HOWNERID = HOWNERID;
            //扫描物料条码存入临时表时判断仓库仓位是否正确
            System.Data.DataSet sDataSetFlag = clscn.RunProcReturn("exec h_p_WMS_CheckWHandSP " + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_CheckWHandSP");
            if (sDataSetFlag == null || sDataSetFlag.Tables[0].Rows.Count == 0)
            {
                sErrMsg = "扫描物料条码存入临时表时判断仓库仓位是否正确,未知错误！";
                return false;

            }
            // Only status 1 blocks the insert.
            if (Pub_Class.ClsPub.isLong(sDataSetFlag.Tables[0].Rows[0][0]) == 1)
            {
                sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetFlag.Tables[0].Rows[0]["HRemark"]);
                return false;

            }
            if (set_SavePonderationBillMain_Temp_Select_Qty(oTempMian, HQty, ref sErrMsg))
            {

            }
            else
            {
                sErrMsg = "扫描失败！" + sErrMsg;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Outbound counterpart of get_CheckTypeByBarCode, using the outbound source names. In
        /// one-key mode "N", a successful material scan returns an empty model.
        /// </summary>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode_Out(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, string HSourceBillType, long HOWNERID, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            Model.ClsKf_ICStockBill_WMS oModelKf_IcStockBill = new Model.ClsKf_ICStockBill_WMS();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
            Pub_Class.ClsXt_SystemParameter clsXtSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (!clsXtSystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }
            if (clsXtSystemParameter.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                //保存时检查库存
                if (set_SavePonderationBillMain_Temp_BarCode_OutFast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sErrMsg))
                {

                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                // No field of the model is assigned on this path.
                return oModelKf_IcStockBill;

            }
            else
            {
                string sRedBlueFlag = "蓝字";
                if (HRedBlueFlag)
                {
                    sRedBlueFlag = "红字";
                }
                else
                {
                    sRedBlueFlag = "蓝字";

                }
                //检查源单条码类型
                System.Data.DataSet sDataSetNumber = clscn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
                // An unknown prefix falls back to the outbound material scan. The prefix lookup
                // needs at least three characters in sBarCode.
                if (sDataSetNumber == null || sDataSetNumber.Tables[0].Rows.Count == 0)
                {
                    //保存时检查库存
                    if (set_SavePonderationBillMain_Temp_BarCode_OutFast(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sErrMsg))
                    {

                    }
                    else
                    {
                        sErrMsg = "扫描失败！" + sErrMsg;
                        return null;
                    }
                    return oModelKf_IcStockBill;
                }
                string sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["HSourceName"]);
                string sHBarCodeType = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["BarCodeType"]);
                if (sHBarCodeType == "基础资料条码")
                {
                    if (sHSourceName == "仓库")
                    {
                        DAL.ClsIF_Warehouse_View oWHView = new DAL.ClsIF_Warehouse_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oWHView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓库条码";
                                oModelKf_IcStockBill.HWhID = oWHView.omodel.HItemID;
                                oModelKf_IcStockBill.HWhNumber = oWHView.omodel.HNumber;
                                oModelKf_IcStockBill.HWhName = oWHView.omodel.HName;
                                oModelKf_IcStockBill.HSPFlag = oWHView.omodel.HIsStockMgr;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓库条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的仓库条码！";
                            return null;
                        }

                    }
                    else if (sHSourceName == "仓位")
                    {
                        DAL.ClsIF_StockPlace_View oSPView = new DAL.ClsIF_StockPlace_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oSPView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓位条码";
                                oModelKf_IcStockBill.HSPID = oSPView.omodel.HItemID;
                                oModelKf_IcStockBill.HSPNumber = oSPView.omodel.HNumber;
                                oModelKf_IcStockBill.HSPName = oSPView.omodel.HName;
                                oModelKf_IcStockBill.HWhID = oSPView.omodel.HWHID;
                                oModelKf_IcStockBill.HWhNumber = oSPView.omodel.HWhNumber;
                                oModelKf_IcStockBill.HWhName = oSPView.omodel.HWhName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓位条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的仓位条码！";
                            return null;
                        }

                    }
                    else if (sHSourceName == "部门")
                    {
                        DAL.ClsIF_Department_View oDeptView = new DAL.ClsIF_Department_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oDeptView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "部门条码";
                                oModelKf_IcStockBill.HDeptID = oDeptView.omodel.HItemID;
                                oModelKf_IcStockBill.HDeptNumber = oDeptView.omodel.HNumber;
                                oModelKf_IcStockBill.HDeptName = oDeptView.omodel.HName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效部门条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的部门条码！";
                            return null;
                        }

                    }
                    else
                    {
                        sErrMsg = "无效基础资料条码！";
                        return null;
                    }
                }
                else if (sHBarCodeType == "源单条码")
                {
                    System.Data.DataSet sDataSetSourceName = clscn.RunProcReturn(" select HSourceName from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "' and HBillType= '" + SqlText(HBillType) + "'", "Xt_BarCodeType");
                    if (sDataSetSourceName == null || sDataSetSourceName.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "所扫源单条码不属于此模块源单范围！";
                        return null;
                    }
                    else
                    {
                        sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetSourceName.Tables[0].Rows[0]["HSourceName"]);
                        // A source barcode is refused once material rows exist on the bill.
                        if (SourceFlag)
                        {
                            sErrMsg = "明细信息列表已有扫码记录，不允许多次扫描源单条码！";
                            return null;
                        }
                        //************************出库源单条码*******************************
                        if (sHSourceName == "生产任务单-投料" && HBillType == "1204")
                        {
                            DAL.Cls_S_IF_PPBomBillList_Lite oIC_MoBillLite = new DAL.Cls_S_IF_PPBomBillList_Lite();
                            System.Data.DataSet sDataset;
                            // Trailing match on the bill number, first row used, as in the inbound
                            // method.
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oIC_MoBillLite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "销售订单" && HBillType == "1205")
                        {
                            DAL.Cls_S_IF_SEOrderBill_Lite oSEOrderBill = new DAL.Cls_S_IF_SEOrderBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oSEOrderBill.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "发货通知单" && HBillType == "1205")
                        {
                            DAL.Cls_S_IF_SeOutStockBill_Lite oSeOutStockBill = new DAL.Cls_S_IF_SeOutStockBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oSeOutStockBill.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "委外订单-投料" && HBillType == "1211")
                        {
                            DAL.Cls_S_IF_WWPPBomBill_Lite oWWPPBomBill_Lite = new DAL.Cls_S_IF_WWPPBomBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oWWPPBomBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else
                        {
                            sErrMsg = "源单类型名称设置不正确！";
                            return null;
                        }
                        //保存源单
                        if (oPonderationBillMain_TempCtl.AddNew_Source(HBillID, HBillNo, HBillType, oModelKf_IcStockBill.HSourceBillNo, oModelKf_IcStockBill.HSourceBillType, sRedBlueFlag, ref sErrMsg))
                        {
                            return oModelKf_IcStockBill;
                        }
                        else
                        {
                            sErrMsg = "保存源单信息失败！" + sErrMsg;
                            return null;
                        }
                    }
                }
                else
                {
                    sErrMsg = "无效条码类型！";
                    return null;
                }
            }
        }

        /// <summary>
        /// Classifier for the multi-source inbound module. Source barcodes are refused. Material
        /// scans go through set_SavePonderationBillMain_Temp_BarCode_MulSource, then the saved
        /// row's owner, warehouse and place are read back.
        /// </summary>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode_MulSource(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, string HSourceBillType, long HOWNERID,bool sXFFlag,bool sJDPFlag, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            Model.ClsKf_ICStockBill_WMS oModelKf_IcStockBill = new Model.ClsKf_ICStockBill_WMS();
            Pub_Class.ClsXt_SystemParameter clsXtSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (!clsXtSystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }
            if (clsXtSystemParameter.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                if (set_SavePonderationBillMain_Temp_BarCode_MulSource(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, HSourceBillType, HOWNERID, sXFFlag,sJDPFlag, ref sErrMsg))
                {
                    if (sXFFlag)
                    {
                        // Adds the same "-XF" suffix that
                        // set_SavePonderationBillMain_Temp_BarCode_MulSource put on the saved row.
                        // Without it, h_p_Kf_GetOrgandWHSPByTemp_CLD would look up the plain
                        // barcode and find no row.
                        sBarCode = sBarCode + "-XF";
                    }
                    // An empty result fails the scan even though the row was already inserted by
                    // the call above.
                    System.Data.DataSet sDataSetSP = clscn.RunProcReturn("exec h_p_Kf_GetOrgandWHSPByTemp_CLD " + HBillID.ToString() + ",'" + SqlText(sBarCode) + "'", "h_p_Kf_GetOrgandWHSPByTemp_CLD");
                    if (sDataSetSP == null || sDataSetSP.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "获取所扫描条码入库仓库仓位信息失败！";
                        return null;

                    }
                    oModelKf_IcStockBill.HOWNERID = Pub_Class.ClsPub.isLong(sDataSetSP.Tables[0].Rows[0]["HOWNERID"]);
                    oModelKf_IcStockBill.HOWNERNAME = Pub_Class.ClsPub.isStrNull(sDataSetSP.Tables[0].Rows[0]["HOWNERNAME"]);
                    oModelKf_IcStockBill.HWhID = Pub_Class.ClsPub.isLong(sDataSetSP.Tables[0].Rows[0]["HWhID"]);
                    oModelKf_IcStockBill.HWhName = Pub_Class.ClsPub.isStrNull(sDataSetSP.Tables[0].Rows[0]["HWhName"]);
                    oModelKf_IcStockBill.HSPID = Pub_Class.ClsPub.isLong(sDataSetSP.Tables[0].Rows[0]["HSPID"]);
                    oModelKf_IcStockBill.HSPName = Pub_Class.ClsPub.isStrNull(sDataSetSP.Tables[0].Rows[0]["HSPName"]);
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModelKf_IcStockBill;

            }
            else
            {
                //检查源单条码类型
                System.Data.DataSet sDataSetNumber = clscn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
                if (sDataSetNumber == null || sDataSetNumber.Tables[0].Rows.Count == 0)
                {
                    if (set_SavePonderationBillMain_Temp_BarCode_MulSource(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, HSourceBillType, HOWNERID, sXFFlag,sJDPFlag, ref sErrMsg))
                    {
                        // Same suffix rule as in the one-key "N" branch above. The read-back key
                        // must match the stored key.
                        if (sXFFlag)
                        {
                            sBarCode = sBarCode + "-XF";
                        }
                        System.Data.DataSet sDataSetSP = clscn.RunProcReturn("exec h_p_Kf_GetOrgandWHSPByTemp_CLD " + HBillID.ToString() + ",'" + SqlText(sBarCode) + "'", "h_p_Kf_GetOrgandWHSPByTemp_CLD");
                        if (sDataSetSP == null || sDataSetSP.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "获取所扫描条码入库仓库仓位信息失败！";
                            return null;

                        }
                        oModelKf_IcStockBill.HOWNERID = Pub_Class.ClsPub.isLong(sDataSetSP.Tables[0].Rows[0]["HOWNERID"]);
                        oModelKf_IcStockBill.HOWNERNAME = Pub_Class.ClsPub.isStrNull(sDataSetSP.Tables[0].Rows[0]["HOWNERNAME"]);
                        oModelKf_IcStockBill.HWhID = Pub_Class.ClsPub.isLong(sDataSetSP.Tables[0].Rows[0]["HWhID"]);
                        oModelKf_IcStockBill.HWhName = Pub_Class.ClsPub.isStrNull(sDataSetSP.Tables[0].Rows[0]["HWhName"]);
                        oModelKf_IcStockBill.HSPID = Pub_Class.ClsPub.isLong(sDataSetSP.Tables[0].Rows[0]["HSPID"]);
                        oModelKf_IcStockBill.HSPName = Pub_Class.ClsPub.isStrNull(sDataSetSP.Tables[0].Rows[0]["HSPName"]);
                    }
                    else
                    {
                        sErrMsg = "扫描失败！" + sErrMsg;
                        return null;
                    }
                    return oModelKf_IcStockBill;
                }
                string sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["HSourceName"]);
                string sHBarCodeType = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["BarCodeType"]);
                if (sHBarCodeType == "基础资料条码")
                {
                    if (sHSourceName == "仓库")
                    {
                        DAL.ClsIF_Warehouse_View oWHView = new DAL.ClsIF_Warehouse_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oWHView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓库条码";
                                oModelKf_IcStockBill.HWhID = oWHView.omodel.HItemID;
                                oModelKf_IcStockBill.HWhNumber = oWHView.omodel.HNumber;
                                oModelKf_IcStockBill.HWhName = oWHView.omodel.HName;
                                oModelKf_IcStockBill.HSPFlag = oWHView.omodel.HIsStockMgr;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓库条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的仓库条码！";
                            return null;
                        }

                    }
                    else if (sHSourceName == "仓位")
                    {
                        DAL.ClsIF_StockPlace_View oSPView = new DAL.ClsIF_StockPlace_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oSPView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓位条码";
                                oModelKf_IcStockBill.HSPID = oSPView.omodel.HItemID;
                                oModelKf_IcStockBill.HSPNumber = oSPView.omodel.HNumber;
                                oModelKf_IcStockBill.HSPName = oSPView.omodel.HName;
                                oModelKf_IcStockBill.HWhID = oSPView.omodel.HWHID;
                                oModelKf_IcStockBill.HWhNumber = oSPView.omodel.HWhNumber;
                                oModelKf_IcStockBill.HWhName = oSPView.omodel.HWhName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓位条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的仓位条码！";
                            return null;
                        }

                    }
                    else if (sHSourceName == "部门")
                    {
                        DAL.ClsIF_Department_View oDeptView = new DAL.ClsIF_Department_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oDeptView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "部门条码";
                                oModelKf_IcStockBill.HDeptID = oDeptView.omodel.HItemID;
                                oModelKf_IcStockBill.HDeptNumber = oDeptView.omodel.HNumber;
                                oModelKf_IcStockBill.HDeptName = oDeptView.omodel.HName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效部门条码！";
                                return null;
                            }

                        }
                        else
                        {
                            sErrMsg = "错误的部门条码！";
                            return null;
                        }

                    }
                    else
                    {
                        sErrMsg = "无效基础资料条码！";
                        return null;
                    }
                }
                else if (sHBarCodeType == "源单条码")
                {
                    // Multi-source bills take source data from each barcode, so a source barcode
                    // is refused outright.
                    sErrMsg = "多源单模块，无须扫描源单条码！";
                    return null;
                }
                else
                {
                    sErrMsg = "无效条码类型！";
                    return null;
                }
            }
        }
        /// <summary>
        /// Combined entry point covering inbound and outbound source names in one list. The order
        /// is: company-specific routing for 1205/1247, then one-key mode, then prefix
        /// classification.
        /// </summary>
        public Model.ClsKf_ICStockBill_WMS get_CheckTypeByBarCode_All(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag, string HSourceBillNo, string HSourceBillType, long HOWNERID, string HExpressNumber, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            Model.ClsKf_ICStockBill_WMS oModelKf_IcStockBill = new Model.ClsKf_ICStockBill_WMS();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
            // sHBarType is filled only by the RalnoTix route.
            string sHSourceBillNo = ""; string sHSourceBillType = ""; long sHSupID = 0; string sHSupName = ""; long sHDeptID = 0; string sHDeptName = ""; string sHBarType = "";

            Pub_Class.ClsXt_SystemParameter clsXtSystemParameter = new Pub_Class.ClsXt_SystemParameter();
            if (!clsXtSystemParameter.ShowBill(ref sErrMsg))
            {
                sErrMsg = "获取系统参数失败！ " + sErrMsg;
                return null;
            }
            // For bill types 1205 and 1247, the configured company-name parameter sends every scan
            // to set_SavePonderationBillMain_Temp_RalnoTix. This test runs before the one-key mode
            // test below, so that mode has no effect on this route.
            if ((HBillType == "1205" || HBillType == "1247") && clsXtSystemParameter.omodel.WMS_CampanyName == "altatia")
            {
                if (set_SavePonderationBillMain_Temp_RalnoTix(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, HExpressNumber, ref sHSourceBillNo, ref sHSourceBillType, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sHBarType, ref sErrMsg))
                {
                    oModelKf_IcStockBill.HBarType = sHBarType;
                    oModelKf_IcStockBill.HSourceBillType = sHSourceBillType;
                    oModelKf_IcStockBill.HSourceBillNo = sHSourceBillNo;
                    oModelKf_IcStockBill.HSupID = sHSupID;
                    oModelKf_IcStockBill.HSupName = sHSupName;
                    oModelKf_IcStockBill.HDeptID = sHDeptID;
                    oModelKf_IcStockBill.HDeptName = sHDeptName;
                }
                else
                {
                    sErrMsg = "！" + sErrMsg;
                    return null;
                }
                return oModelKf_IcStockBill;
            }
            if (clsXtSystemParameter.omodel.WMS_OneKeyMode.ToUpper() == "N")
            {
                // Uses the full scan path, set_SavePonderationBillMain_Temp_BarCode, rather than
                // the fast one used by get_CheckTypeByBarCode.
                if (set_SavePonderationBillMain_Temp_BarCode(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sHSourceBillNo, ref sHSourceBillType, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                {
                    oModelKf_IcStockBill.HSourceBillType = sHSourceBillType;
                    oModelKf_IcStockBill.HSourceBillNo = sHSourceBillNo;
                    oModelKf_IcStockBill.HSupID = sHSupID;
                    oModelKf_IcStockBill.HSupName = sHSupName;
                    oModelKf_IcStockBill.HDeptID = sHDeptID;
                    oModelKf_IcStockBill.HDeptName = sHDeptName;
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return null;
                }
                return oModelKf_IcStockBill;
            }
            else
            {
                string sRedBlueFlag = "蓝字";
                if (HRedBlueFlag)
                {
                    sRedBlueFlag = "红字";
                }
                else
                {
                    sRedBlueFlag = "蓝字";
                }
                //检查源单条码类型
                System.Data.DataSet sDataSetNumber = clscn.RunProcReturn(" select HSourceName,BarCodeType from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "'", "Xt_BarCodeType");
                if (sDataSetNumber == null || sDataSetNumber.Tables[0].Rows.Count == 0)
                {
                    if (set_SavePonderationBillMain_Temp_BarCode(sBarCode, HBillID, HBillType, HBillNo, HMaker, HWhID, HSPID, HQty, HRedBlueFlag, SourceFlag, HSourceBillNo, HSourceBillType, HOWNERID, ref sHSourceBillNo, ref sHSourceBillType, ref sHSupID, ref sHSupName, ref sHDeptID, ref sHDeptName, ref sErrMsg))
                    {
                        oModelKf_IcStockBill.HSourceBillType = sHSourceBillType;
                        oModelKf_IcStockBill.HSourceBillNo = sHSourceBillNo;
                        oModelKf_IcStockBill.HSupID = sHSupID;
                        oModelKf_IcStockBill.HSupName = sHSupName;
                        oModelKf_IcStockBill.HDeptID = sHDeptID;
                        oModelKf_IcStockBill.HDeptName = sHDeptName;
                    }
                    else
                    {
                        sErrMsg = "扫描失败！" + sErrMsg;
                        return null;
                    }
                    return oModelKf_IcStockBill;
                }
                string sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["HSourceName"]);
                string sHBarCodeType = Pub_Class.ClsPub.isStrNull(sDataSetNumber.Tables[0].Rows[0]["BarCodeType"]);
                if (sHBarCodeType == "基础资料条码")
                {
                    if (sHSourceName == "仓库")
                    {
                        DAL.ClsIF_Warehouse_View oWHView = new DAL.ClsIF_Warehouse_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oWHView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓库条码";
                                oModelKf_IcStockBill.HWhID = oWHView.omodel.HItemID;
                                oModelKf_IcStockBill.HWhNumber = oWHView.omodel.HNumber;
                                oModelKf_IcStockBill.HWhName = oWHView.omodel.HName;
                                oModelKf_IcStockBill.HSPFlag = oWHView.omodel.HIsStockMgr;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓库条码！";
                                return null;
                            }
                        }
                        else
                        {
                            sErrMsg = "错误的仓库条码！";
                            return null;
                        }
                    }
                    else if (sHSourceName == "仓位")
                    {
                        DAL.ClsIF_StockPlace_View oSPView = new DAL.ClsIF_StockPlace_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oSPView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "仓位条码";
                                oModelKf_IcStockBill.HSPID = oSPView.omodel.HItemID;
                                oModelKf_IcStockBill.HSPNumber = oSPView.omodel.HNumber;
                                oModelKf_IcStockBill.HSPName = oSPView.omodel.HName;
                                oModelKf_IcStockBill.HWhID = oSPView.omodel.HWHID;
                                oModelKf_IcStockBill.HWhNumber = oSPView.omodel.HWhNumber;
                                oModelKf_IcStockBill.HWhName = oSPView.omodel.HWhName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效仓位条码！";
                                return null;
                            }
                        }
                        else
                        {
                            sErrMsg = "错误的仓位条码！";
                            return null;
                        }
                    }
                    else if (sHSourceName == "部门")
                    {
                        DAL.ClsIF_Department_View oDeptView = new DAL.ClsIF_Department_View();
                        int HItemID = 0;
                        if (int.TryParse(sBarCode.Remove(0, 3), out HItemID))
                        {
                            if (oDeptView.GetInfoByID(HItemID))
                            {
                                oModelKf_IcStockBill.HBarType = "部门条码";
                                oModelKf_IcStockBill.HDeptID = oDeptView.omodel.HItemID;
                                oModelKf_IcStockBill.HDeptNumber = oDeptView.omodel.HNumber;
                                oModelKf_IcStockBill.HDeptName = oDeptView.omodel.HName;
                                return oModelKf_IcStockBill;
                            }
                            else
                            {
                                sErrMsg = "无效部门条码！";
                                return null;
                            }
                        }
                        else
                        {
                            sErrMsg = "错误的部门条码！";
                            return null;
                        }
                    }
                    else
                    {
                        sErrMsg = "无效基础资料条码！";
                        return null;
                    }
                }
                else if (sHBarCodeType == "源单条码")
                {
                    // The prefix must be registered as a source for this bill type.
                    System.Data.DataSet sDataSetSourceName = clscn.RunProcReturn(" select HSourceName from Xt_BarCodeType where HSourceNumber= '" + SqlText(sBarCode.Substring(0, 3)) + "' and HBillType= '" + SqlText(HBillType) + "'", "Xt_BarCodeType");
                    if (sDataSetSourceName == null || sDataSetSourceName.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "所扫源单条码不属于此模块源单范围！";
                        return null;
                    }
                    else
                    {
                        sHSourceName = Pub_Class.ClsPub.isStrNull(sDataSetSourceName.Tables[0].Rows[0]["HSourceName"]);
                        if (SourceFlag)
                        {
                            sErrMsg = "明细信息列表已有扫码记录，不允许多次扫描源单条码！";
                            return null;
                        }
                        if (sHSourceName == "生产任务单" && HBillType == "1202")
                        {
                            DAL.Cls_S_IF_ICMOBill_Lite oIC_MoBillLite = new DAL.Cls_S_IF_ICMOBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oIC_MoBillLite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "采购订单" && HBillType == "1201")
                        {
                            DAL.Cls_S_IF_POOrderBill_Lite oPOOrderBill_Lite = new DAL.Cls_S_IF_POOrderBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oPOOrderBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "收料通知单" && HBillType == "1201")
                        {
                            DAL.Cls_S_IF_POStockInBill_Lite oPOStockInBill_Lite = new DAL.Cls_S_IF_POStockInBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "' and isnull(HBillSubType,0)=12510 ";
                            sDataset = oPOStockInBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "委外订单" && HBillType == "1210")
                        {
                            DAL.Cls_S_IF_WWOrderBill_Lite oWWOrderBill_lite = new DAL.Cls_S_IF_WWOrderBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oWWOrderBill_lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "收料通知单-委外" && HBillType == "1210")
                        {
                            DAL.Cls_S_IF_POStockInBill_Lite oPOStockInBill_Lite = new DAL.Cls_S_IF_POStockInBill_Lite();
                            System.Data.DataSet sDataset;
                            // Same list as the 收料通知单 branch, but filtered to subtype 12511 instead
                            // of 12510.
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "' and isnull(HBillSubType,0)=12511 ";
                            sDataset = oPOStockInBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "生产任务单-投料" && HBillType == "1204")
                        {
                            // From here on, the list also admits the outbound source names of
                            // get_CheckTypeByBarCode_Out, each tied to its own bill type.
                            DAL.Cls_S_IF_PPBomBillList_Lite oPPBomBillList_Lite = new DAL.Cls_S_IF_PPBomBillList_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oPPBomBillList_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "销售订单" && HBillType == "1205")
                        {
                            DAL.Cls_S_IF_SEOrderBill_Lite oSEOrderBill = new DAL.Cls_S_IF_SEOrderBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oSEOrderBill.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "发货通知单" && HBillType == "1205")
                        {
                            DAL.Cls_S_IF_SeOutStockBill_Lite oSeOutStockBill = new DAL.Cls_S_IF_SeOutStockBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oSeOutStockBill.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else if (sHSourceName == "委外订单-投料" && HBillType == "1211")
                        {
                            DAL.Cls_S_IF_WWPPBomBill_Lite oWWPPBomBill_Lite = new DAL.Cls_S_IF_WWPPBomBill_Lite();
                            System.Data.DataSet sDataset;
                            string sWhere = " Where 单据号 like '%" + SqlText(sBarCode) + "'";
                            sDataset = oWWPPBomBill_Lite.DisSourceBillList(sWhere);
                            if (sDataset == null || sDataset.Tables[0].Rows.Count <= 0)
                            {
                                sErrMsg = "没有返回任何记录！";
                                return null;
                            }
                            else
                            {
                                oModelKf_IcStockBill.HBarType = "源单条码";
                                oModelKf_IcStockBill.HSourceBillNo = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillNo"]);
                                oModelKf_IcStockBill.HSourceBillType = Convert.ToString(sDataset.Tables[0].Rows[0]["HBillType"]);
                                oModelKf_IcStockBill.HSupID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HSupID"]);
                                oModelKf_IcStockBill.HSupName = Convert.ToString(sDataset.Tables[0].Rows[0]["HSupName"]);
                                oModelKf_IcStockBill.HDeptID = Convert.ToInt64(sDataset.Tables[0].Rows[0]["HDeptID"]);
                                oModelKf_IcStockBill.HDeptName = Convert.ToString(sDataset.Tables[0].Rows[0]["HDeptName"]);
                            }
                        }
                        else
                        {
                            sErrMsg = "源单类型名称设置不正确！";
                            return null;
                        }
                        //保存源单
                        if (oPonderationBillMain_TempCtl.AddNew_Source(HBillID, HBillNo, HBillType, oModelKf_IcStockBill.HSourceBillNo, oModelKf_IcStockBill.HSourceBillType, sRedBlueFlag, ref sErrMsg))
                        {
                            return oModelKf_IcStockBill;
                        }
                        else
                        {
                            sErrMsg = "保存源单信息失败！" + sErrMsg;
                            return null;
                        }
                    }
                }
                else
                {
                    sErrMsg = "无效条码类型！";
                    return null;
                }
            }
        }
        //多单据入库功能函数
        public bool set_SavePonderationBillMain_Temp_BarCode_MulSource(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, string HSourceBillType,long HOWNERID,bool sXFFlag,bool sJDPFlag, ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            DAL.ClsKF_PonderationBillMain_Temp_Ctl oPonderationBillMain_TempCtl = new DAL.ClsKF_PonderationBillMain_Temp_Ctl();
            Model.ClsKF_PonderationBillMain_Temp oTempMian = new Model.ClsKF_PonderationBillMain_Temp();
            double sDouleQty = 0;
            if (sBarCode.CompareTo("#") > 0)
            {
                string[] sBarCcodeAry = sBarCode.Split(Convert.ToChar("#"));
                sBarCode = sBarCcodeAry[0];
            }
            DAL.ClsGy_BarCodeBill_View oBarCodeBill = new DAL.ClsGy_BarCodeBill_View();
            
            if (oBarCodeBill.GetInfoByNumber_View(sBarCode))
            {
                // Barcodes of any other type return no row here and are refused.
                System.Data.DataSet sDataSetfromSource = clscn.RunProcReturn(" select HSourceBillType from Gy_BarCodeBill where HBarCodeType='唯一条码' and HBarCode='" + SqlText(sBarCode) + "'", "Gy_BarCodeBill");
                if (sDataSetfromSource == null || sDataSetfromSource.Tables[0].Rows.Count == 0)
                {
                    sErrMsg = "条码类型不正确！";
                    return false;

                }
                // The source bill type is compared as text, and only "3710" passes.
                if (Pub_Class.ClsPub.isStrNull(sDataSetfromSource.Tables[0].Rows[0][0]) != "3710")
                {
                    sErrMsg = "条码源单信息错误，所扫条码源单类型必须为生产订单！";
                    return false;

                }

                if (sXFFlag)
                {
                    System.Data.DataSet sDataSetICMO = clscn.RunProcReturn("exec h_p_WMS_GetICMOBillandHMaterID_XF '" + SqlText(sBarCode) + "' ", "h_p_WMS_GetICMOBillandHMaterID_XF");
                    if (sDataSetICMO == null || sDataSetICMO.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "所扫描成品码无相关箱发生产订单，不允许箱发入库！";
                        return false;
                    }
                    // Exactly one matching production order is required. Several matches are
                    // refused rather than picking one.
                    if (sDataSetICMO.Tables[0].Rows.Count != 1)
                    {
                        sErrMsg = "所扫描成品码相关箱发生产订单不唯一，不允许箱发入库！";
                        return false;

                    }
                    oBarCodeBill.omodel_View.HSourceInterID = Pub_Class.ClsPub.isLong(sDataSetICMO.Tables[0].Rows[0]["HInterID"]);
                    oBarCodeBill.omodel_View.HSourceEntryID = Pub_Class.ClsPub.isLong(sDataSetICMO.Tables[0].Rows[0]["HEntryID"]);
                    oBarCodeBill.omodel_View.HSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetICMO.Tables[0].Rows[0]["HBillNo"]);
                    oBarCodeBill.omodel_View.HMaterID = Pub_Class.ClsPub.isLong(sDataSetICMO.Tables[0].Rows[0]["HMaterID"]);
                    // The saved row gets the barcode plus a "-XF" suffix. A box-shipment scan is
                    // therefore stored under a different code from the plain barcode.
                    // get_CheckTypeByBarCode_MulSource adds the same suffix before it reads the
                    // row back, so the two places must stay in step.
                    oBarCodeBill.omodel_View.HBarCode = sBarCode + "-XF";
                    HWhID = Pub_Class.ClsPub.isLong(sDataSetICMO.Tables[0].Rows[0]["HWhID"]);
                    // Place is cleared, so the box-shipment row uses the order's warehouse with no
                    // place.
                    HSPID = 0;
                }
            }
            else
            {
                sErrMsg = "无效条码";
                return false;
            }
            //判断条码所在仓库仓位是否正确
            if (sXFFlag)
            {
                //箱发不进行校验
            }
            else
            {
                // Ordinary scans validate the location against the bill. JDP scans take it from
                // their own procedure without that validation.
                if (!sJDPFlag)
                {
                    System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_GetBillWHID "+HBillID.ToString()+ ",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                    if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                        return false;

                    }
                    if (Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0][0]) == 0)
                    {
                        HWhID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HWHID"]);
                        HSPID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HSPID"]);

                    }
                    else
                    {
                        sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSP.Tables[0].Rows[0]["HRemark"]);
                        return false;
                    }
                }
                else
                {

                    // This procedure's first column is not read as a status. Any returned row is
                    // taken as the location.
                    System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_GetBillWHID_JDP '" + SqlText(sBarCode) + "'", "h_p_WMS_GetBillWHID_JDP");
                    if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
                    {
                        sErrMsg = "判断并获取降等品仓库信息，未知错误！";
                        return false;

                    }
                    HWhID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HWHID"]);
                    HSPID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HSPID"]);
                }

            }
            if (oBarCodeBill.omodel_View.HBarCodeType != "托盘条码")
            {
                if (oBarCodeBill.omodel_View.HBarCodeType == "唯一条码" && HQty > 0 && oBarCodeBill.omodel_View.HQty < HQty)
                {
                    sDouleQty = oBarCodeBill.omodel_View.HQty;
                }
                else if (HQty > 0)
                {
                    sDouleQty = HQty;
                }
                else
                {
                    sDouleQty = oBarCodeBill.omodel_View.HQty;
                }

                //无源单出库，保存时检查库存
                if (HRedBlueFlag)
                {
                    //保存时检查库存

                    DAL.ClsKF_PonderationBillMain_Temp_View oPonderationBillMain_Temp_View = new DAL.ClsKF_PonderationBillMain_Temp_View();

                    if (!oPonderationBillMain_Temp_View.CheckQtyByBarCode(HBillID, HBillType, sBarCode, ref HWhID, ref HSPID, sDouleQty, ref sDouleQty))
                    {
                        if (sDouleQty == 0)
                        {
                            sErrMsg = "无库存！";
                            return false;
                        }
                        sErrMsg = "库存不足，已获取实际库存数量！";
                    }

                }
                else
                {
                    //没调整数量，直接从条码档案拿数据，扫描出库如果超过库存数量红字提示
                    if (oPonderationBillMain_TempCtl.IsBarCode(sBarCode, HBillType, HRedBlueFlag, ref sDouleQty, ref sErrMsg))
                    {

                    }
                    else
                    {
                        return false;
                    }

                }

            }
            oTempMian.HInterID = HBillID;
            oTempMian.HBillNo = HBillNo;
            oTempMian.HBillType = HBillType;
            oTempMian.HMaker = HMaker;

            oTempMian.HMaterID = oBarCodeBill.omodel_View.HMaterID;
            oTempMian.HAuxPropID = oBarCodeBill.omodel_View.HAuxPropID;
            oTempMian.HErpClsID = oBarCodeBill.omodel_View.HErpClsID;
            oTempMian.HQty = sDouleQty;
            // Multi-source rows carry no due quantity.
            oTempMian.HQtyMust = 0;
            oTempMian.HBarCode = oBarCodeBill.omodel_View.HBarCode;
            oTempMian.HBatchNo = oBarCodeBill.omodel_View.HBatchNo;
            oTempMian.HMTONo = oBarCodeBill.omodel_View.HMTONo;
            oTempMian.HWhID = HWhID;
            oTempMian.HStockPlaceID = HSPID;
            oTempMian.HSourceInterID = oBarCodeBill.omodel_View.HSourceInterID;
            oTempMian.HSourceEntryID = oBarCodeBill.omodel_View.HSourceEntryID;
            oTempMian.HSourceBillNo = oBarCodeBill.omodel_View.HSourceBillNo;
            oTempMian.HSourceBillType = HSourceBillType;

            oTempMian.HRedBlueFlag = HRedBlueFlag;
            oTempMian.HPieceQty = 1;
            // Organisation and owner come from the barcode archive, not from the caller.
            oTempMian.HSTOCKORGID = oBarCodeBill.omodel_View.HSTOCKORGID;
            oTempMian.HOWNERID = oBarCodeBill.omodel_View.HOWNERID;

            // Box-shipment rows are saved directly with AddNew_Source. They do not go through
            // set_SavePonderationBillMain_Temp_Select_Qty, which would re-read the archive by
            // oMain.HBarCode, here the suffixed code. Only unique barcodes get the duplicate check
            // on this path.
            if (sXFFlag)
            {
                oPonderationBillMain_TempCtl.oModel = oTempMian;
                if (oBarCodeBill.omodel_View.HBarCodeType == "唯一条码")
                {
                    if (!oPonderationBillMain_TempCtl.IsBarCode(oTempMian.HBarCode, oTempMian.HInterID, oTempMian.HErpClsID, oTempMian.HBillType))
                    {
                        sErrMsg = "存在相同条码，请勿重复扫描！";
                        return false;
                    }
                }
                if (oPonderationBillMain_TempCtl.AddNew_Source(ref sErrMsg))
                {
                    return true;
                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return false;
                }
            }
            else
            {
                if (set_SavePonderationBillMain_Temp_Select_Qty(oTempMian, HQty, ref sErrMsg))
                {

                }
                else
                {
                    sErrMsg = "扫描失败！" + sErrMsg;
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Scan path for bill types 1205 and 1247 under the company-name parameter. A barcode equal
        /// to a sales order number is handled as a source. Anything else is a material scan done
        /// entirely by stored procedures.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_RalnoTix(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, double HQty, bool HRedBlueFlag, bool SourceFlag,string HSourceBillNo,string HSourceBillType, long HOWNERID,string HExpressNumber, ref string sHSourceBillNo, ref string sHSourceBillType, ref long sHSupID, ref string sHSupName, ref long sHDeptID, ref string sHDeptName, ref string sHBarType, ref string sErrMsg)
        {
                SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
                Pub_Class.ClsXt_SystemParameter clsXtSystemParameter = new Pub_Class.ClsXt_SystemParameter();
                if (!clsXtSystemParameter.ShowBill(ref sErrMsg))
                {
                    sErrMsg = "获取系统参数失败！ " + sErrMsg;
                    return false;
                }
                string sRedBlueFlag = "蓝字";
                if (HRedBlueFlag)
                {
                    sRedBlueFlag = "红字";
                }
                else
                {
                    sRedBlueFlag = "蓝字";

                }
                // Exact match on HBillNo, unlike the trailing-match LIKE used for source barcodes
                // elsewhere.
                System.Data.DataSet sDataSetNumber = clscn.RunProcReturn(" select 1 from h_v_IF_SEOrderBillList_Lite where HBillNo= '" + SqlText(sBarCode) + "'", "h_v_IF_SEOrderBillList_Lite");
                if (sDataSetNumber == null || sDataSetNumber.Tables[0].Rows.Count == 0)
                {
                    // Not a sales order number. Bill type 1247 resolves warehouse and place from
                    // the bill, then adds the row with the entered HQty. Other types need a
                    // scanned source and use the sell-out procedure, which takes no quantity.
                    if (HBillType == "1247")
                    {
                        System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_GetBillWHID " + HBillID.ToString() + ",'" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_GetBillWHID");
                        if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "判断并获取仓库仓位信息，未知错误！";
                            return false;

                        }
                        if (Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0][0]) == 0)
                        {
                            HWhID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HWHID"]);
                            HSPID = Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0]["HSPID"]);

                        }
                        else
                        {
                            sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSP.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                        // HRedBlueFlag.ToString() sends "True" or "False" inside quotes.
                        System.Data.DataSet sDataSetWHSPOut = clscn.RunProcReturn("exec h_p_Kf_SellOutBackBill_AddTemp_RalnoTix " + HBillID.ToString() + ",'" + SqlText(HBillNo) + "','" + SqlText(HBillType) + "','" + SqlText(HMaker) + "','" + SqlText(sBarCode) + "'," + HQty.ToString() + "," + HWhID.ToString() + "," + HSPID.ToString() + ",'" + HRedBlueFlag.ToString() + "'," + HOWNERID.ToString() + ",'" + SqlText(HExpressNumber) + "'", "h_p_Kf_SellOutBackBill_AddTemp_RalnoTix");
                        if (sDataSetWHSPOut == null || sDataSetWHSPOut.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "销售退货扫描物料，未知错误！";
                            return false;

                        }
                        // On success the outputs describe a source barcode. The sell-out branch
                        // below never assigns sHBarType or the other outputs, so the caller gets
                        // back the values it passed in.
                        if (Pub_Class.ClsPub.isLong(sDataSetWHSPOut.Tables[0].Rows[0][0]) == 0)
                        {
                            sHBarType = "源单条码";
                            sHSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetWHSPOut.Tables[0].Rows[0]["HSourceBillNo"]);
                            sHSourceBillType = Pub_Class.ClsPub.isStrNull(sDataSetWHSPOut.Tables[0].Rows[0]["HSourceBillType"]);
                            //供方信息
                            sHSupID = Pub_Class.ClsPub.isLong(sDataSetWHSPOut.Tables[0].Rows[0]["HSupID"]);
                            sHSupName = Pub_Class.ClsPub.isStrNull(sDataSetWHSPOut.Tables[0].Rows[0]["HSupName"]);
                            //部门信息
                            sHDeptID = Pub_Class.ClsPub.isLong(sDataSetWHSPOut.Tables[0].Rows[0]["HDeptID"]);
                            sHDeptName = Pub_Class.ClsPub.isStrNull(sDataSetWHSPOut.Tables[0].Rows[0]["HDeptName"]);

                        }
                        else
                        {
                            sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSPOut.Tables[0].Rows[0]["HRemark"]);
                            return false;
                        }
                        
                    }
                    else 
                    {
                        // Every bill type other than 1247 reaches here, so sell-out requires a
                        // source that has already been scanned.
                        if (!SourceFlag)
                        {
                            sErrMsg = "销售出库不允许无源单出库，请先扫描源单！";
                            return false;
                        }
                        System.Data.DataSet sDataSetWHSP = clscn.RunProcReturn("exec h_p_WMS_CheckWHandSP " + HWhID.ToString() + "," + HSPID.ToString(), "h_p_WMS_CheckWHandSP");
                        if (sDataSetWHSP == null || sDataSetWHSP.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "扫描物料条码存入临时表时判断仓库仓位是否正确,未知错误！";
                            return false;

                        }
                        if (Pub_Class.ClsPub.isLong(sDataSetWHSP.Tables[0].Rows[0][0]) == 1)
                        {
                            sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSP.Tables[0].Rows[0]["HRemark"]);
                            return false;

                        }
                        System.Data.DataSet sDataSetWHSPOut = clscn.RunProcReturn("exec h_p_Kf_SellOutBill_AddTemp_RalnoTix " + HBillID.ToString() + ",'" + SqlText(HBillNo) + "','" + SqlText(HBillType) + "','" + SqlText(HMaker) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString() + ",'" + HRedBlueFlag.ToString() + "'," + HOWNERID.ToString(), "h_p_Kf_SellOutBill_AddTemp_RalnoTix");
                        if (sDataSetWHSPOut == null || sDataSetWHSPOut.Tables[0].Rows.Count == 0)
                        {
                            sErrMsg = "销售出库扫描物料，未知错误！";
                            return false;
                        }
                        // Only status 1 fails. Other values count as success.
                        if (Pub_Class.ClsPub.isLong(sDataSetWHSPOut.Tables[0].Rows[0][0]) == 1)
                        {
                            sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetWHSPOut.Tables[0].Rows[0]["HRemark"]);
                            return false;

                        }
                    }
                }
                else
                {		
                    // Source bill type passed to the multi-source procedure. A sales order number
                    // is accepted only for bill type 1205 when Kf_SellOutBill_MulSourceBill is
                    // exactly "Y"; there is no ToUpper here.
                    string sHBillSource = "1401";
                    if (HBillType == "1205" && clsXtSystemParameter.omodel.Kf_SellOutBill_MulSourceBill == "Y")
                    {
                        //保存临时表			
                        System.Data.DataSet sDataSetInfoRV = clscn.RunProcReturn("exec h_p_IF_MulSourceBill_Add_SellOut " + HBillID.ToString() + ",'" + SqlText(HBillNo) + "','" + SqlText(HBillType) + "','" + SqlText(sBarCode) + "','" + sHBillSource + "','" + sRedBlueFlag + "'", "h_p_IF_MulSourceBill_Add_SellOut");
                        // This procedure's status row is read from the second result table,
                        // Tables[1]. Tables[0] is not read here, so both the null check and every
                        // field below use index 1.
                        if (sDataSetInfoRV == null || sDataSetInfoRV.Tables[1].Rows.Count == 0)
                        {
                            sErrMsg = "销售出库多源单模式扫描源单，未知错误！";
                            return false;
                        }
                        if (Pub_Class.ClsPub.isLong(sDataSetInfoRV.Tables[1].Rows[0][0]) == 0)
                        {
                            sHBarType = "源单条码";
                            sHSourceBillNo = Pub_Class.ClsPub.isStrNull(sDataSetInfoRV.Tables[1].Rows[0]["HSourceBillNo"]);
                            sHSourceBillType = Pub_Class.ClsPub.isStrNull(sDataSetInfoRV.Tables[1].Rows[0]["HSourceBillType"]);
                            //供方信息
                            sHSupID = Pub_Class.ClsPub.isLong(sDataSetInfoRV.Tables[1].Rows[0]["HSupID"]);
                            sHSupName = Pub_Class.ClsPub.isStrNull(sDataSetInfoRV.Tables[1].Rows[0]["HSupName"]);
                            //部门信息
                            sHDeptID = Pub_Class.ClsPub.isLong(sDataSetInfoRV.Tables[1].Rows[0]["HDeptID"]);
                            sHDeptName = Pub_Class.ClsPub.isStrNull(sDataSetInfoRV.Tables[1].Rows[0]["HDeptName"]);
                        }
                        else
                        {
                            sErrMsg = Pub_Class.ClsPub.isStrNull(sDataSetInfoRV.Tables[1].Rows[0]["HRemark"]);
                            return false;
                        }
                    }
                    else
                    {
                        sErrMsg = "所扫源单条码不属于此模块源单范围！";
                        return false;
                    }
                }
                return true;

        }
        /// <summary>
        /// Writes the row for a barcode whose material differs from the source line's. Returns true
        /// whenever the procedure call does not throw, whatever the procedure itself reports.
        /// </summary>
        public bool set_SavePonderationBillMain_Temp_DifferentMater_RalnoTix(string sBarCode, long HBillID, string HBillType, string HBillNo, string HMaker, long HWhID, long HSPID, bool HRedBlueFlag, long HOWNERID,ref string sErrMsg)
        {
            SQLHelper.ClsCN clscn = new SQLHelper.ClsCN();
            try
            {
                clscn.RunProc("EXEC h_p_Kf_SellOutBill_AddTemp_DifferentMater_RalnoTix " + HBillID.ToString() + ",'" + SqlText(HBillNo) + "','" + SqlText(HBillType) + "','" + SqlText(HMaker) + "','" + SqlText(sBarCode) + "'," + HWhID.ToString() + "," + HSPID.ToString() + ",'" + HRedBlueFlag.ToString() + "'," + HOWNERID.ToString());
                return true;
            }
            catch (Exception err)
            {
                sErrMsg = "物料条码对应物料与源单物料不一致时，写入条码出入库临时表失败！" + err.Message;
                return false;
            }

        }


    }
}

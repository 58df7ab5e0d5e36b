/*
 * Lets the user pick rows in an inventory dialog and turns the selection into DBUtility.BillSelect
 * records. Refresh shows the dialog modally and then looks up column positions by header text.
 * Only when OKTag is OK does it build one record per selected grid row: material, warehouse and
 * location IDs and batch, plus auxiliary property, plan tracking number and dates in the filtered
 * overload. The form object and the result list live as long as the instance, so each call clears
 * earlier results, and a filter from Refresh(sWhere) stays on the form.
 */
using System;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 即时库存查询
    /// </summary>
    public class Cls_S_KF_ICInventoryList_IF
    {
        /// <summary>
        /// Copied into every record's BillTitle and BillType; the constructor's defaults apply
        /// unless the properties are set before Refresh.
        /// </summary>
        private string mvarReportTitle;//报表名称
        private string mvarItemKey;//帐套Key
        /// <summary>
        /// 报表名称
        /// </summary>
        public string MvarReportTitle
        {
            set { mvarReportTitle = value; }
            get
            {
                return mvarReportTitle;
            }

        }
        /// <summary>
        /// 帐套Key
        /// </summary>
        public string MvarItemKey
        {
            set
            {
                mvarItemKey = value;
            }
            get
            {
                return mvarItemKey;
            }

        }
        //视图名称(为了便于在程序中拼写SQL语句，需要定义以下常量)
        const string ViewName = @"h_v_KF_ICInventoryList_IF";

        /// <summary>
        /// 获取即时库存
        /// </summary>
        KF_ICInventoryList_IF oFrm = new KF_ICInventoryList_IF();
        /// <summary>
        /// 所选择的单据
        /// </summary>
        public List<DBUtility.BillSelect> oBillSelectColl = new List<DBUtility.BillSelect>();

        public Cls_S_KF_ICInventoryList_IF()
        {
            mvarReportTitle = "即时库存"; //报表名
            mvarItemKey = @"JSKC";
        }

        /// <summary>
        /// 刷新单据列表
        /// </summary>
        /// <param name="sWhere">过滤语句</param>
        /// <returns></returns>
        public bool Refresh(string sWhere)
        {
            string sReturn = "";
            try
            {
                // Stored on the reused form and not reset by the parameterless Refresh, so later
                // calls on this instance open the dialog with the same filter still set.
                oFrm.sDlgWhere = sWhere;
                oFrm.ShowDialog();
                oBillSelectColl.Clear();
                // Positions are found after the dialog has closed, by the header texts below, and
                // the lookups run even when the user cancelled.
                int lnghmaterid = oFrm.Fun_GetCol("hmaterid");//物料ID列序
                int lnghwhid = oFrm.Fun_GetCol("hwhid");//仓库ID列序
                int lnghspid = oFrm.Fun_GetCol("hspid");//仓位ID列序
                int lngBatchNo = oFrm.Fun_GetCol("批次");//批次列序
                int lngHAuxPropID = oFrm.Fun_GetCol("HAuxPropID");//辅助属性ID列序
                int lngPlanTrackNo = oFrm.Fun_GetCol("计划跟踪号");//计划跟踪号
                int lngProduceDate = oFrm.Fun_GetCol("生产日期");//生产日期
                int lngExpiryDate = oFrm.Fun_GetCol("有效期至");//有效期至
                // A cancelled dialog skips the loop and leaves the just-cleared list empty, so the
                // call returns false and the previous selection is lost.
                if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
                {
                    // SelectedRows[i].Index maps each selected row back to Rows, e.g. three
                    // selected rows give three records in the order SelectedRows lists them.
                    for (int i = 0; i < oFrm.grdMain.SelectedRows.Count; i++)
                    {
                        DBUtility.BillSelect myBillScheme = new DBUtility.BillSelect();
                        // BillMainID receives the material ID from hmaterid and BillSubID the
                        // warehouse ID from hwhid, so consumers must read those IDs under these
                        // names.
                        myBillScheme.BillMainID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lnghmaterid].Value);//单据主键Key
                        myBillScheme.BillSubID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lnghwhid].Value);//单据表体Key
                        myBillScheme.SPID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lnghspid].Value);//SPID
                        myBillScheme.BatchNo = Pub_Class.ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lngBatchNo].Value);//批次
                        myBillScheme.HAuxPropID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lngHAuxPropID].Value);//辅助属性ID
                        // BillNo is filled from the plan tracking number column, and the produce
                        // and expiry dates are stored as text, not DateTime.
                        myBillScheme.BillNo = Pub_Class.ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lngPlanTrackNo].Value);//计划跟踪号
                        myBillScheme.HProduceDate = Pub_Class.ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lngProduceDate].Value);//生产日期       
                        myBillScheme.HExpiryDate = Pub_Class.ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lngExpiryDate].Value);//失效日期
                        myBillScheme.BillTitle = mvarReportTitle;
                        myBillScheme.BillType = mvarItemKey;
                        oBillSelectColl.Add(myBillScheme);
                    }
                }
                // True means the dialog was confirmed with at least one row selected.
                if (oBillSelectColl.Count <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception gives false, like a cancelled dialog.
                sReturn = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// 刷新单据列表
        /// </summary>
        /// <returns></returns>
        public bool Refresh()
        {
            string sReturn = "";
            try
            {
                // Like Refresh(sWhere), but it keeps whatever filter is on the form and fills only
                // the ID and batch fields, leaving HAuxPropID, BillNo and both dates unset.
                oFrm.ShowDialog();
                oBillSelectColl.Clear();
                int lnghmaterid = oFrm.Fun_GetCol("hmaterid");//物料ID列序
                int lnghwhid = oFrm.Fun_GetCol("hwhid");//仓库ID列序
                int lnghspid = oFrm.Fun_GetCol("hspid");//仓位ID列序
                int lngBatchNo = oFrm.Fun_GetCol("批次");//批次列序
                if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
                {
                    for (int i = 0; i < oFrm.grdMain.SelectedRows.Count; i++)
                    {
                        DBUtility.BillSelect myBillScheme = new DBUtility.BillSelect();
                        myBillScheme.BillMainID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lnghmaterid].Value);//单据主键Key
                        myBillScheme.BillSubID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lnghwhid].Value);//单据表体Key
                        myBillScheme.SPID = Pub_Class.ClsPub.isLong(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lnghspid].Value);//SPID
                        myBillScheme.BatchNo = Pub_Class.ClsPub.isStrNull(oFrm.grdMain.Rows[oFrm.grdMain.SelectedRows[i].Index].Cells[lngBatchNo].Value);//批次
                        myBillScheme.BillTitle = mvarReportTitle;
                        myBillScheme.BillType = mvarItemKey;
                        oBillSelectColl.Add(myBillScheme);
                    }
                }
                if (oBillSelectColl.Count <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // An exception gives false, like a cancelled dialog.
                sReturn = ex.Message;
            }
            return false;
        }

    }
}

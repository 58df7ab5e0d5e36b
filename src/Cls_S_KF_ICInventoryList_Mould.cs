/*
 * Shows the mould inventory dialog with sKeyCol handed over as its primary column, then collects
 * the selected rows into DBUtility.BillSelect records. Each record carries material, warehouse and
 * location IDs and the batch, and takes its title and type from the instance's two key fields.
 * Refresh returns true only when the dialog ended with OK and at least one row was selected; the
 * list is cleared on every call, and an exception also yields false.
 */
using System;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 即时库存查询类
    /// </summary>
    public class Cls_S_KF_ICInventoryList_Mould
    {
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
        private const string ViewName = @"h_v_KF_ICInventoryList_Mould";

        /// <summary>
        /// 获取即时库存
        /// </summary>
        private KF_ICInventoryList_Mould_BLL oFrm = new KF_ICInventoryList_Mould_BLL();

        /// <summary>
        /// 所选择的单据
        /// </summary>
        public List<DBUtility.BillSelect> oBillSelectColl = new List<DBUtility.BillSelect>();

        /// <summary>
        /// 焦点列
        /// </summary>
        public string sKeyCol = "";

        public Cls_S_KF_ICInventoryList_Mould()
        {
            mvarReportTitle = "即时库存"; //报表名
            mvarItemKey = @"JSKC";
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
                // sKeyCol has to be set before Refresh, because it is handed to the form just
                // before the dialog opens; it stays on the reused form between calls.
                oFrm.sPrimaryCol = sKeyCol;
                oFrm.ShowDialog();
                oBillSelectColl.Clear();
                // Column indexes are found by header text only after the dialog closes.
                int lnghmaterid = oFrm.Fun_GetCol("hmaterid");//物料ID列序
                int lnghwhid = oFrm.Fun_GetCol("hwhid");//仓库ID列序
                int lnghspid = oFrm.Fun_GetCol("hspid");//仓位ID列序
                int lngBatchNo = oFrm.Fun_GetCol("批次");//批次列序
                // A cancelled dialog leaves the cleared list empty, so the method returns false.
                if (oFrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
                {
                    for (int i = 0; i < oFrm.grdMain.SelectedRows.Count; i++)
                    {
                        DBUtility.BillSelect myBillScheme = new DBUtility.BillSelect();
                        // BillMainID gets the material ID and BillSubID the warehouse ID.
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

/*
 * Passes split-pack bill queries and saves through to DAL.ClsSc_PackSplitBill, creating a new DAL
 * object per call.
 */
using System;
using System.Data;

namespace BLL
{
    public class ClsSc_PackSplitBill
    {

        /// <summary>
        /// Returns the DAL's DataSet for HInterID narrowed by sWhere, with no exception handling.
        /// </summary>
        public DataSet GetSc_PackSplitBillSub_Temp(Int64 HInterID, String sWhere)
        {
            DAL.ClsSc_PackSplitBill oBill = new DAL.ClsSc_PackSplitBill();
            return oBill.GetInfoByID_View(HInterID, sWhere);
        }
        /// <summary>
        /// Saves one Sub entry via the DAL's AddBill_PDA overload; success flag and sErrMsg are
        /// passed back as the DAL sets them.
        /// </summary>
        public Boolean set_SavePackSplitBill_Temp(Model.ClsSc_PackSplitBillSub oEntry, ref string sErrMsg)
        {
            DAL.ClsSc_PackSplitBill oBill = new DAL.ClsSc_PackSplitBill();
            if (oBill.AddBill_PDA(oEntry, ref sErrMsg) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Header save, using the Main-model overload of the same DAL method.
        /// </summary>
        public Boolean set_SavePackSplitBill(Model.ClsSc_PackSplitBillMain oMain, ref string sErrMsg)
        {
            DAL.ClsSc_PackSplitBill oBill = new DAL.ClsSc_PackSplitBill();
            if (oBill.AddBill_PDA(oMain, ref sErrMsg) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}

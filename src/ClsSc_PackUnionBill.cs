/*
 * Passes union-pack bill saves and queries through to DAL.ClsSc_PackUnionBill, creating a new DAL
 * object per call.
 */
using System;
using System.Data;

namespace BLL
{
    public class ClsSc_PackUnionBill
    {
        /// <summary>
        /// Saves one Sub entry via the DAL's AddBill_PDA overload; the result and sErrMsg come
        /// straight from the DAL.
        /// </summary>
        public Boolean set_SavePackUnionBill_Temp(Model.ClsSc_PackUnionBillSub oEntry, ref string sErrMsg)
        {
            DAL.ClsSc_PackUnionBill oBill = new DAL.ClsSc_PackUnionBill();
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
        /// Header save through the Main-model overload of AddBill_PDA.
        /// </summary>
        public Boolean set_SavePackUnionBill(Model.ClsSc_PackUnionBillMain oMain, ref string sErrMsg)
        {
            DAL.ClsSc_PackUnionBill oBill = new DAL.ClsSc_PackUnionBill();
            if (oBill.AddBill_PDA(oMain, ref sErrMsg) == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the DAL's DataSet for HInterID filtered by sWhere; exceptions propagate to the
        /// caller.
        /// </summary>
        public DataSet GetSc_PackUnionBillSub_Temp(Int64 HInterID, String sWhere)
        {
            DAL.ClsSc_PackUnionBill oBill = new DAL.ClsSc_PackUnionBill();
            return oBill.GetInfoByID_View(HInterID, sWhere);
        }

    }
}

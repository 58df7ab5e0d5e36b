/*
 * Passes double-pack bill saves and queries through to DAL.ClsSc_PackDoubleBill, creating a new
 * DAL object on every call, so nothing is kept between calls.
 */
using System;
using System.Data;

namespace BLL
{
    public class ClsSc_PackDoubleBill
    {
        /// <summary>
        /// Saves one Sub entry through the DAL's AddBill_PDA overload; its boolean and sErrMsg
        /// reach the caller unchanged.
        /// </summary>
        public Boolean set_SavePackDoubleBill_Temp(Model.ClsSc_PackDoubleBillSub oEntry, ref string sErrMsg)
        {
            DAL.ClsSc_PackDoubleBill oBill = new DAL.ClsSc_PackDoubleBill();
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
        /// Same DAL method, overload for the Main header model.
        /// </summary>
        public Boolean set_SavePackDoubleBill(Model.ClsSc_PackDoubleBillMain oMain, ref string sErrMsg)
        {
            DAL.ClsSc_PackDoubleBill oBill = new DAL.ClsSc_PackDoubleBill();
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
        /// Returns the DAL's DataSet for HInterID filtered by sWhere; exceptions are not caught
        /// here.
        /// </summary>
        public DataSet GetSc_PackDoubleBillSub_Temp(Int64 HInterID, String sWhere)
        {
            DAL.ClsSc_PackDoubleBill oBill = new DAL.ClsSc_PackDoubleBill();
            return oBill.GetInfoByID_View(HInterID, sWhere);
        }
    }


}

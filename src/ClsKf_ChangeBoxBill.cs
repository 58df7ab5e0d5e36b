/*
 * Wraps the change-box bill list query. The caller's filter text is passed straight to the data
 * layer, and on any exception null is returned with the message appended to sErr after a comma.
 */
using System;
using System.Data;

namespace BLL
{
    #region 库存 面板转换单
    public class ClsKF_ChangeBoxBill
    {
        /// <summary>
        /// 得到列表
        /// </summary>
        /// <param name="sWhere"></param>
        /// <returns></returns>
        public DataSet GetKF_ChangeBoxBillList(string sWhere, ref string sErr)
        {
            try
            {
                DAL.Cls_S_KF_ChangeBoxBill_Lite oDAL = new DAL.Cls_S_KF_ChangeBoxBill_Lite ();
                return oDAL.DisSourceBillList(sWhere);
            }
            catch (System.Exception ex)
            {
                sErr = sErr + "," + ex.Message;
                return null;
            }
        }
    }
    #endregion
}

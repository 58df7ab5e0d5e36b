/*
 * Business-layer wrapper over DAL.ClsIF_Customer_View that turns any exception into a null result
 * plus appended error text.
 */
using System;
using System.Data;
namespace BLL
{
    /// <summary>
    /// 客户信息View(IF_Customer)(不一定跟表名类名对应,有时候可能多表关联或者环境功能不一致
    /// 本次为类名)
    /// </summary>
    public class ClsIF_Customer_View
    {
        /// <summary>
        /// sWhere goes to the DAL unchanged; on failure ", " plus the exception message is appended
        /// to whatever sErr already holds.
        /// </summary>
        public DataSet GetList(String sWhere, ref String sErr)
        {
            try
            {
                DAL.ClsIF_Customer_View ocls = new DAL.ClsIF_Customer_View();
                return ocls.GetList(sWhere);
            }
            catch (System.Exception ex)
            {
                sErr = sErr + "," + ex.Message;

                return null;
            }
        }
        public Model.ClsGy_Customer_Model GetInfoByID(Int64 sItemID, ref String sErr)
        {
            try
            {
                DAL.ClsIF_Customer_View ocls = new DAL.ClsIF_Customer_View();
                // A lookup that returns false gives null without touching sErr.
                if (ocls.GetInfoByID(sItemID) == true)
                {
                    return ocls.omodel;
                }
                return null;
            }
            catch (System.Exception ex)
            {
                sErr = sErr + "," + ex.Message;

                return null;
            }
        }

    }
}

/*
 * Forwards process list and single-record queries to DAL.ClsIF_Process_View, catching exceptions
 * into sErr and returning null.
 */
using System;
using System.Data;
namespace BLL
{
    public class ClsIF_Process_View
    {
        public DataSet GetList(String sWhere, ref String sErr)
        {
            try
            {
                DAL.ClsIF_Process_View ocls = new DAL.ClsIF_Process_View();
                return ocls.GetList(sWhere);
            }
            catch (System.Exception ex)
            {
                // Appends rather than replaces, so sErr keeps earlier messages ahead of a comma.
                sErr = sErr + "," + ex.Message;

                return null;
            }
        }
        public Model.ClsGy_Process_Model GetInfoByID(Int64 sItemID, ref String sErr)
        {
            try
            {
                DAL.ClsIF_Process_View ocls = new DAL.ClsIF_Process_View();
                // Not found yields null while sErr stays unchanged, unlike the exception path.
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

/*
 * Reads stock places through DAL.ClsIF_StockPlace_View, or in the three-argument GetInfoByID by
 * querying h_v_IF_StockPlace directly. The DAL-backed methods return null and append to sErr on
 * failure. The direct query lets its exceptions reach the caller.
 */
using System;
using System.Data;

namespace BLL{
	public class ClsIF_StockPlace_View
	{  
        public System.Data.DataSet GetList(string sWhere, ref string sErr) 
        {
            try
            {
                DAL.ClsIF_StockPlace_View dal = new DAL.ClsIF_StockPlace_View();
                return dal.GetList(sWhere);
            }
            catch (System.Exception e) { sErr = sErr + "," + e.Message;  return null; }
        }
		
        public  Model.ClsGy_StockPlace_Model GetInfoByID(long sItemID, ref string sErr)
        {
            try
            {
                DAL.ClsIF_StockPlace_View dal = new DAL.ClsIF_StockPlace_View();
                if (dal.GetInfoByID(sItemID))
                    return dal.omodel;
                else
                    return null;
              
            }
            catch (System.Exception e)  { sErr = sErr + "," + e.Message;  return null; }
        }

        /// <summary>
        /// This overload matches on both the stock place ID and the warehouse ID.
        /// </summary>
        public Model.ClsGy_StockPlace_Model GetInfoByID(long HSPID,long HWHID, ref string sErr)
        {
            try
            {
                DAL.ClsIF_StockPlace_View dal = new DAL.ClsIF_StockPlace_View();
                if (dal.GetInfoByID(HSPID,HWHID))
                    return dal.omodel;
                else
                    return null;

            }
            catch (System.Exception e) { sErr = sErr + "," + e.Message; return null; }
        }

        public System.Data.DataSet GetInfoByID(long HSPID, long HWHID, long HORGID)
        {
            SQLHelper.ClsCN MyData = new SQLHelper.ClsCN();
           
            try
            {

                // The IDs are longs, so they go into the SQL text as plain numbers without quotes.
                // For example, HSPID 5 and HWHID 2 give HItemID=5 and HWHID=2. The static
                // ClsPub.sExeReturnInfo is passed by reference.
                DataSet MyTable = MyData.RunProcReturn("Select * from h_v_IF_StockPlace Where HItemID=" + HSPID.ToString() + " and HWHID=" + HWHID.ToString(), "h_v_IF_StockPlace", ref Pub_Class.ClsPub.sExeReturnInfo);
                // An empty result becomes null, so callers get either null or a DataSet whose
                // first table has rows.
                if (MyTable.Tables[0].Rows.Count == 0)
                    return null;
                else
                    return MyTable;

            }
            catch (Exception error)
            {

                throw error;
            }


        }


	}
}

/*
 * Routes material view list and ID lookups through a new DAL object on each call. An exception
 * yields null, and its message is appended to sErr after a comma.
 */
namespace BLL{
	public class ClsIF_Material_View
	{  
        public System.Data.DataSet GetList(string sWhere, ref string sErr) 
        {
            try
            {
                DAL.ClsIF_Material_View dal = new DAL.ClsIF_Material_View();
                return dal.GetList(sWhere);
            }
            catch (System.Exception e) { sErr = sErr + "," + e.Message;  return null; }
        }
		
        public  Model.ClsGy_Material_Model GetInfoByID(long sItemID, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Material_View dal = new DAL.ClsIF_Material_View();
                // omodel is read only after the DAL reports a match. A miss returns null and
                // leaves sErr unchanged.
                if (dal.GetInfoByID(sItemID))
                    return dal.omodel;
                else
                    return null;
              
            }
            catch (System.Exception e)  { sErr = sErr + "," + e.Message;  return null; }
        }
	}
}

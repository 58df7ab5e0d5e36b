/*
 * Looks up source records by number, by name or by ID, and lists them with a filter, each through
 * a new DAL.ClsIF_Source_View. A lookup succeeds when the DAL call returns true, and the record is
 * then read from the DAL's omodel field. Any exception becomes a null return, with its message
 * appended to the ref error string.
 */
namespace BLL{
	public class ClsIF_Source_View
	{  
        public System.Data.DataSet GetList(string sWhere, ref string sErr) 
        {
            try
            {
                DAL.ClsIF_Source_View dal = new DAL.ClsIF_Source_View();
                return dal.GetList(sWhere);
            }
            catch (System.Exception e) { sErr = sErr + "," + e.Message;  return null; }
        }
		
		public  Model.ClsGy_Source_Model GetInfoByNumber(string sNumber, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Source_View dal = new DAL.ClsIF_Source_View();
                // A false result returns null without writing to sErr. Only an exception adds text
                // to sErr.
                if (dal.GetInfoByNumber(sNumber))
                    return dal.omodel;
                else
                    return null;
              
            }
            catch (System.Exception e)  { sErr = sErr + "," + e.Message;  return null; }
        }

        public Model.ClsGy_Source_Model GetInfoByName(string sName, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Source_View dal = new DAL.ClsIF_Source_View();
                if (dal.GetInfoByName(sName))
                    return dal.omodel;
                else
                    return null;

            }
            catch (System.Exception e) { sErr = sErr + "," + e.Message; return null; }
        }

        public Model.ClsGy_Source_Model GetInfoByID(long sItemID, ref string sErr)
        {
            try
            {
                DAL.ClsIF_Source_View dal = new DAL.ClsIF_Source_View();
                if (dal.GetInfoByID(sItemID))
                    return dal.omodel;
                else
                    return null;

            }
            catch (System.Exception e) { sErr = sErr + "," + e.Message; return null; }
        }
	}
}

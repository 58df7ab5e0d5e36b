/*
 * Business-layer wrapper that hands bad-reason queries to a new DAL.ClsIF_BadReason_View on each
 * call, and turns any exception into a null result plus text appended to sErr.
 */
using System;
using System.Data;
using Model;
namespace BLL
{/// <summary>
/// 商业逻辑层
/// </summary>
public class ClsIF_BadReason_View
    {
    /// <summary>
    /// 获取DataSet 根据条件
    /// </summary>
    /// <param name="sWhere"></param>
    /// <param name="sErr"></param>
    /// <returns></returns>
    public System.Data.DataSet GetList(string sWhere, ref string sErr)
    {
        try
        {
            DAL.ClsIF_BadReason_View objDal = new DAL.ClsIF_BadReason_View();
            return objDal.GetList(sWhere);
        }
        catch (Exception ex)
        {
            // Messages accumulate rather than replace; starting from an empty sErr, one failure
            // leaves ", message".
            sErr = sErr + "," + ex.Message;
            return null;
        }
    }
    /// <summary>
    /// 得到一个 不良原因对象实体
    /// </summary>
    /// <param name="sItemID"></param>
    /// <param name="sErr"></param>
    /// <returns></returns>
    public Model.ClsGy_BadReason_Model GetInfoByID(long sItemID, ref string sErr)
    {
        try
        {
            DAL.ClsIF_BadReason_View oldal = new DAL.ClsIF_BadReason_View();
            // The data layer returns a flag and fills its omodel field, so the entity has to be
            // read from this same instance.
            if (oldal.GetInfoByID(sItemID))
            {
                return oldal.omodel;
            }
            // A missing record also gives null but leaves sErr unchanged.
            return null;
        }
        catch (Exception ex)
        {
            sErr = sErr + "," + ex.Message;
            return null;
        }
    }   

    }
}

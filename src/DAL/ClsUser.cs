/*
 * Looks up a user in Gy_Czygl by name and password, returning code, name and group ID; errors go
 * to the static ClsPub.sExeReturnInfo.
 */
using System.Data;

namespace DAL
{
    /// <summary>
    /// 用户（Gy_Czygl）
    /// </summary>
    public class ClsUser
    {
        /// <summary>
        /// 按用户名和加密后的密码查找用户；没有该用户或密码不对时没有行，读取失败时为 null
        /// </summary>
        public DataSet CheckMainID(string sUserName, string sPassword)
        {
            return new SQLHelper.ClsCN().RunParamReturn("select Czybm,Czymc,GroupID from Gy_Czygl where Czymc=@p0 and Czmm=@p1", "Gy_Czygl", ref Pub_Class.ClsPub.sExeReturnInfo, sUserName, sPassword);
        }
    }
}

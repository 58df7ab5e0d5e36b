/*
 * Looks up a batch number for a material through the K3 connection. It returns an empty string
 * whenever the version is not recognised, the query yields no row, or any exception is thrown.
 */
using System;
using System.Data;
namespace BLL
{
    public class ClsK3Pub_BLL
    {
        public static string Fun_GetBatchNo_K3(long HMaterID,string VNum)
        {
            try
            {
                SQLHelper.ClsCNK3 oCnK3 = new SQLHelper.ClsCNK3();
                DataSet w_Data_K3;
                string FBatchno;
                string SqlPack;
                // Only the version strings "12.0" and "12.1" query the database, and both run the
                // same procedure call. Any other value, including null, falls to the default case
                // and yields an empty string.
                switch (VNum)
                {
                case "12.0":              
                    SqlPack = "exec h_p_Kf_GetBatchNo_K3 " + HMaterID.ToString();
                    w_Data_K3 = oCnK3.RunProcReturn(SqlPack, "xt_xtgnb");
                    if (w_Data_K3==null || w_Data_K3.Tables[0].Rows.Count == 0)
                    {
                        return "";
                    }
                    // Only the HBatchNo column of the first row is read; any further rows are
                    // ignored.
                    FBatchno = Pub_Class.ClsPub.isStrNull(w_Data_K3.Tables[0].Rows[0]["HBatchNo"]);
                    break;
                case "12.1":
                    SqlPack = "exec h_p_Kf_GetBatchNo_K3 " + HMaterID.ToString();
                    w_Data_K3 = oCnK3.RunProcReturn(SqlPack, "xt_xtgnb");
                    if (w_Data_K3 == null || w_Data_K3.Tables[0].Rows.Count == 0)
                    {
                        return "";
                    }
                    FBatchno = Pub_Class.ClsPub.isStrNull(w_Data_K3.Tables[0].Rows[0]["HBatchNo"]);
                    break;
                default:
                    FBatchno = "";
                    break;
                }
                return FBatchno;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}

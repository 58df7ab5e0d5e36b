/*
 * Reads single rows of the Gy_OpenTmp table, by HItemID or by HNumber, into a new oModel. Each
 * lookup builds its SQL by joining text, runs it on its own oCN, and on a hit copies the first
 * row's four fields, trimmed. If no row is found, the method returns false and oModel is left as
 * it was. An exception after the new model is created returns false with oModel partly filled.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using Pub_Class;

namespace BLL
{
    class ClsGy_OpenTmp_View : IDisposable
    {
        private string mvarReportTitle;
        SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();    //连接数据服务
        public string WherePart;
        public string ClsName;

        public string MvarReportTitle
        {
            get { return mvarReportTitle; }
            set { mvarReportTitle = value; }
        }
        /// <summary>
        /// Null until a lookup finds a row. Each row found replaces it with a new object, so
        /// earlier references keep the old values.
        /// </summary>
        public ClsGy_OpenTmp_Model oModel;
        public ClsGy_OpenTmp_View()
        {
            mvarReportTitle = "打印模板设置";
            ClsName = "打印模板";
        }

        #region IDisposable Member

        /// <summary>
        /// Only tells the garbage collector to skip finalization; no other state is touched.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Same quote doubling as in the control class: a'b becomes a''b, and null stays null.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        public bool GetInfoByID(long sItemID)   //根据Id得到单间信息
        {
            try
            {
                DataSet trsTmp = oCN.RunProcReturn("Select * from Gy_OpenTmp Where HItemID='" + sItemID.ToString() + "'", "Gy_OpenTmp", ref ClsPub.sExeReturnInfo);
                if (trsTmp.Tables[0].Rows.Count == 0)
                    return false;

                oModel = new ClsGy_OpenTmp_Model();
                // A null HItemID or text that is not a number throws, and the method returns
                // false.
                oModel.HItemID = Convert.ToInt64(trsTmp.Tables[0].Rows[0]["HItemID"]);
                // A DBNull field becomes an empty string here, and Trim drops surrounding spaces.
                oModel.HNumber = trsTmp.Tables[0].Rows[0]["HNumber"].ToString().Trim();
                oModel.HName = trsTmp.Tables[0].Rows[0]["HName"].ToString().Trim();
                oModel.HModel = trsTmp.Tables[0].Rows[0]["HModel"].ToString().Trim();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool GetInfoByNumber(string sNumber)   //根据Number得到单间信息
        {
            try
            {
                // HNumber is matched exactly; if several rows share it, only the first row
                // returned is used.
                DataSet trsTmp = oCN.RunProcReturn("Select * from Gy_OpenTmp Where HNumber='" + SqlText(sNumber) + "'", "Gy_OpenTmp", ref ClsPub.sExeReturnInfo);
                if (trsTmp.Tables[0].Rows.Count == 0)
                    return false;

                oModel = new ClsGy_OpenTmp_Model();
                oModel.HItemID = Convert.ToInt64(trsTmp.Tables[0].Rows[0]["HItemID"]);
                oModel.HNumber = trsTmp.Tables[0].Rows[0]["HNumber"].ToString().Trim();
                oModel.HName = trsTmp.Tables[0].Rows[0]["HName"].ToString().Trim();
                oModel.HModel = trsTmp.Tables[0].Rows[0]["HModel"].ToString().Trim();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}

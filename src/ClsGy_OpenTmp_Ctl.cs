/*
 * Writes and checks rows of the Gy_OpenTmp table. The fields of oModel are inserted as a new row
 * or written over a row picked by HItemID, and lookups tell whether a number is already taken or a
 * row has child rows. Each SQL statement is built by joining text: string values go through
 * SqlText, and IDs are turned into quoted text. AddNew and ModifyByID run inside a transaction on
 * the shared oCN and roll back on any exception, while DeleteByID runs without one. Every method
 * catches all exceptions and returns false, so false can mean either "no" or "failed".
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Pub_Control;
using SQLHelper;

namespace BLL
{
    class ClsGy_OpenTmp_Ctl
    {
        /// <summary>
        /// Every statement in this class goes through this one connection object, including the
        /// BeginTran, Commit and RollBack calls.
        /// </summary>
        SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();  //连接数据服务
        private string _mvarItemKey;
        private string _mvarReportTitle;
        public string MvarItemKey
        {
            get { return _mvarItemKey; }
            set { _mvarItemKey = value; }
        }
        public string MvarReportTitle
        {
            get { return _mvarReportTitle; }
            set { _mvarReportTitle = value; }
        }
        /// <summary>
        /// Holds the values that AddNew and ModifyByID write; HavParentCode also fills it from the
        /// row it finds.
        /// </summary>
        public ClsGy_OpenTmp_Model oModel = new ClsGy_OpenTmp_Model();
        public string HOldNumber;
        public ClsGy_OpenTmp_Ctl()
        {
            MvarItemKey = "Gy_OpenTmp";
            MvarReportTitle = "打印模板设置";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b. A null value stays null, and joining null into the statement adds nothing,
        /// which leaves an empty literal ''.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        public bool AddNew()
        {
            // 启动事务
            try
            {
                //新增一条记录

                oCN.BeginTran();
                // HItemID is not listed here, so the new row gets whatever value the table
                // assigns.
                oCN.RunProc("Insert into Gy_OpenTmp  (HNumber,HModel,HName)  Values('" + SqlText(oModel.HNumber) + "','" + SqlText(oModel.HModel) + "','" + SqlText(oModel.HName)  + "')", ref ClsPub.sExeReturnInfo);
                oCN.Commit();
                return true;
            }
            catch (Exception)
            {
                // Undoes the transaction begun above so a failed insert leaves nothing behind.
                oCN.RollBack();
                return false;
            }
        }
        public bool ModifyByID(long sItemID)//更新数据
        {           
            try
            {
                oCN.BeginTran();
                // Writes all three fields from oModel, so a null field stores an empty string. The
                // ID is compared as quoted text, e.g. 12 becomes '12'.
                oCN.RunProc("Update Gy_OpenTmp set  HNumber='" + SqlText(oModel.HNumber) + "',HModel='" + SqlText(oModel.HModel) + "',HName='" + SqlText(oModel.HName)  + "' where HItemID='" + sItemID.ToString() + "'", ref ClsPub.sExeReturnInfo);
                oCN.Commit();
                return true;
            }
            catch (Exception)
            {
                oCN.RollBack();
                return false;
            }
        }

        public bool HavChildCodes(long sItemID)//是否有下级代码
        {
            try
            {
                // True when any row names sItemID as its HParentID; a failed query also gives
                // false.
                DataSet trsTmp = oCN.RunProcReturn("Select HItemID from Gy_OpenTmp Where HParentID='" + sItemID.ToString() + "'", "Gy_OpenTmp", ref ClsPub.sExeReturnInfo);
                if (trsTmp.Tables[0].Rows.Count == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool HavParentCode(string sCode,long sItemID)//是否有父级编码
        {
            try
            {
                // Looks for another active row (HStopflag=0) with this number, leaving out sItemID
                // itself. On a match, the first row's ID, number and name overwrite oModel, while
                // oModel.HModel keeps its old value.
                DataSet trsTmp = oCN.RunProcReturn("Select * from Gy_OpenTmp Where HStopflag=0 and HNumber='" + SqlText(sCode) + "' and HItemID<>'" + sItemID.ToString() + "'", "Gy_OpenTmp", ref ClsPub.sExeReturnInfo);
                if (trsTmp.Tables[0].Rows.Count == 0)
                    return false;
                oModel.HItemID = Convert.ToInt64(trsTmp.Tables[0].Rows[0]["HItemID"]);
                oModel.HNumber = trsTmp.Tables[0].Rows[0]["HNumber"].ToString().Trim();
                oModel.HName = trsTmp.Tables[0].Rows[0]["HName"].ToString().Trim();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool HavSameNumber(long  sItemID,string sNumber)//是否重复
        {
            try
            {
                // Unlike HavParentCode, this counts stopped rows too and leaves oModel alone.
                // Passing the edited row's ID keeps it from matching itself; e.g. editing ID 7
                // with number A01 finds only other rows numbered A01.
                DataSet trsTmp = oCN.RunProcReturn("Select HItemID from Gy_OpenTmp Where HItemID<>'" + sItemID.ToString() + "' and HNumber='" + SqlText(sNumber) + "'", "Gy_OpenTmp", ref ClsPub.sExeReturnInfo);
                if (trsTmp.Tables[0].Rows.Count == 0)
                    return false;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool DeleteByID(long sItemID)    //根据Id删除
        {
            try
            {
                // Runs without BeginTran, so nothing here is rolled back; only an exception from
                // RunProc gives false.
                oCN.RunProc("Delete from Gy_OpenTmp where HItemID='" + sItemID.ToString() + "'", ref ClsPub.sExeReturnInfo);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}

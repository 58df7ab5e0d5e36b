/*
 * Stores contract review records in the A3_SeOrderBill_CheckExtend table and moves their field
 * values through one shared model instance, omodel. AddBill inserts a header row from omodel and
 * keeps it only if the next-checker procedure reports an approval flow. ShowBill reads a row by
 * bill number back into omodel. CheckBill runs one review step through a stored procedure and then
 * asks for the next checker. DeleteBill and CloseBill remove records, by item ID and by bill
 * number respectively. Callers fill omodel before AddBill and read it after ShowBill, and messages
 * come back through the ref sReturn string.
 */
using System;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using System.Data.SqlClient;
using SQLHelper;
using System.Data;
using Pub_Control;
using Model;
namespace BLL
{
    /// <summary>
    /// Bill controller built on the shared base bill class; the constructor sets the table key and
    /// report title that the base class works with.
    /// </summary>
    public class ClsXt_CheckExtend_Ctl:DBUtility.ClsXt_BaseBill 
    {

        /// <summary>
        /// One connection helper per controller instance, used for plain queries and for the
        /// BeginTran/Commit/RollBack pairs in AddBill and DeleteBill.
        /// </summary>
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary>
        /// Public data carrier shared with the caller: AddBill reads from it, ShowBill writes into
        /// it.
        /// </summary>
        public ClsXt_CheckExtend_Model omodel=new ClsXt_CheckExtend_Model();
        public ClsXt_CheckExtend_Ctl()
        {
            MvarItemKeySub = "";
            MvarItemKeySub2 = "";
            MvarItemKeySub3 = "";
            MvarItemKeySub4 = ""; 
            MvarItemKey = "A3_SeOrderBill_CheckExtend"; //一定要加，否则添加单据之前的核查无法进行
            MvarReportTitle = "合同评审会签表";
            BillType= ""; 
            HBillSubType= "";
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
        /// ab'c becomes ab''c, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
         
        public override bool ModifyBill(long lngBillKey,ref string sReturn)
        {
            return true;
        }

         

        public override bool AddBill(ref string sReturn)
        {
            try
            { 
                // The insert and the approval-flow check share one transaction, so a failed flow
                // leaves no header row behind; HCommDate is written as short-date text,
                // HRequestDate is already a string, and HStatus goes in unquoted as a number.
                oCn.BeginTran();

               //新增单据头
                oCn.RunProc("Insert Into A3_SeOrderBill_CheckExtend " +
                           "  (HBillNo,HCusNumber,HCommDate,HType,HTypeNote,HSelType,HRequester,HRequestDate,HRequestNote,HStatus) " +
                           " values('" + SqlText(omodel.HBillNo) + "','" + SqlText(omodel.HCusNumber) + "','" 
                           + omodel.HCommDate.ToShortDateString() 
                           + "','" + SqlText(omodel.HType) + "','" + SqlText(omodel.HTypeNote) + "','" + SqlText(omodel.HSelType) + "','" + SqlText(omodel.HRequester) + "','" 
                           + SqlText(omodel.HRequestDate) + "','"
                           + SqlText(omodel.HRequestNote) 
                           +  "'," + omodel.HStatus.ToString()+ ") ");

                // The procedure's first row is read as a code in column 0 and a message in column
                // 1; the insert is committed only when the code is 99.
                DataSet oDL = oCn.RunProcReturn("exec h_p_GetNextChecker '" + SqlText(omodel.HBillNo) + "'", "Gy_Czygl");
                // An empty result rolls back with a generic failure message; any other code rolls
                // back and passes on the procedure's own message.
                if (oDL.Tables[0].Rows.Count == 0)
                {
                    sReturn = "创建审核流失败！";
                    oCn.RollBack();
                    return false;
                }
                else if (Pub_Class.ClsPub.isLong(oDL.Tables[0].Rows[0][0]) != 99)
                {
                    // The record is rolled back with its failed approval flow.
                    sReturn = Pub_Class.ClsPub.isStrNull(oDL.Tables[0].Rows[0][1]);
                    oCn.RollBack();
                    return false;

                }
             
                sReturn = "新增单据成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // The message is stored and the transaction rolled back before rethrowing, so the
                // caller gets both sReturn and the exception.
                sReturn = ex.Message;
                oCn.RollBack();
                throw ex;
            }
        }
        /// <summary>
        /// 显示单据
        /// </summary>
        /// <param name="lngBillKey"></param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public Boolean  ShowBill(string lngBillKey,ref string sReturn)
        {
            try
            {
                DataSet oDs;
               
                // The lookup is by bill number, not by item ID, and only the first matching row is
                // read.
                oDs = oCn.RunProcReturn("Select * from A3_SeOrderBill_CheckExtend Where HBillNo='" + SqlText(lngBillKey) + "'", "A3_SeOrderBill_CheckExtend");

                // With no match omodel is left untouched and false is returned.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    sReturn = "单据未找到！";
                    return false;
                }


                // Each column is copied through the Pub_Class converters; date columns that the
                // model holds as strings are turned into short-date text, which follows the
                // current culture.
                this.omodel.HItemID =  Pub_Class.ClsPub.isLong(oDs.Tables[0].Rows[0]["HItemID"]);
                this.omodel.HBillNo =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HBillNo"]);
                this.omodel.HCusNumber =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HCusNumber"]);
                this.omodel.HBacker =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HBacker"]);
                this.omodel.HBackDate = Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HBackDate"]);
                this.omodel.HCommDate =  Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HCommDate"]);
                this.omodel.HType =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HType"]);
                this.omodel.HTypeNote =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HTypeNote"]);
                this.omodel.HSelType =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HSelType"]);
                this.omodel.HRequester = Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HRequester"]);
                // This string is the same value AddBill writes back unchanged as HRequestDate.
                this.omodel.HRequestDate = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["HRequestDate"]).ToShortDateString();
                this.omodel.HRequestNote =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HRequestNote"]);
                this.omodel.HCheckItem =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HCheckItem"]);
                this.omodel.HManager =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HManager"]);
                this.omodel.HManagerDate = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["HManagerDate"]).ToShortDateString();
                this.omodel.HManagerNote =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HManagerNote"]);
                this.omodel.HFstManager =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HFstManager"]);
                this.omodel.HFstManagerDate = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["HFstManagerDate"]).ToShortDateString();
                this.omodel.HFstManagerNote =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HFstManagerNote"]);
                this.omodel.HProdCheckDate =  Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HProdCheckDate"]);
                this.omodel.HProdMan =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HProdMan"]);
                this.omodel.HProdManDate = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["HProdManDate"]).ToShortDateString();
                this.omodel.HProdManNote =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HProdManNote"]);
                this.omodel.HLstRequesterCheckDate = Pub_Class.ClsPub.isDate(oDs.Tables[0].Rows[0]["HLstRequesterCheckDate"]);
                this.omodel.HLstRequester =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HLstRequester"]);
                this.omodel.HLstRequesterDate = Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HLstRequesterDate"]).ToShortDateString();
                this.omodel.HLstRequesterNote =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HLstRequesterNote"]);
                this.omodel.HLstCommDate =  Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HLstCommDate"]);
                this.omodel.HRequesterSign =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HRequesterSign"]);
                this.omodel.HRequesterSignDate = Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HRequesterSignDate"]).ToShortDateString();
                this.omodel.HProdManSign =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HProdManSign"]);
                this.omodel.HProdManSignDate = Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HProdManSignDate"]).ToShortDateString();
                this.omodel.HLstManager =  Pub_Class.ClsPub.isStrNull(oDs.Tables[0].Rows[0]["HLstManager"]);
                this.omodel.HLstManagerDate = Pub_Class.ClsPub.isDate (oDs.Tables[0].Rows[0]["HLstManagerDate"]).ToShortDateString();
                this.omodel.HLstManagerNote = Pub_Class.ClsPub.isStrNull (oDs.Tables[0].Rows[0]["HLstManagerNote"]);
                this.omodel.HStatus =  Pub_Class.ClsPub.isLong(oDs.Tables[0].Rows[0]["HStatus"]);
                sReturn = "显示单据成功！";
                return true;
            }
            catch (Exception ex)
            {
                // No transaction is open here, so nothing is rolled back before rethrowing.
                sReturn = ex.Message;
                throw ex;
            }
        }
        public override bool DeleteBill(long lngBillKey ,ref string sReturn)
        {
            try
            {
                // The delete is keyed on the numeric HItemID that ShowBill loads; no affected-row
                // count is checked, so the method returns true once the statement runs.
                oCn.BeginTran();
                oCn.RunProc("Delete From A3_SeOrderBill_CheckExtend " +
                                                 "  where HItemID=" + lngBillKey.ToString());

                sReturn = "删除单据成功！";
                oCn.Commit();
                return true;
            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                oCn.RollBack();
                throw ex;
            }
        }

       
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="lngBillKey"></param>
        /// <param name="sDate"></param>
        /// <param name="sHCheckItem"></param>
        /// <param name="sNote"></param>
        /// <param name="sReturn"></param>
        /// <returns></returns>
        public bool CheckBill(string lngBillKey, DateTime sDate, string sHCheckItem, String sNote, ref string sReturn)
        {
            try
            {

                DataSet oDL,oDL2;
                String sUserName = Pub_Class.ClsPub.CurUserName;
                // The check procedure receives the bill number, the date as short-date text, the
                // check item, the note and the current user's name.
                oDL2 = oCn.RunProcReturn("exec h_p_A3_SeOrderBillExtend_Check '" + SqlText(lngBillKey) + "','" + sDate.ToShortDateString() + "','" + SqlText(sHCheckItem) + "','" + SqlText(sNote) + "','" + SqlText(sUserName) + "'", "Gy_Czygl");

                // An empty result means the step failed, and the next checker is not queried.
                if (oDL2.Tables[0].Rows.Count == 0)
                {
                    sReturn = "审核失败！";
                    return false;
                }
                else
                {
                    // The procedure's first column becomes the message, and it survives only if
                    // the next-checker call below returns code 99.
                    sReturn = Pub_Class.ClsPub.isStrNull(oDL2.Tables[0].Rows[0][0]);

                    // Same next-checker test as in AddBill, but CheckBill opens no transaction, so
                    // the check procedure's effects stand even when this method returns false.
                    oDL = oCn.RunProcReturn("exec h_p_GetNextChecker '" + SqlText(lngBillKey) + "'", "Gy_Czygl");
                    if (oDL.Tables[0].Rows.Count == 0 || oDL == null)
                    {
                        sReturn = "创建审核流失败！";
                        return false;
                    }
                    else if (Pub_Class.ClsPub.isLong(oDL.Tables[0].Rows[0][0]) != 99)
                    {
                        sReturn = Pub_Class.ClsPub.isStrNull(oDL.Tables[0].Rows[0][1]);
                        return false;
                    }
                }

                // On success sReturn still holds the check procedure's message.
                return true;
            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                throw ex;
            }
        }
        public bool CloseBill(string lngBillKey, ref string sReturn)
        { 
            try
            {
                string sServerDate = Pub_Class.ClsPub.GetServerDate(-1);
                // Deletes every row with this bill number without a transaction; the log entry is
                // written only after the delete succeeds, because an exception skips it.
                oCn.RunProc ("Delete From A3_SeOrderBill_CheckExtend " +
                                   "  Where HBillNo='" + SqlText(lngBillKey) + "'");
                Pub_Class.ClsPub.Add_Log("", "退回订单：" + lngBillKey, Pub_Class.ClsPub.CurUserName);
                
                // Success leaves sReturn empty, unlike the other methods, which return a text
                // message.
                sReturn = "";
                return true;
            }
            catch (Exception ex)
            {
                sReturn = ex.Message;
                throw ex;
            }
        }
    }

    /// <summary>
    /// Plain public fields mirroring the table's columns; date columns are held either as DateTime
    /// or as short-date strings, and the two kinds are converted differently in ShowBill and
    /// AddBill.
    /// </summary>
    public class ClsXt_CheckExtend_Model
    {
        /// <summary>
        /// Numeric key used by DeleteBill; ShowBill fills it, and AddBill does not insert it.
        /// </summary>
        public long HItemID;
        public string HBillNo;
        public string HCusNumber;
        public string HBacker;
        public DateTime HBackDate;
        public DateTime HCommDate;
        public string HType;
        public string HTypeNote;
        public string HSelType;
        public string HRequester;
        /// <summary>
        /// Kept as text and inserted as it stands, so its format is whatever the caller or ShowBill
        /// put there.
        /// </summary>
        public string HRequestDate;
        public string HRequestNote;
        public string HCheckItem;
        public string HManager;
        public string HManagerDate;
        public string HManagerNote;
        public string HFstManager;
        public string HFstManagerDate;
        public string HFstManagerNote;
        public DateTime HProdCheckDate;
        public string HProdMan;
        public string HProdManDate;
        public string HProdManNote;
        public DateTime HLstRequesterCheckDate;
        public string HLstRequester;
        public string HLstRequesterDate;
        public string HLstRequesterNote;
        public DateTime HLstCommDate;
        public string HRequesterSign;
        public string HRequesterSignDate;
        public string HProdManSign;
        public string HProdManSignDate;
        public string HLstManager;
        public string HLstManagerDate;
        public string HLstManagerNote;
        /// <summary>
        /// Inserted as an unquoted number and read back through isLong.
        /// </summary>
        public long HStatus;
    }
}

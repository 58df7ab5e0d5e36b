/*
 * Keeps message bills in a header table and a receiver table, joined by HInterID. AddBill and
 * ModifyBill both go through Save, which writes the header from omodel and rewrites every receiver
 * row from DetailColl in one transaction on the shared oCn; DeleteBill removes both tables in one
 * transaction. The status methods write or clear a person column and a date column, then reload
 * the header. The paging methods find an inter ID by bill number and load it through ShowBill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;
using SQLHelper;
using Model;

namespace BLL
{
    /// <summary>
    /// 个人消息单据：单据头 OA_EmpMessageBillMain，每个接收人一行 OA_EmpMessageBillSub。
    /// ShowBill 及翻页、审核、关闭、作废成功后 omodel 为该单据的当前内容。
    /// </summary>
    public class ClsOA_EmpMessageBill : DBUtility.ClsXt_BaseBill
    {
        /// <summary>
        /// Every method shares this one connection, so BeginTran, each Run and Commit or RollBack
        /// act on the same object; that is what makes Save's several statements one transaction.
        /// </summary>
        private ClsCN oCn = new ClsCN();
        /// <summary>
        /// ShowBill replaces this with a new instance, so a caller holding the old reference keeps
        /// the old values.
        /// </summary>
        public ClsOA_EmpMessageBillMain omodel = new ClsOA_EmpMessageBillMain();
        /// <summary>
        /// Only Save reads this list. ShowBill does not fill it, so it keeps whatever the caller
        /// last put in.
        /// </summary>
        public List<ClsOA_EmpMessageBillSub> DetailColl = new List<ClsOA_EmpMessageBillSub>();

        public ClsOA_EmpMessageBill()
        {
            MvarItemKey = "OA_EmpMessageBillMain";
            MvarItemKeySub = "OA_EmpMessageBillSub";
            MvarReportTitle = "个人消息";
            // CreateBillID receives BillType in AddBill; MvarItemKey is passed as the second
            // argument of every query.
            BillType = "4510";
        }

        /// <summary>
        /// Reduces a query to success or failure: a null DataSet means failure, with the reason in
        /// sReturn, and any rows returned are ignored.
        /// </summary>
        private bool Run(string sSql, ref string sReturn, params object[] oValues)
        {
            return oCn.RunParamReturn(sSql, MvarItemKey, ref sReturn, oValues) != null;
        }

        //新增单据：取新内码，存单据头（制单人、制单日期）和接收人
        public override bool AddBill(ref string sReturn)
        {
            // A zero inter ID counts as failure, and nothing is written; sReturn keeps what
            // CreateBillID left.
            omodel.HInterID = ClsPub.CreateBillID(BillType, ref sReturn);
            if (omodel.HInterID == 0)
            {
                return false;
            }
            // The @p numbers follow the parameter order in Save: @p13 is the current user name,
            // written as HMaker here and as HUpDater in ModifyBill, and HMakeDate takes the
            // database clock.
            return Save("insert into OA_EmpMessageBillMain (HInterID,HYear,HPeriod,HBillNo,HDate,HSendMan,HReceiveMan,HRemark,HDescription,"
                + "HRelationInterID,HRelationEntryID,HRelationBillNo,HRelationBillType,HMaker,HMakeDate)"
                + " values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,now())", ref sReturn);
        }

        //修改单据：改单据头（修改人、修改日期），重写接收人
        public override bool ModifyBill(long lngBillKey, ref string sReturn)
        {
            // The key passed in overrides omodel.HInterID, so the WHERE clause and the rewritten
            // receiver rows both use this bill.
            omodel.HInterID = lngBillKey;
            // It reuses the insert's @p numbering, so @p0 serves only as the WHERE key and HMaker
            // and HMakeDate stay unchanged.
            return Save("update OA_EmpMessageBillMain set HYear=@p1,HPeriod=@p2,HBillNo=@p3,HDate=@p4,HSendMan=@p5,HReceiveMan=@p6,HRemark=@p7,"
                + "HDescription=@p8,HRelationInterID=@p9,HRelationEntryID=@p10,HRelationBillNo=@p11,HRelationBillType=@p12,HUpDater=@p13,HUpDateDate=now()"
                + " where HInterID=@p0", ref sReturn);
        }

        /// <summary>
        /// Runs the header statement, deletes every receiver row of the bill, then inserts
        /// DetailColl in list order. The &amp;&amp; chain stops at the first failed step, and
        /// EndTran then rolls back. Deleting before inserting means saving the same bill twice
        /// leaves one set of receivers, and an empty DetailColl leaves the bill with none.
        /// </summary>
        private bool Save(string sSql, ref string sReturn)
        {
            try
            {
                oCn.BeginTran();
                // The screen doubles the quotes of these three fields for SQL text; here they go
                // in as parameters, so the doubling is undone.
                bool bOK = Run(sSql, ref sReturn, omodel.HInterID, omodel.HYear, omodel.HPeriod, omodel.HBillNo, omodel.HDate,
                        omodel.HSendMan.Replace("''", "'"), omodel.HReceiveMan.Replace("''", "'"), omodel.HRemark, omodel.HDescription.Replace("''", "'"),
                        omodel.HRelationInterID, omodel.HRelationEntryID, omodel.HRelationBillNo, omodel.HRelationBillType, ClsPub.CurUserName)
                    && Run("delete from OA_EmpMessageBillSub where HInterID=@p0", ref sReturn, omodel.HInterID);
                // Once bOK is false, short-circuiting skips the remaining inserts, though the loop
                // still walks the list.
                foreach (ClsOA_EmpMessageBillSub oSub in DetailColl)
                {
                    bOK = bOK && Run("insert into OA_EmpMessageBillSub (HInterID,HEntryID,HReceiveMan,HReadFlag) values (@p0,@p1,@p2,@p3)",
                        ref sReturn, omodel.HInterID, oSub.HEntryID, oSub.HReceiveMan, oSub.HReadFlag);
                }
                return EndTran(bOK);
            }
            catch (Exception e)
            {
                // An exception anywhere after BeginTran rolls the whole save back and returns its
                // message.
                sReturn = e.Message;
                oCn.RollBack();
                return false;
            }
        }

        //提交或回滚事务
        private bool EndTran(bool bOK)
        {
            if (bOK)
            {
                oCn.Commit();
            }
            else
            {
                oCn.RollBack();
            }
            // The flag is returned unchanged so that callers can write return EndTran(...)
            // directly.
            return bOK;
        }

        /// <summary>
        /// Receivers are deleted before the header in one transaction, so if either delete fails,
        /// both are rolled back.
        /// </summary>
        public override bool DeleteBill(long lngBillKey, ref string sReturn)
        {
            try
            {
                oCn.BeginTran();
                return EndTran(Run("delete from OA_EmpMessageBillSub where HInterID=@p0", ref sReturn, lngBillKey)
                    && Run("delete from OA_EmpMessageBillMain where HInterID=@p0", ref sReturn, lngBillKey));
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                oCn.RollBack();
                return false;
            }
        }

        //显示单据：按内码读单据头到 omodel
        public bool ShowBill(long lngBillKey, ref string sReturn)
        {
            DataSet ds = oCn.RunParamReturn("select * from OA_EmpMessageBillMain where HInterID=@p0", MvarItemKey, ref sReturn, lngBillKey);
            // A null DataSet keeps the message the query left in sReturn; an empty result sets its
            // own message below.
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "单据未找到！";
                return false;
            }
            DataRow oRow = ds.Tables[0].Rows[0];
            // omodel is replaced only after a row is found, so a failed lookup leaves the previous
            // content in place.
            omodel = new ClsOA_EmpMessageBillMain();
            // The ClsPub converters map each column to its field type; the make, check, close,
            // delete and update dates are kept as strings.
            omodel.HInterID = ClsPub.isLong(oRow["HInterID"]);
            omodel.HYear = ClsPub.isInt(oRow["HYear"]);
            omodel.HPeriod = ClsPub.isInt(oRow["HPeriod"]);
            omodel.HBillNo = ClsPub.isStrNull(oRow["HBillNo"]);
            omodel.HDate = ClsPub.isDate(oRow["HDate"]);
            omodel.HSendMan = ClsPub.isStrNull(oRow["HSendMan"]);
            omodel.HReceiveMan = ClsPub.isStrNull(oRow["HReceiveMan"]);
            omodel.HRemark = ClsPub.isStrNull(oRow["HRemark"]);
            omodel.HDescription = ClsPub.isStrNull(oRow["HDescription"]);
            omodel.HRelationInterID = ClsPub.isLong(oRow["HRelationInterID"]);
            omodel.HRelationEntryID = ClsPub.isLong(oRow["HRelationEntryID"]);
            omodel.HRelationBillNo = ClsPub.isStrNull(oRow["HRelationBillNo"]);
            omodel.HRelationBillType = ClsPub.isStrNull(oRow["HRelationBillType"]);
            omodel.HMaker = ClsPub.isStrNull(oRow["HMaker"]);
            omodel.HMakeDate = ClsPub.isStrNull(oRow["HMakeDate"]);
            omodel.HChecker = ClsPub.isStrNull(oRow["HChecker"]);
            omodel.HCheckDate = ClsPub.isStrNull(oRow["HCheckDate"]);
            omodel.HCloseMan = ClsPub.isStrNull(oRow["HCloseMan"]);
            omodel.HCloseDate = ClsPub.isStrNull(oRow["HCloseDate"]);
            omodel.HDeleteMan = ClsPub.isStrNull(oRow["HDeleteMan"]);
            omodel.HDeleteDate = ClsPub.isStrNull(oRow["HDeleteDate"]);
            omodel.HUpDater = ClsPub.isStrNull(oRow["HUpDater"]);
            omodel.HUpDateDate = ClsPub.isStrNull(oRow["HUpDateDate"]);
            return true;
        }

        //按单据号翻页：找到的单据读到 omodel
        private bool ShowFirst(string sSql, ref string sReturn, params object[] oValues)
        {
            DataSet ds = oCn.RunParamReturn(sSql, MvarItemKey, ref sReturn, oValues);
            // When no row is found, this returns false without setting a message of its own, which
            // happens when paging past the first or last bill.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            return ShowBill(ClsPub.isLong(ds.Tables[0].Rows[0][0]), ref sReturn);
        }

        public bool GetPrevousBill(ref string sReturn, string sBillNo)
        {
            // Neighbours are chosen by HBillNo order, not by inter ID: the previous bill is the
            // highest number below sBillNo.
            return ShowFirst("select top 1 HInterID from OA_EmpMessageBillMain where HBillNo<@p0 order by HBillNo desc", ref sReturn, sBillNo);
        }

        public bool GetNextBill(ref string sReturn, string sBillNo)
        {
            return ShowFirst("select top 1 HInterID from OA_EmpMessageBillMain where HBillNo>@p0 order by HBillNo", ref sReturn, sBillNo);
        }

        public bool GetLastBill(ref string sReturn)
        {
            // Ignores the current bill and loads the one with the highest HBillNo.
            return ShowFirst("select top 1 HInterID from OA_EmpMessageBillMain order by HBillNo desc", ref sReturn);
        }

        //写上或清空一对人、日期字段（审核、关闭、作废），再重读单据
        private bool SetMan(long lngBillKey, string sManField, string sDateField, bool bSet, ref string sReturn)
        {
            // sManField and sDateField are spliced into the SQL text, so only the fixed column
            // names passed by the methods below belong here. Setting writes the current user and
            // now(); clearing writes an empty string and null, so AbandonCheck leaves HChecker ''
            // and HCheckDate null. The reload runs only if the update succeeded.
            return Run("update OA_EmpMessageBillMain set " + sManField + "=@p1," + sDateField + "=" + (bSet ? "now()" : "null") + " where HInterID=@p0",
                    ref sReturn, lngBillKey, bSet ? ClsPub.CurUserName : "")
                && ShowBill(lngBillKey, ref sReturn);
        }

        //先看是否已审核：与 bChecked 不符时返回 sErr，否则同 SetMan
        private bool SetManIfChecked(long lngBillKey, bool bChecked, string sErr, string sManField, string sDateField, bool bSet, ref string sReturn)
        {
            if (!ShowBill(lngBillKey, ref sReturn))
            {
                return false;
            }
            // A bill counts as checked when HChecker is not empty. CheckBill passes
            // bChecked=false, so a bill with HChecker 'x' fails with 单据已审核！, while one with an
            // empty HChecker goes on to SetMan.
            if ((omodel.HChecker != "") != bChecked)
            {
                sReturn = sErr;
                return false;
            }
            return SetMan(lngBillKey, sManField, sDateField, bSet, ref sReturn);
        }

        //审核：已审核的不能再审核
        public bool CheckBill(long lngBillKey, ref string sReturn)
        {
            return SetManIfChecked(lngBillKey, false, "单据已审核！", "HChecker", "HCheckDate", true, ref sReturn);
        }

        //反审核：只有已审核的才能反审核
        public bool AbandonCheck(long lngBillKey, ref string sReturn)
        {
            return SetManIfChecked(lngBillKey, true, "单据未审核！", "HChecker", "HCheckDate", false, ref sReturn);
        }

        //关闭：只有已审核的才能关闭
        public bool CloseBill(long lngBillKey, ref string sReturn)
        {
            return SetManIfChecked(lngBillKey, true, "单据未审核，不能关闭！", "HCloseMan", "HCloseDate", true, ref sReturn);
        }

        public bool CancelClose(long lngBillKey, ref string sReturn)
        {
            // Clears the close mark without looking at the bill's current state.
            return SetMan(lngBillKey, "HCloseMan", "HCloseDate", false, ref sReturn);
        }

        //作废
        public bool Cancelltion(long lngBillKey, ref string sReturn)
        {
            // Sets the void mark without checking whether the bill is checked or closed.
            return SetMan(lngBillKey, "HDeleteMan", "HDeleteDate", true, ref sReturn);
        }

        public bool AbandonCancelltion(long lngBillKey, ref string sReturn)
        {
            // Clears the void mark, again without a state check.
            return SetMan(lngBillKey, "HDeleteMan", "HDeleteDate", false, ref sReturn);
        }

        //单据号是否重复：修改时不算本单
        public bool IsExistBillNo(ref string sReturn, string sBillNo, ClsPub.Enum_BillStatus oStatus, long lngBillKey)
        {
            // For a new bill the compared key is 0, so any saved row with this number counts as a
            // duplicate; in edit mode the bill's own row is excluded. A failed query also returns
            // false, the same answer as no duplicate.
            DataSet ds = oCn.RunParamReturn("select HInterID from OA_EmpMessageBillMain where HBillNo=@p0 and HInterID<>@p1", MvarItemKey, ref sReturn,
                sBillNo, oStatus == ClsPub.Enum_BillStatus.Edit ? lngBillKey : 0);
            return ds != null && ds.Tables[0].Rows.Count > 0;
        }
    }
}

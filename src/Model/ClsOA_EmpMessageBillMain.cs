/*
 * A flat header record holds the ID, year and period, bill number and date, sender and receiver,
 * remark and description, and a link to a related bill by ID, entry, number and type. These are
 * followed by person and date text pairs for making, checking, closing, deleting and updating.
 * HDate has no initializer, so it starts as DateTime.MinValue, while all strings start empty.
 */
using System;

namespace Model
{
    /// <summary>
    /// 个人消息单据头（OA_EmpMessageBillMain）；日期以文本显示，未填为空
    /// </summary>
    public class ClsOA_EmpMessageBillMain
    {
        public long HInterID;
        public int HYear;
        public int HPeriod;
        public string HBillNo = "";
        public DateTime HDate;
        public string HSendMan = "";
        public string HReceiveMan = "";
        public string HRemark = "";
        public string HDescription = "";
        public long HRelationInterID;
        public long HRelationEntryID;
        public string HRelationBillNo = "";
        public string HRelationBillType = "";
        public string HMaker = "";
        public string HMakeDate = "";
        public string HChecker = "";
        public string HCheckDate = "";
        public string HCloseMan = "";
        public string HCloseDate = "";
        public string HDeleteMan = "";
        public string HDeleteDate = "";
        public string HUpDater = "";
        public string HUpDateDate = "";
    }
}

/*
 * Pushes a stock bill to an ERP by one of two independent routes. SaveK3 runs a stored procedure
 * through ClsCNK3 with the header fields and judges success only by whether a DataSet came back.
 * SaveCLD runs a procedure through ClsCN that returns a header table and a detail table, and
 * JsonFields turns both into one JSON save request. It then logs in with the Web API client,
 * saves, and submits and audits by bill number only when the save reply is not a failure. Each
 * failure ends as false with a message in sErrMsg, not as an exception.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using Kingdee.BOS.WebApi.Client;
using SQLHelper;

namespace BLL
{
    /// <summary>
    /// 保存库存单据到 ERP：表头取自 oMain，明细取自该单据的扫码记录（KF_PonderationBillMain_Temp）
    /// </summary>
    internal static class ClsKf_ERPBill
    {
        /// <summary>
        /// K3（WISE）：由 K3 数据库的过程 sProc 写入单据；ERP 已有该单据或没有扫码记录时返回假
        /// </summary>
        internal static bool SaveK3(string sProc, Model.ClsKf_ICStockBillMain oMain, string sHSourceType, string sBillName, ref string sErrMsg)
        {
            string sErr = "";
            // The seven values bind by position to @p0..@p6, so the procedure must take them in
            // this order: inter ID, bill number, date, supplier, department, maker, source type.
            DataSet ds = new ClsCNK3().RunParamReturn("exec " + sProc + " @p0,@p1,@p2,@p3,@p4,@p5,@p6", sProc, ref sErr,
                oMain.HInterID, oMain.HBillNo, oMain.HDate, oMain.HSupID, oMain.HDeptID, oMain.HMaker, sHSourceType);
            // Only a null DataSet counts as failure, with the reason the query left in sErr; any
            // returned DataSet, even an empty one, is taken as success.
            if (ds == null)
            {
                sErrMsg = "保存" + sBillName + "失败！" + sErr;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 云星空：过程 sProc 返回表头（表0）和明细（表1），每列为单据的一个键（"键.FNumber" 为按编码给出的基础资料，
        /// 数值列不带引号），明细放在 sEntryKey 下；然后登录，按单号保存，保存成功后再提交、审核
        /// </summary>
        internal static bool SaveCLD(string sProc, Model.ClsKf_ICStockBillMain oMain, string sFormId, string sEntryKey, string sBillName, ref string sErrMsg)
        {
            try
            {
                string sErr = "";
                // Only five values are bound here, with no maker or source type, and the query
                // runs through ClsCN rather than ClsCNK3.
                DataSet ds = new ClsCN().RunParamReturn("exec " + sProc + " @p0,@p1,@p2,@p3,@p4", sProc, ref sErr,
                    oMain.HInterID, oMain.HBillNo, oMain.HDate, oMain.HSupID, oMain.HDeptID);
                // A header row and at least one detail row are both required: row 0 of table 0
                // becomes the model, and every row of table 1 becomes one entry.
                if (ds == null || ds.Tables.Count < 2 || ds.Tables[0].Rows.Count == 0 || ds.Tables[1].Rows.Count == 0)
                {
                    sErrMsg = "获取子表信息失败！" + sErr;
                    return false;
                }
                StringBuilder sEntry = new StringBuilder();
                foreach (DataRow oRow in ds.Tables[1].Rows)
                {
                    // The comma goes before every object but the first, so two detail rows give
                    // {...},{...}.
                    sEntry.Append(sEntry.Length == 0 ? "" : ",").Append("{").Append(JsonFields(oRow)).Append("}");
                }
                // Header fields and the entry array share one Model object. For example, sEntryKey
                // FEntity with one detail row gives "Model":{header fields,"FEntity":[{...}]}.
                string sSave = "{\"Creator\":\"\",\"NeedUpDateFields\":[],\"NeedReturnFields\":[],\"IsDeleteEntry\":\"True\",\"SubSystemId\":\"\",\"IsVerifyBaseDataField\":\"false\",\"IsEntryBatchFill\":\"True\",\"Model\":{"
                    + JsonFields(ds.Tables[0].Rows[0]) + ",\"" + sEntryKey + "\":[" + sEntry + "]}}";
                // On failure, the message left in ClsPub.sExeReturnInfo is returned, and the
                // shared URL, account and credentials below are not used.
                if (!Pub_Class.ClsPub.GetCLOUDLoginInfo(ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    sErrMsg = Pub_Class.ClsPub.sExeReturnInfo;
                    return false;
                }
                ApiClient client = new ApiClient(Pub_Class.ClsPub.sCLOUDUrl);
                if (!client.Login(Pub_Class.ClsPub.sCLOUDAcc, Pub_Class.ClsPub.sCLOUDUseName, Pub_Class.ClsPub.sCLOUDPsd, 2052))
                {
                    sErrMsg = "生成" + sBillName + "失败！登录失败！";
                    return false;
                }
                // Submit and audit find the bill by its number, so they only reach it if the saved
                // bill carries oMain.HBillNo.
                string sNumbers = "{\"CreateOrgId\":0,\"Numbers\":[\"" + oMain.HBillNo + "\"]}";
                string sResult = client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Save", new object[] { sFormId, sSave });
                // Success is judged by text: any save reply not containing "IsSuccess":false
                // counts as saved. The submit and audit replies are appended with commas so that
                // the check below covers all three calls.
                if (!sResult.Contains("\"IsSuccess\":false"))
                {
                    sResult = sResult + "," + client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Submit", new object[] { sFormId, sNumbers })
                        + "," + client.Execute<string>("Kingdee.BOS.WebApi.ServicesStub.DynamicFormService.Audit", new object[] { sFormId, sNumbers });
                }
                // A false flag in any joined reply fails the whole call, even when the save itself
                // went through, and the full reply text goes into the message.
                if (sResult.Contains("\"IsSuccess\":false"))
                {
                    sErrMsg = "生成" + sBillName + "失败！" + sResult;
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Exceptions from the query, the login or the service calls become a false result
                // carrying the exception message.
                sErrMsg = "生成" + sBillName + "失败！" + e.Message;
                return false;
            }
        }

        /// <summary>
        /// Writes every column of the row as a JSON member, without outer braces. Strings, dates
        /// and DBNull are quoted, with backslashes and quotes escaped; DBNull becomes whatever
        /// isStrNull returns. Other values are written with the invariant culture, so 1.5 stays
        /// 1.5. A column named FMaterialId.FNumber with value M01 gives
        /// "FMaterialId":{"FNumber":"M01"}.
        /// </summary>
        private static string JsonFields(DataRow oRow)
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataColumn oCol in oRow.Table.Columns)
            {
                object v = oRow[oCol];
                string sValue = v is string || v is DateTime || v == DBNull.Value
                    ? "\"" + Pub_Class.ClsPub.isStrNull(v).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""
                    : Convert.ToString(v, CultureInfo.InvariantCulture);
                // Only the first two parts of a dotted name are used, so a.b.c is written as
                // "a":{"b":value}.
                string[] sKey = oCol.ColumnName.Split('.');
                sb.Append(sb.Length == 0 ? "" : ",").Append("\"" + sKey[0] + "\":")
                    .Append(sKey.Length > 1 ? "{\"" + sKey[1] + "\":" + sValue + "}" : sValue);
            }
            return sb.ToString();
        }
    }
}

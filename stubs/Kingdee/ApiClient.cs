// Stands in for the cloud ERP's web API client (Kingdee.BOS.WebApi.Client) and the ERP server behind it.
// Login signs in when the settings are filled in. Execute runs DynamicFormService.Save / Submit / Audit / View:
// Save parses the JSON with Newtonsoft.Json and keeps the bill by form id and Model.FBillNo (status A), Submit
// moves it to B and Audit to C by number; View gives the kept bill with its DocumentStatus. The bills are kept in
// memory for the life of the process. Answers are JSON whose ResponseStatus holds IsSuccess and the errors.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kingdee.BOS.WebApi.Client
{
    public class ApiClient
    {
        private static readonly Dictionary<string, JObject> oBills = new Dictionary<string, JObject>();
        private readonly string sUrl;
        private bool bLogin;

        public ApiClient(string serverUrl)
        {
            sUrl = serverUrl;
        }

        public bool Login(string dbId, string userName, string password, int lcid)
        {
            bLogin = !string.IsNullOrEmpty(sUrl) && !string.IsNullOrEmpty(dbId) && !string.IsNullOrEmpty(userName);
            return bLogin;
        }

        public T Execute<T>(string serviceName, object[] parameters)
        {
            string sAnswer;
            try
            {
                sAnswer = Run(serviceName.Substring(serviceName.LastIndexOf('.') + 1), Convert.ToString(parameters[0]), JObject.Parse(Convert.ToString(parameters[1])));
            }
            catch (JsonException e)
            {
                sAnswer = Answer(false, e.Message, null);
            }
            return (T)(object)sAnswer;
        }

        private string Run(string sService, string sFormId, JObject oData)
        {
            if (!bLogin)
            {
                return Answer(false, "未登录", null);
            }
            lock (oBills)
            {
                JObject oBill;
                switch (sService)
                {
                    case "Save":
                        string sNo = (string)oData.SelectToken("Model.FBillNo");
                        if (string.IsNullOrEmpty(sNo))
                        {
                            return Answer(false, "单据编号不能为空", null);
                        }
                        oData["DocumentStatus"] = "A";
                        oBills[sFormId + "|" + sNo] = oData;
                        return Answer(true, sNo, null);
                    case "View":
                        return oBills.TryGetValue(sFormId + "|" + (string)oData["Number"], out oBill) ? Answer(true, "", oBill) : Answer(false, "单据不存在", null);
                    case "Submit":
                    case "Audit":
                        string sFrom = sService == "Submit" ? "A" : "B";
                        foreach (JToken oNo in (JArray)oData["Numbers"])
                        {
                            if (!oBills.TryGetValue(sFormId + "|" + oNo, out oBill))
                            {
                                return Answer(false, oNo + " 单据不存在", null);
                            }
                            if ((string)oBill["DocumentStatus"] != sFrom)
                            {
                                return Answer(false, oNo + (sService == "Submit" ? " 单据已提交" : " 单据未提交，不能审核"), null);
                            }
                        }
                        foreach (JToken oNo in (JArray)oData["Numbers"])
                        {
                            oBills[sFormId + "|" + oNo]["DocumentStatus"] = sService == "Submit" ? "B" : "C";
                        }
                        return Answer(true, "", null);
                }
                return Answer(false, "不支持的服务 " + sService, null);
            }
        }

        private static string Answer(bool bOk, string sText, JObject oBill)
        {
            JObject oStatus = new JObject(new JProperty("IsSuccess", bOk),
                new JProperty("Errors", bOk ? new JArray() : new JArray(new JObject(new JProperty("Message", sText)))),
                new JProperty("SuccessEntitys", bOk && sText != "" ? new JArray(new JObject(new JProperty("Number", sText))) : new JArray()));
            JObject oResult = new JObject(new JProperty("ResponseStatus", oStatus));
            if (oBill != null)
            {
                oResult["Result"] = oBill;
            }
            return new JObject(new JProperty("Result", oResult)).ToString(Formatting.None);
        }
    }
}

// Stands in for the cloud ERP's web API client (Kingdee.BOS.WebApi.Client) and the ERP server behind it.
// Login signs in when the settings are filled in. Execute runs DynamicFormService.Save / Submit / Audit:
// Save parses the JSON with Newtonsoft.Json, refusing the empty values and elements it would let through,
// and keeps the bill by form id and Model.FBillNo (status A), Submit moves it to B and Audit to C by number.
// The bills are kept in memory (Bills, by "form id|number") for the life of the process. Answers are JSON
// whose ResponseStatus holds IsSuccess and the errors.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kingdee.BOS.WebApi.Client
{
    public class ApiClient
    {
        internal static readonly Dictionary<string, JObject> Bills = new Dictionary<string, JObject>();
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
                JObject oData = JObject.Parse(Convert.ToString(parameters[1]));
                sAnswer = oData.Descendants().Any(t => t.Type == JTokenType.Undefined) ? Answer(false, "JSON 缺少值")
                    : Run(serviceName.Substring(serviceName.LastIndexOf('.') + 1), Convert.ToString(parameters[0]), oData);
            }
            catch (JsonException e)
            {
                sAnswer = Answer(false, e.Message);
            }
            return (T)(object)sAnswer;
        }

        private string Run(string sService, string sFormId, JObject oData)
        {
            if (!bLogin)
            {
                return Answer(false, "未登录");
            }
            lock (Bills)
            {
                JObject oBill;
                switch (sService)
                {
                    case "Save":
                        string sNo = (string)oData.SelectToken("Model.FBillNo");
                        if (string.IsNullOrEmpty(sNo))
                        {
                            return Answer(false, "单据编号不能为空");
                        }
                        oData["DocumentStatus"] = "A";
                        Bills[sFormId + "|" + sNo] = oData;
                        return Answer(true, sNo);
                    case "Submit":
                    case "Audit":
                        string sFrom = sService == "Submit" ? "A" : "B";
                        foreach (JToken oNo in (JArray)oData["Numbers"])
                        {
                            if (!Bills.TryGetValue(sFormId + "|" + oNo, out oBill))
                            {
                                return Answer(false, oNo + " 单据不存在");
                            }
                            if ((string)oBill["DocumentStatus"] != sFrom)
                            {
                                return Answer(false, oNo + (sService == "Submit" ? " 单据已提交" : " 单据未提交，不能审核"));
                            }
                        }
                        foreach (JToken oNo in (JArray)oData["Numbers"])
                        {
                            Bills[sFormId + "|" + oNo]["DocumentStatus"] = sService == "Submit" ? "B" : "C";
                        }
                        return Answer(true, "");
                }
                return Answer(false, "不支持的服务 " + sService);
            }
        }

        private static string Answer(bool bOk, string sText)
        {
            JObject oStatus = new JObject(new JProperty("IsSuccess", bOk),
                new JProperty("Errors", bOk ? new JArray() : new JArray(new JObject(new JProperty("Message", sText)))),
                new JProperty("SuccessEntitys", bOk && sText != "" ? new JArray(new JObject(new JProperty("Number", sText))) : new JArray()));
            return new JObject(new JProperty("Result", new JObject(new JProperty("ResponseStatus", oStatus)))).ToString(Formatting.None);
        }
    }
}

// Stand-in for the central API's send side (getFeeAgent, sendRemit, DeskBr_GetSendNameORBenAndData).
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;

namespace ApiServer
{
    public partial class Server
    {
        /// <summary>The first fee rule for the currency and region ("0": any) whose band (From, To] holds the amount.</summary>
        JObject FeeRule(double amount, string currency, string region)
        {
            return Data["feeRules"].Children<JObject>().FirstOrDefault(f => (string)f["Currency"] == currency
                && ((string)f["Region"] == "0" || (string)f["Region"] == region)
                && amount > (double)f["From"] && amount <= (double)f["To"]);
        }

        string SendCurrName(string code)
        {
            return (string)Data["ListCurr"].Children<JObject>().FirstOrDefault(c => (string)c["CurrencyCode"] == code)?["CurrencyArDesc"] ?? "";
        }

        /// <summary>
        /// getFeeAgent: invoker, amount, agent, region, station, currency, source code, MAC, PC.
        /// </summary>
        object Api_getFeeAgent(JToken[] v)
        {
            JObject rule = FeeRule((double)v[1], (string)v[5], (string)v[3]);
            if (rule == null) return "[]";
            return new { FeeAmount = (double)rule["Fee"], FeeCurr = int.Parse((string)v[5]), P_curr_NAME = SendCurrName((string)v[5]) };
        }

        /// <summary>
        /// sendRemit: user, agent, request code, amount, currency, country, region, dest agent, sender
        /// name, address, phone, receiver name, address, phone, purpose, notes, note, agent commission,
        /// global code, MAC, PC. A new PENDING remittance with its numbers, or result 0 and why.
        /// </summary>
        object Api_sendRemit(JToken[] v)
        {
            double.TryParse((string)v[3], NumberStyles.Float, CultureInfo.InvariantCulture, out double amount);
            string msg = (string)v[8] == "" ? "يجب إدخال اسم المرسل" : (string)v[11] == "" ? "يجب إدخال اسم المستلم" : amount <= 0 ? "يجب إدخال مبلغ الحوالة" : null;
            string curr = (string)v[4], region = (string)v[6];
            JObject rule = msg == null ? FeeRule(amount, curr, region) : null;
            if (msg != null || rule == null) return new { result = 0, stMsg = msg ?? "لا توجد رسوم لهذا المبلغ" };
            double.TryParse((string)v[17], NumberStyles.Float, CultureInfo.InvariantCulture, out double comm);
            string regionName = (string)Data["RegionsList"].Children<JObject>().FirstOrDefault(r => (string)r["Region_Id"] == region)?["Region_Name"] ?? "";
            string agentName = (string)Data["users"].Children<JObject>().FirstOrDefault(u => (string)u["AgntCode"] == (string)v[1])?["AgentName"] ?? "";
            long number = Remittances.Select(r => long.TryParse((string)r["TheNumber"], out long n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
            string code;
            do code = random.Next(100000, 999999).ToString() + random.Next(1000, 9999); while (Remittances.Any(r => (string)r["PublicNumber"] == code));
            JObject remit = new JObject
            {
                ["PublicNumber"] = code, ["TheDate"] = Today, ["RemittanceAmount"] = (string)v[3], ["RemittanceCurrencyName"] = SendCurrName(curr),
                ["SenderName"] = (string)v[8], ["SenderPhone"] = (string)v[10], ["ReceiverName"] = (string)v[11], ["ReceiverPhone"] = (string)v[13],
                ["TheNumber"] = number.ToString(), ["DeliverStatus"] = "PENDING", ["Notes"] = (string)v[15], ["SoucrceName"] = agentName,
                ["RegionId"] = region, ["RegionName"] = regionName, ["ExchangerAccountAmount"] = (amount + comm).ToString(CultureInfo.InvariantCulture),
                ["ExchangerAccountCurrencyName"] = SendCurrName(curr), ["RemittancePurpose"] = (string)v[14], ["AgentCommission"] = comm.ToString(CultureInfo.InvariantCulture),
                ["CenterCommission"] = ((double)rule["Fee"]).ToString(CultureInfo.InvariantCulture), ["CommissionCurrency"] = SendCurrName(curr), ["USERID"] = (string)v[0],
                ["ResCode"] = "1", ["ResMsg"] = "", ["TransKey"] = (string)v[2], ["PcName"] = (string)v[20], ["WinUser"] = (string)v[0],
                ["feeAmount"] = ((double)rule["Fee"]).ToString(CultureInfo.InvariantCulture), ["GlobalCode"] = (string)v[18], ["FeeCurr"] = SendCurrName(curr),
                ["Status"] = "1", ["TheTarget"] = regionName, ["NOTE"] = (string)v[16], ["AgentCommission1"] = comm.ToString(CultureInfo.InvariantCulture),
                ["Agent"] = (string)v[1]
            };
            Remittances.Add(remit);
            return new
            {
                result = 1,
                stMsg = "تم إرسال الحوالة رقم " + code,
                RequestCode = (string)v[2],
                TransKey = (string)v[2],
                SyncData = new[] { new JObject(RemitColumns.Select(c => new JProperty(c, remit[c]))) }
            };
        }

        /// <summary>
        /// DeskBr_GetSendNameORBenAndData: user, agent, value, type (BEN_ID_NUMBER, BEN_MOBILE,
        /// BEN_FIRST_NAME, SENDER_MOBILE), MAC, PC. Known customers, then the remittances held, newest first.
        /// </summary>
        object Api_DeskBr_GetSendNameORBenAndData(JToken[] v)
        {
            string value = (string)v[2], type = (string)v[3];
            Func<JToken, bool> match = t => type == "BEN_FIRST_NAME" ? ((string)t ?? "").Contains(value) : (string)t == value;
            var rows = Data["customers"].Children<JObject>().Where(c => match(c[type == "SENDER_MOBILE" ? "BEN_MOBILE" : type])).ToList();
            string column = type == "BEN_MOBILE" ? "ReceiverPhone" : type == "SENDER_MOBILE" ? "SenderPhone" : type == "BEN_FIRST_NAME" ? "ReceiverName" : null;
            if (column != null)
            {
                rows.AddRange(Remittances.Children<JObject>().Reverse().Where(r => match(r[column])).Select(r => new JObject
                {
                    ["BEN_FIRST_NAME"] = r["ReceiverName"], ["BEN_MOBILE"] = r["ReceiverPhone"], ["SENDER_FIRST_NAME"] = r["SenderName"]
                }));
            }
            return rows.Count == 0 ? (object)"[]" : rows;
        }
    }
}

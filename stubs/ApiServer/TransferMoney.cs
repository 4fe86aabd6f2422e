// Stand-in for the central API's pay-out methods (getAgentRemit, paidRemit, execExtRemit) over
// Data["remittances"], and for the national-ID registry check (IDvalidation) over Data["nationalIds"].
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ApiServer
{
    public partial class Server
    {
        /// <summary>The pay-out search's row names, each with the remittance key it shows.</summary>
        static readonly string[] PayOutFields =
        {
            "RemitCode=PublicNumber", "RemitDate=TheDate", "TheNumber=TheNumber", "TransactionAmount=RemittanceAmount",
            "RemittanceCurrencyName=RemittanceCurrencyName", "OriginationCurrency=OriginationCurrency", "SenderName=SenderName",
            "SenderMobile=SenderPhone", "BenName=ReceiverName", "BEN_ADDRESS=BEN_ADDRESS", "PaidCurrName=RemittanceCurrencyName",
            "BenMobile=ReceiverPhone", "DeliverStatus=DeliverStatus", "status=Status", "RegionId=RegionId",
            "PurposeDescription=RemittancePurpose", "AgentCommission=AgentCommission", "PaidComm=feeAmount", "DeliverVia=DeliverVia",
            "RemitType=RemitType", "ExtraComm=ExtraComm", "SoucrceName=SoucrceName", "ExchangerAccountAmount=ExchangerAccountAmount",
            "ExchangerAccountCurrencyName=ExchangerAccountCurrencyName", "USERID=USERID", "CommissionCurrency=CommissionCurrency",
            "CenterCommission=CenterCommission", "DeliveredNote=NOTE"
        };

        static string PayOutText(JObject r, string key) => (string)r[key] ?? "";

        /// <summary>
        /// getAgentRemit: user, code, service, return type, request code, language, search type,
        /// center, MAC, PC. A remittance without a service is an internal one (1).
        /// </summary>
        object Api_getAgentRemit(JToken[] v)
        {
            JObject r = Remittances.Children<JObject>().FirstOrDefault(x => PayOutText(x, "PublicNumber") == (string)v[1] && ((string)x["Service"] ?? "1") == (string)v[2]);
            if (r == null) return new[] { new { ResCode = "0", ResMsg = "لا توجد حوالة بهذا الرقم في هذه الخدمة" } };
            if (PayOutText(r, "DeliverStatus") != "PENDING") return new[] { new { ResCode = "0", ResMsg = "الحوالة مصروفة مسبقاً" } };
            JObject row = new JObject(new JProperty("ResCode", r["Notice"] == null ? "1" : "2"), new JProperty("ResMsg", PayOutText(r, "Notice")));
            foreach (string[] f in PayOutFields.Select(f => f.Split('=')))
                row[f[0]] = f[1] == "feeAmount" && PayOutText(r, f[1]) == "" ? "0" : PayOutText(r, f[1]);
            row["ExchangeRate"] = "1";
            return new[] { row };
        }

        /// <summary>paidRemit (internal) and execExtRemit (external): user, code, then the beneficiary's data.</summary>
        object Api_paidRemit(JToken[] v) => PayOut(v);

        object Api_execExtRemit(JToken[] v) => PayOut(v);

        object PayOut(JToken[] v)
        {
            JObject user = Data["users"].Children<JObject>().FirstOrDefault(u => (string)u["user"] == (string)v[0]);
            JObject r = Remittances.Children<JObject>().FirstOrDefault(x => PayOutText(x, "PublicNumber") == (string)v[1]);
            if (user == null || r == null || PayOutText(r, "DeliverStatus") != "PENDING")
                return new { result = 0, stMsg = "لا يمكن صرف الحوالة: غير موجودة أو مصروفة مسبقاً", SyncData = new JObject[0] };
            r["DeliverStatus"] = "paid";
            r["PaidAgent"] = (string)user["AgntCode"];
            r["PaidUser"] = (string)v[0];
            r["PaidDate"] = Today;
            JObject row = new JObject(RemitColumns.Select(c => new JProperty(c, PayOutText(r, c))));
            row["feeAmount"] = PayOutText(r, "feeAmount") == "" ? 0 : double.Parse(PayOutText(r, "feeAmount"));
            return new { result = 1, stMsg = "تم صرف الحوالة رقم " + PayOutText(r, "PublicNumber"), SyncData = new[] { row } };
        }

        /// <summary>IDvalidation: national number, user, MAC, PC -> ValidationResult.</summary>
        object Api_IDvalidation(JToken[] v)
        {
            JObject p = Data["nationalIds"].Children<JObject>().FirstOrDefault(x => (string)x["NationalNo"] == (string)v[0]);
            if (p == null) return new { ResultCode = 0, ResultDesc = "الرقم الوطني غير موجود في السجل المدني" };
            JObject reply = (JObject)p.DeepClone();
            reply["ResultCode"] = 1;
            reply["ResultDesc"] = "تم التحقق";
            return reply;
        }
    }
}

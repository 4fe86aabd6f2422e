// Stand-in for the central API's remittance lists (agentRequest), over the remittances it holds
// in Data["remittances"]: those the send screen sends and those paid out by an agent.
using Newtonsoft.Json.Linq;
using System.Linq;

namespace ApiServer
{
    public partial class Server
    {
        /// <summary>The columns of a remittance row, in the order the send screen shows them.</summary>
        public static readonly string[] RemitColumns =
        {
            "PublicNumber", "TheDate", "RemittanceAmount", "RemittanceCurrencyName", "SenderName", "SenderPhone",
            "ReceiverName", "ReceiverPhone", "TheNumber", "DeliverStatus", "Notes", "SoucrceName", "RegionId",
            "RegionName", "ExchangerAccountAmount", "ExchangerAccountCurrencyName", "RemittancePurpose",
            "AgentCommission", "CenterCommission", "CommissionCurrency", "USERID", "ResCode", "ResMsg", "TransKey",
            "PcName", "WinUser", "feeAmount", "GlobalCode", "FeeCurr", "Status", "TheTarget", "NOTE", "AgentCommission1"
        };

        JArray Remittances => (JArray)(Data["remittances"] ?? (Data["remittances"] = new JArray()));

        /// <summary>
        /// agentRequest: invoker, user, criteria ("0" all, else text in the numbers and names), agent,
        /// from-type ("0" sent by the agent, "1" paid by it), status, PG code, source code, dest agent,
        /// all users ("1") or this user ("0"), date dd/MM/yyyy ("" any day), MAC, PC.
        /// </summary>
        object Api_agentRequest(JToken[] v)
        {
            string user = (string)v[1], criteria = (string)v[2], agent = (string)v[3], date = (string)v[10];
            bool paid = (string)v[4] == "1", allUsers = (string)v[9] == "1";
            var rows = Remittances.Children<JObject>().Where(r =>
                (string)r[paid ? "PaidAgent" : "Agent"] == agent
                && (allUsers || (string)r[paid ? "PaidUser" : "USERID"] == user)
                && (date == "" || (string)r[paid ? "PaidDate" : "TheDate"] == date)
                && (criteria == "0" || new[] { "PublicNumber", "TheNumber", "SenderName", "ReceiverName" }.Any(c => ((string)r[c] ?? "").Contains(criteria))))
                .Select(r => new JObject(RemitColumns.Select(c => new JProperty(c, (string)r[c] ?? ""))))
                .ToList();
            return rows.Count == 0 ? (object)"[]" : rows;
        }
    }
}

// Stand-in for the Cash wallet service behind the central API: cash transfers, wallet movements and wallet inquiries.
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;

namespace ApiServer
{
    public partial class Server
    {
        /// <summary>
        /// DeskBr_SendCash: agent, user, branch, four receiver names, receiver phone and full name,
        /// four sender names, sender phone and full name, addresses, amount, currency, comment, MAC, PC.
        /// </summary>
        object Api_DeskBr_SendCash(JToken[] v)
        {
            if (v.Length != 22 || v.Take(20).Any(x => ((string)x ?? "").Trim() == ""))
            {
                return new { ResultCode = "0", ResultMessage = "بيانات الحوالة ناقصة" };
            }
            JArray sent = (JArray)(Data["cashTransfers"] ?? (Data["cashTransfers"] = new JArray()));
            string passcode;
            do { passcode = random.Next(10000000, 100000000).ToString(); }
            while (sent.Any(t => (string)t["passcode"] == passcode));
            string now = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
            string[] names = { "AgntCode", "ID_User", "Brcode", "B_First", "B_Second", "B_Middle", "B_Last", "B_Phone", "B_FullName",
                "S_First", "S_Second", "S_Middle", "S_Last", "S_Phone", "S_FullName", "BEN_ADDRESS", "SENDER_ADDRESS", "Amount", "Currency", "Comment" };
            JObject transfer = new JObject { ["passcode"] = passcode, ["DateNow"] = now, ["trsNo"] = (sent.Count + 1).ToString() };
            for (int i = 0; i < names.Length; i++) transfer[names[i]] = v[i];
            sent.Add(transfer);
            return new { ResultCode = "1", ResultMessage = "تم إرسال الحوالة", passcode, DateNow = now, trsNo = (string)transfer["trsNo"], trsNo1 = "" };
        }

        /// <summary>
        /// Get_tamTrans: agent, user, branch, type (1 deposit, 2 withdrawal), from, to (yyyy/MM/dd), MAC, PC.
        /// </summary>
        object Api_Get_tamTrans(JToken[] v)
        {
            DateTime from = DateTime.ParseExact((string)v[4], "yyyy/MM/dd", CultureInfo.InvariantCulture);
            DateTime to = DateTime.ParseExact((string)v[5], "yyyy/MM/dd", CultureInfo.InvariantCulture);
            var rows = Data["tamTrans"].Children<JObject>()
                .Where(t => (string)t["AGNT_CODE"] == (string)v[0] && (string)t["TYPE"] == (string)v[3])
                .Where(t =>
                {
                    DateTime day = DateTime.ParseExact((string)t["TRA_DATE"], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture).Date;
                    return day >= from && day <= to;
                })
                .Select(t => new JObject(t.Properties().Where(p => p.Name != "AGNT_CODE" && p.Name != "TYPE")))
                .ToList();
            return rows.Count == 0 ? "[]" : (object)rows;
        }

        /// <summary>
        /// Deposit inquiry: agent, user, wallet number, amount, MAC, PC.
        /// </summary>
        object Api_DeskBr_DepositeRequest(JToken[] v)
        {
            return Wallet_Inquiry(v, false);
        }

        /// <summary>
        /// Withdrawal inquiry: agent, user, wallet number, amount, MAC, PC; the fee comes from the
        /// wallet currency's fee rules.
        /// </summary>
        object Api_DeskBr_WithDrawRequest(JToken[] v)
        {
            return Wallet_Inquiry(v, true);
        }

        object Wallet_Inquiry(JToken[] v, bool withdraw)
        {
            JObject wallet = Data["cashWallets"].Children<JObject>().FirstOrDefault(w => (string)w["card_no"] == ((string)v[2] ?? "").Trim());
            if (wallet == null)
            {
                return Wallet_Error(1, "رقم المحفظة غير موجود");
            }
            if (!decimal.TryParse((string)v[3], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal amount) || amount <= 0)
            {
                return Wallet_Error(2, "المبلغ غير صحيح");
            }
            object customer = new { card_no = (int)wallet["card_no"], cust_name = (string)wallet["cust_name"] };
            object result = new { ErrorNo = 0, ErrorNa = "" };
            if (!withdraw)
            {
                return new { ResponseObject = new { EXDATA = new { fee_amt = "0", customer }, Result = result } };
            }
            JObject rule = Data["cashWithdrawFees"].Children<JObject>()
                .Where(r => (string)r["Currency"] == (string)wallet["Currency"] && amount <= (decimal)r["MaxAmount"])
                .OrderBy(r => (decimal)r["MaxAmount"]).FirstOrDefault();
            if (rule == null)
            {
                return Wallet_Error(3, "المبلغ يتجاوز الحد المسموح للسحب");
            }
            object fee = new { Fee_Amt = (int)rule["Fee"], transNo = 0, CREATE_DATE = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") };
            return new { ResponseObject = new { EXDATA = new { Fee = fee, customer }, Result = result } };
        }

        static object Wallet_Error(int no, string text)
        {
            return new { ResponseObject = new { Result = new { ErrorNo = no, ErrorNa = text } } };
        }
    }
}

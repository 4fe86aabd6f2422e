// Stand-in for the teller system's web service (IBSLinkService, the IBSoft network provider SOAP client):
// keeps the transfers it is sent in memory, shared by every instance in the process, and refuses a
// transfer whose PublicNumber it already holds. Unreachable makes the next calls throw.
using System;
using System.Collections.Generic;
using System.Linq;

namespace IBS.Services
{
    public class MethodResult
    {
        public bool State { get; set; }
        public string Result { get; set; }
        public string Description { get; set; }
        public string ExtraInfo { get; set; }
    }
}

namespace IBSLinkService
{
    public class Transfers
    {
        public long TheNumber { get; set; }
        public double RemittanceAmount { get; set; }
        public string RemittanceCurrencyName { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverPhone { get; set; }
        public string SenderName { get; set; }
        public string SenderPhone { get; set; }
        public DateTime TheDate { get; set; }
        public string SoucrceName { get; set; }
        public string TheTarget { get; set; }
        public string Notes { get; set; }
        public double ExchangerAccountAmount { get; set; }
        public string ExchangerAccountCurrencyName { get; set; }
        public string RemittancePurpose { get; set; }
        public double AgentCommission { get; set; }
        public string CommissionCurrency { get; set; }
        public double CenterCommission { get; set; }
        public long PublicNumber { get; set; }
    }

    public class IBSoftNetworkProvider
    {
        public const string AddedDescription = "تمت إضافة الحوالة";
        public const string ExistsDescription = "الحوالة موجودة مسبقاً";

        static readonly object Sync = new object();
        static readonly Dictionary<long, Transfers> Outgoing = new Dictionary<long, Transfers>();
        static readonly Dictionary<long, Transfers> Incoming = new Dictionary<long, Transfers>();

        // How many of the next calls throw, as they do when the teller system cannot be reached.
        public static int Unreachable;

        public static bool HoldsOutgoing(long publicNumber)
        {
            lock (Sync) return Outgoing.ContainsKey(publicNumber);
        }

        public static bool HoldsIncoming(long publicNumber)
        {
            lock (Sync) return Incoming.ContainsKey(publicNumber);
        }

        public IBS.Services.MethodResult AddOutgoingTransfers(Transfers[] transfers)
        {
            return Add(Outgoing, transfers);
        }

        // deliver: the agent pays out at once; the stand-in only records the transfer.
        public IBS.Services.MethodResult AddIncomingTransfers(Transfers[] transfers, bool deliver)
        {
            return Add(Incoming, transfers);
        }

        // All transfers new -> State true, Result "1"; any already held -> State false, Result "0"
        // (the new ones in the same call are still stored).
        static IBS.Services.MethodResult Add(Dictionary<long, Transfers> store, Transfers[] transfers)
        {
            lock (Sync)
            {
                if (Unreachable > 0)
                {
                    Unreachable--;
                    throw new System.Net.WebException("The teller system cannot be reached.");
                }
            }
            var list = (transfers ?? new Transfers[0]).Where(t => t != null).ToList();
            bool allNew = list.Count > 0;
            lock (Sync)
            {
                foreach (var t in list)
                {
                    if (store.ContainsKey(t.PublicNumber)) allNew = false;
                    else store[t.PublicNumber] = t;
                }
            }
            return new IBS.Services.MethodResult
            {
                State = allNew,
                Result = allNew ? "1" : "0",
                Description = list.Count == 0 ? "لا توجد حوالات" : allNew ? AddedDescription : ExistsDescription,
                ExtraInfo = string.Join(",", list.Select(t => t.TheNumber.ToString()))
            };
        }
    }
}

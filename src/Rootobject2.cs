/*
 * Declares two property-only data classes with no logic: an envelope holding an integer result, a
 * message string and an array of records, plus a flat record whose properties are all strings.
 */
namespace ElreRex
{
    public class Rootobject2
    {
        /// <summary>
        /// Defaults to 0 when never assigned.
        /// </summary>
        public int result { get; set; }
        public string stMsg { get; set; }
        /// <summary>
        /// Defaults to null until assigned, so callers should check it before iterating.
        /// </summary>
        public Syncdata[] SyncData { get; set; }
    }

    /// <summary>
    /// Every property is a string, including the amounts, commissions and date, so any numeric or
    /// date parsing is left to the code that reads these values.
    /// </summary>
    public class Syncdata2
    {
        public string RegionId { get; set; }
        public string DeliverStatus { get; set; }
        public string status { get; set; }
        public string TheNumber { get; set; }
        public string RemittanceAmount { get; set; }
        public string RemittanceCurrencyName { get; set; }
        public string ReceiverName { get; set; }
        public string SenderName { get; set; }
        public string toCityName { get; set; }
        public string TheDate { get; set; }
        public string SenderPhone { get; set; }
        public string ReceiverPhone { get; set; }
        public string SoucrceName { get; set; }
        public string TheTarget { get; set; }
        public string Notes { get; set; }
        public string FeeCurr { get; set; }
        public string feeAmount { get; set; }
        public string GlobalCode { get; set; }
        public string ExchangerAccountAmount { get; set; }
        public string ExchangerAccountCurrencyName { get; set; }
        public string RemittancePurpose { get; set; }
        public string CommissionCurrency { get; set; }
        public string CenterCommission { get; set; }
        public string AgentCommission { get; set; }
        public string AgentCommission1 { get; set; }
        public string toRegion { get; set; }
        public string PublicNumber { get; set; }
    }
}

/*
 * Holds data only: Rootobject_Select_RemitToPid pairs an integer result and message with an array
 * of Syncdata_Sel, each describing one remittance by region, city, amounts, fees, commissions and
 * status, all as strings.
 */
namespace ElreRex
{
   public class Rootobject_Select_RemitToPid
    {
        public int result { get; set; }
        public string stMsg { get; set; }
        /// <summary>
        /// Defaults to null until set, so check it before looping over the records.
        /// </summary>
        public Syncdata_Sel[] SyncData { get; set; }
    }

    public class Syncdata_Sel
    {
        public string RegionId { get; set; }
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
        /// <summary>
        /// The fee currency and amount are separate strings, so pairing them and parsing the amount
        /// is left to the reader.
        /// </summary>
        public string FeeCurr { get; set; }
        public string feeAmount { get; set; }
        public string GlobalCode { get; set; }
        public string ExchangerAccountAmount { get; set; }
        public string ExchangerAccountCurrencyName { get; set; }
        public string RemittancePurpose { get; set; }
        public string CommissionCurrency { get; set; }
        public string CenterCommission { get; set; }
        public string AgentCommission { get; set; }
        public string toRegion { get; set; }
        public string PublicNumber { get; set; }
        /// <summary>
        /// DeliverStatues, Status and DeliverStatus are three separate properties; each keeps its
        /// own value and none is derived from another.
        /// </summary>
        public string DeliverStatues { get; set; }
        public string Status { get; set; }
        public string DeliverStatus { get; set; }
        
    }
}

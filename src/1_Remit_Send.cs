/*
 * Holds data only: Rootobject_Remit_Send pairs an integer result and message text with request and
 * transaction keys and a DataTable of rows, while Syncdata describes one remittance entirely
 * through string properties. No method here reads, converts or checks these values.
 */
namespace ElreRex
{
    class Class_Remit_Send
    {
     
    }

    public class Rootobject_Remit_Send
    {
        public int result { get; set; }
        public string stMsg { get; set; }
        public string RequestCode { get; set; }
        public string TransKey { get; set; }
        /// <summary>
        /// A DataTable rather than an array of Syncdata, so its columns are not fixed by any type
        /// declared here.
        /// </summary>
        public System.Data.DataTable SyncData { get; set; }
    }

    public class Syncdata
    { 
        public string TheNumber { get; set; }
        /// <summary>
        /// Amounts, dates and commissions are kept as text, so parsing and format checks fall to
        /// whoever reads them.
        /// </summary>
        public string RemittanceAmount { get; set; }
        public string RemittanceCurrencyName { get; set; }
        public string ReceiverName { get; set; }
        public string SenderName { get; set; }
        public string TheDate { get; set; }
        public string SenderPhone { get; set; }
        public string ReceiverPhone { get; set; }
        public string SoucrceName { get; set; }
        public string TheTarget { get; set; }
        public string Notes { get; set; }
        public string ExchangerAccountAmount { get; set; }
        public string ExchangerAccountCurrencyName { get; set; }
        public string RemittancePurpose { get; set; }
        public string CommissionCurrency { get; set; }
        public string CenterCommission { get; set; }
        public string AgentCommission { get; set; }
        public string AgentCommission1 { get; set; }
        public string PublicNumber { get; set; }
    }
}

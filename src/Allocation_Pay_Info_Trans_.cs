/*
 * Carries transfer records as plain properties: Rootobject_Trans wraps an array of Class1, and
 * each Class1 holds one record's result code and message alongside its amounts, currencies,
 * parties, dates and commissions, all as strings. Nothing here validates or converts them.
 */
namespace ElreRex
{
    public class Rootobject_Trans
    {
        /// <summary>
        /// Defaults to null until assigned, so readers must check it before iterating.
        /// </summary>
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        /// <summary>
        /// Each record carries its own result code and message, so success can differ from one
        /// element of Property1 to the next.
        /// </summary>
        public string ResultCode { get; set; }
        public string ResultMsg { get; set; }
        public string TheNumber { get; set; }
        public string TransactionAmount { get; set; }
        public string RemittanceCurrencyName { get; set; }
        public string DestinationCurrency { get; set; }
        public string BenName { get; set; }
        public string SenderName { get; set; }
        public string SenderMobile { get; set; }
        public string RemitDate { get; set; }
        public string BenMobile { get; set; }
        public string DeliverStatus { get; set; }
        public string PaidComm { get; set; }
        public string PaidCurrCode { get; set; }
        public string PaidCurrName { get; set; }
        public string SoucrceName { get; set; }
        public string ExchangerAccountAmount { get; set; }
        public string ExchangerAccountCurrencyName { get; set; }
        public string PurposeDescription { get; set; }
        public string CommissionCurrency { get; set; }
        public string CenterCommission { get; set; }
        public string AgentCommission { get; set; }
        public string RemitCode { get; set; }
        public string USERID { get; set; }
    }

    class Class_Transf
    {
    }
}

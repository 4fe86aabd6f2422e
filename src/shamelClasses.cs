/*
 * Plain data classes nested under one outer class, with only auto-properties and no behaviour, so
 * any population and reading happens in other code. Most top-level wrappers hold a ResponseObject
 * that pairs a payload with an ErrorNo/ErrorNa result. The two report types instead hold a bare
 * Report array. Unassigned reference properties, such as the arrays and nested objects, stay null,
 * so readers must check before walking into them.
 */
namespace ElreRex
{
    /// <summary>
    /// Acts only as a container for the nested types. It declares no members of its own.
    /// </summary>
    public class shamelClasses
    {


        public class shamelReport
        {
            /// <summary>
            /// Stays null until assigned. An empty array and a missing one are different states for
            /// any caller iterating it.
            /// </summary>
            public report[] Report { get; set; }
        }
        /// <summary>
        /// Has the same property names and types as DrawReport, yet it is a separate type, so
        /// values of one cannot be assigned to the other.
        /// </summary>
        public class report
        {
            public string CREATE_USER { get; set; }
            public string CLIENT_NAME { get; set; }
            public int TRANS_SEQ { get; set; }
            public string AGENT_A_NAME { get; set; }
            public int REQUEST_ID { get; set; }
            /// <summary>
            /// Stored as int, so it holds only values up to 2,147,483,647, and any leading zeros
            /// are lost.
            /// </summary>
            public int MOBILE_NO { get; set; }
            /// <summary>
            /// Kept as an unparsed string. Any date handling or sorting depends on the caller
            /// parsing it.
            /// </summary>
            public string CREATE_DATE { get; set; }
            public int STATUS { get; set; }
            public int AMOUNT { get; set; }
            public string NOTE { get; set; }
            public string RESPONSE_MSG { get; set; }
            public int CLIENT_ACC { get; set; }
            public string A_CUR_NAME { get; set; }
        }

        /// <summary>
        /// Mirrors shamelReport, but its array element type is DrawReport instead of report.
        /// </summary>
        public class WithDrawReportShamel
        {
            public DrawReport[] Report { get; set; }
        }

        public class DrawReport
        {
            public string CREATE_USER { get; set; }
            public string CLIENT_NAME { get; set; }
            public int TRANS_SEQ { get; set; }
            public string AGENT_A_NAME { get; set; }
            public int REQUEST_ID { get; set; }
            public int MOBILE_NO { get; set; }
            public string CREATE_DATE { get; set; }
            public int STATUS { get; set; }
            public int AMOUNT { get; set; }
            public string NOTE { get; set; }
            public string RESPONSE_MSG { get; set; }
            public int CLIENT_ACC { get; set; }
            public string A_CUR_NAME { get; set; }
        }





        /// <summary>
        /// The wrapper around ResponseObject adds one level of nesting, so callers reach data
        /// through ResponseObject.Wallet or ResponseObject.Result.
        /// </summary>
        public class WithDraw
        {
            public withDrawResponseobject ResponseObject { get; set; }
        }

        public class withDrawResponseobject
        {
            public WithDrawWallet Wallet { get; set; }
            public withDrawResult Result { get; set; }
        }

        /// <summary>
        /// Here transNo is an int, while DepositeWallet declares transNo as a string. Code shared
        /// between the two cannot treat the field uniformly.
        /// </summary>
        public class WithDrawWallet
        {
            public int Ref_No { get; set; }
            public int transNo { get; set; }
        }
        public class withDrawResult
        {
            public int ErrorNo { get; set; }
            public string ErrorNa { get; set; }
        }

        /// <summary>
        /// Same ResponseObject shape as WithDraw, but the payload sits under EXDATA rather than
        /// Wallet.
        /// </summary>
        public class WithDrawRequest
        {
            public WithDrawResponse ResponseObject { get; set; }
        }

        public class WithDrawResponse
        {
            public withdrawReqEXDATA EXDATA { get; set; }
            public withdrawReqResult Result { get; set; }
        }
        /// <summary>
        /// Both Fee and customer are reference properties, so either may be null when not set.
        /// </summary>
        public class withdrawReqEXDATA
        {
            public drawReqFee Fee { get; set; }
            public drawReqCustomer customer { get; set; }
        }

        public class drawReqFee
        {
            public int Fee_Amt { get; set; }
            public int transNo { get; set; }
            public string CREATE_DATE { get; set; }
        }

        public class drawReqCustomer
        {
            public int card_no { get; set; }
            public string cust_name { get; set; }
        }

        public class withdrawReqResult
        {
            public int ErrorNo { get; set; }
            public string ErrorNa { get; set; }

        }



        public class Deposite
        {
            public DepositeResponse ResponseObject { get; set; }
        }

        public class DepositeResponse
        {
            public DepositeWallet Wallet { get; set; }
            public DepositeResult Result { get; set; }
        }

        public class DepositeWallet
        {
            public int Ref_No { get; set; }
            /// <summary>
            /// Declared as string here, unlike the int transNo in WithDrawWallet and drawReqFee.
            /// </summary>
            public string transNo { get; set; }
            public string CREATE_DATE { get; set; }
        }
        public class DepositeResult
        {
            public int ErrorNo { get; set; }
            public string ErrorNa { get; set; }
        }

        public class DepositeRequest
        {
            public Responseobject ResponseObject { get; set; }
        }

        public class Responseobject
        {
            public EXDATA EXDATA { get; set; }
            public Result Result { get; set; }
        }

        /// <summary>
        /// A separate type from withdrawReqEXDATA. Its fee is a flat string field rather than a
        /// nested drawReqFee object.
        /// </summary>
        public class EXDATA
        {
            /// <summary>
            /// Kept as text, while drawReqFee.Fee_Amt is an int, so any numeric use needs parsing
            /// first.
            /// </summary>
            public string fee_amt { get; set; }
            public Customer customer { get; set; }
        }

        public class Customer
        {
            public int card_no { get; set; }
            public string cust_name { get; set; }
        }

        public class Result
        {
            public int ErrorNo { get; set; }
            public string ErrorNa { get; set; }
        }


        /// <summary>
        /// Its wallet carries a single integer balance next to the usual ErrorNo/ErrorNa result.
        /// </summary>
        public class Balance
        {
            public BalanceResponse ResponseObject { get; set; }
        }

        public class BalanceResponse
        {
            public BalanceWallet Wallet { get; set; }
            public BalanceResult Result { get; set; }
        }

        public class BalanceWallet
        {
            /// <summary>
            /// Being an int, this holds whole numbers only and cannot represent fractional amounts.
            /// </summary>
            public int Balance { get; set; }
        }

        public class BalanceResult
        {
            public int ErrorNo { get; set; }
            public string ErrorNa { get; set; }
        }



        public class AgentReport
        {
            public AgentReportResponse ResponseObject { get; set; }
        }

        public class AgentReportResponse
        {
            /// <summary>
            /// Holds many rows alongside a single Result, so one error state covers the whole list.
            /// </summary>
            public AgentReportREP[] REP { get; set; }
            public AgentReportResult Result { get; set; }
        }

        public class AgentReportResult
        {
            public int ErrorNo { get; set; }
            public string ErrorNa { get; set; }
        }

        /// <summary>
        /// DRAMT and CRAMT are separate int fields on each row. A row can carry a value in either
        /// or both.
        /// </summary>
        public class AgentReportREP
        {
            public string DATES { get; set; }
            public string DOCTYPENAME { get; set; }
            public int DOCNO { get; set; }
            public int RN { get; set; }
            public int DRAMT { get; set; }
            public string DOCDESC { get; set; }
            public int CRAMT { get; set; }
        }
    }
}

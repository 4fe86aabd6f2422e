/*
 * Plain data classes with public get/set auto-properties and no behaviour, used to hold values
 * passed between other parts of the program and serialization. None of them declares a constructor
 * or initializer, so reference-typed properties (strings, lists, arrays, DataTables) start as null
 * and value-typed ones as zero until a caller or deserializer sets them. Only resultS carries a
 * serializer attribute, binding its SyncData list to a JSON key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace ElreRex
{
    /// <summary>
    /// Groups fee and exchange values, with currencies held as Int32 codes alongside their names;
    /// FeeAmount and ExchRate are double, so results derived from them carry binary floating-point
    /// rounding.
    /// </summary>
    public class Amouns
    {
        public double FeeAmount { get; set; }
        public Int32 FeeCurr { get; set; }
        public string P_curr_NAME { get; set; }
        public double ExchRate { get; set; }
        public Int32  RateOperator { get; set; }
        public Int32 PayingCurr { get; set; }
        public string PayingCurrNam { get; set; }
    }
    /// <summary>
    /// Mixes int result fields (FormatType, status, ResCode, result) with many string fields,
    /// including TransAmount, so numeric use of most values requires parsing first.
    /// </summary>
    public class resultS
    {
        public string FormatCode { get; set; }
        public int FirstLineNo { get; set; }
        public string DelimiterType { get; set; }
        public int FormatType { get; set; }
        public string FormatColumns { get; set; }
        public string WithHeader { get; set; }
        public string CurrFormat { get; set; }
        public int status { get; set; }
        public int ResCode { get; set; }
        public string ResMsg { get; set; }
        public string RequstSeq { get; set; }
        /// <summary>
        /// RequestDate and RequstDate are separate properties; a JSON deserializer matches each by
        /// its own name, so a value under one key does not fill the other.
        /// </summary>
        public string RequestDate { get; set; }
        public string RequstDate { get; set; }
        public string ServiceAName { get; set; }
        public string RequstStatusD { get; set; }
        public string RequstStatus { get; set; }
        public string SenderName { get; set; }

        public string RecName { get; set; }

        public string BenMobile { get; set; }

        public string UserId { get; set; }

        public string CreateDate { get; set; }
        public string CurrencyDesc { get; set; }
        public string TransAmount { get; set; }
        public string REMIT { get; set; }
        public string SourceAgent { get; set; }
        public string ReqstDesc { get; set; }
        public string SubAgent { get; set; }
        public string TransKey { get; set; }
        public string ApprvDate { get; set; }
        public string REQ_CODE { get; set; }
        public string agentCode { get; set; }
        public string Req_Type { get; set; }
        public string ToAgent { get; set; }
        public string ReqCurrency { get; set; }
        public string ReqDate { get; set; }
        public string ReqPurpose { get; set; }
        public string NOTE { get; set; }
        public string SubAccSeq { get; set; }
        public string reqNo { get; set; }
        public int result { get; set; }

        public string stMsg { get; set; }
        public string RequestCode { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this list under the key "SyncData"; it stays null when
        /// that key is absent from the input.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("SyncData")]
        public List<SyncData> SyncData { get; set; }
    }

    /// <summary>
    /// Every property is a string except feeAmount, which is double, so amounts and commissions
    /// arrive as text.
    /// </summary>
    public class SyncData
    {

        public string TheNumber { get; set; }
        public string RemittanceAmount { get; set; }
        public string RemittanceCurrencyName { get; set; }
        public string RegionId { get; set; }
        public string ReceiverName { get; set; }
        public string SenderName { get; set; }
        public string DeliverStatues { get; set; }
        public string ServiceCode { get; set; }
        public string DeliverVia { get; set; }
        public string RemitType { get; set; }
        public string ExtraComm { get; set; }
        public string MsgReciver { get; set; }
        public string SenderPhone { get; set; }
        public string TheDate { get; set; }
        public string ReceiverPhone { get; set; }
        public string SoucrceName { get; set; }
        public string Notes { get; set; }
        public string ExchangerAccountAmount { get; set; }
        public string ExchangerAccountCurrencyName { get; set; }
        public string USERID { get; set; }
        public string RemittancePurpose { get; set; }
        public string PENDING { get; set; }
        public string CommissionCurrency { get; set; }
        public string CenterCommission { get; set; }
        public string AgentCommission { get; set; }
        public string PublicNumber { get; set; }
        public string ResCode { get; set; }
        public string ResMsg { get; set; }
        public string TransKey { get; set; }
        public string TheTarget { get; set; }
        public double feeAmount { get; set; }
        /// <summary>
        /// Held as a string here, while Amouns.FeeCurr is an Int32, so moving a value between the
        /// two types needs a conversion.
        /// </summary>
        public string FeeCurr { get; set; }
    }
    public class SyncData_2
    {
    }

    /// <summary>
    /// Declares no members, so each instance carries no data of its own; Rootobject.Data holds an
    /// array of these.
    /// </summary>
    public class Datum
    {
    }


    /// <summary>
    /// Combines scalar values with DataTable properties, whose columns are set by whatever fills
    /// them rather than by a declared type.
    /// </summary>
    public class Rootobject
    {

        public int AgntCode { get; set; }

        public string UserName { get; set; }

        public string AgentName { get; set; }

        public string Status { get; set; }

        public string Msg { get; set; }

        public int Brcode { get; set; }

        public int Region { get; set; }

        public string UniqCode { get; set; }
        /// <summary>
        /// ListCurr, ListIDS and RegionsList are DataTables, not lists of the similarly named
        /// Listcurr, Listid and Regionslist classes below.
        /// </summary>
        public System.Data.DataTable ListCurr { get; set; }
        public System.Data.DataTable ListIDS { get; set; }
        public System.Data.DataTable RegionsList { get; set; }
        public string sessionKey { get; set; }
        public string clientKey { get; set; }
        public int status { get; set; }
        public string stMsg { get; set; }
        public string BatchCode { get; set; }
        public Datum[] Data { get; set; }
        public string CheckUpdate { get; set; }
        public string Link { get; set; }
        public string QryPriv { get; set; }
        public string Mov_Txt { get; set; }
        public int Delete_Syn { get; set; }
        public DataTable UserPriv { get; set; }
        /// <summary>
        /// Kept as a String, not a DateTime, so date comparisons need parsing.
        /// </summary>
        public String sysDate { get; set; }
        public int autoAuth { get; set; }
        public int Send { get; set; }
        public int Reciv { get; set; }
        public int Upd { get; set; }
        public int Cancl { get; set; }
        public int Requset { get; set; }
        public int Import { get; set; }
        public int ReqT { get; set; }
        public int Reports { get; set; }
        public int Stat { get; set; }
        public int AgentsInfo { get; set; }
        public int Payment { get; set; }
        public int Sync { get; set; }


    }

    /// <summary>
    /// MinAmount and MaxAmount are strings, so a range check must parse both before comparing an
    /// amount against them.
    /// </summary>
    public class Listcurr
    {
        public string CurrencyCode { get; set; }
        public string CurrencyArDesc { get; set; }
        public string MinAmount { get; set; }
        public string MaxAmount { get; set; }
        public string SEND_ALLOWED { get; set; }
        public string RECIV_ALLOWED { get; set; }

    }
    /// <summary>
    /// LENGTH and CHECK_EXPIRE are strings like every other property here, so numeric or flag use
    /// needs conversion.
    /// </summary>
    public class Listid
    {
        public string CODE { get; set; }
        public string DESC_ARAB { get; set; }
        public string LENGTH { get; set; }
        public string CHECK_EXPIRE { get; set; }
        public string SEND_ALLOWED { get; set; }
        public string RECIV_ALLOWED { get; set; }

    }

    public class Regionslist
    {
        /// <summary>
        /// Region_Id is a string here, while Rootobject.Region is an int, so matching the two needs
        /// a conversion.
        /// </summary>
        public string Region_Id { get; set; }
        public string Region_Name { get; set; }
        public string PaidOptions { get; set; }
        public string ExtraComm { get; set; }
        public string CountryCode { get; set; }
        public string IsPublic { get; set; }
        public string SendApprove { get; set; }

    }
}

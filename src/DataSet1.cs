/*
 * Builds a data set in code with one table, DataTable_Send, whose columns hold the fields of one
 * sent remittance for its receipt.
 */
using System.Data;

namespace ElreRex
{
    /// <summary>
    /// The receipts' data set: DataTable_Send holds the remittance the send screen found.
    /// </summary>
    public class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            DataTable send = Tables.Add("DataTable_Send");
            // Every column is added by name alone, so each one is a string column. Code elsewhere
            // reads these columns by name, so renaming one here breaks those reads without any
            // compile error.
            foreach (string column in new[] { "REMIT_CODE", "REMIT_DATE", "RegionId", "RegionName", "ORIGINATION_AMOUNT", "ORIGINATION_CURRENCY", "label_ORIGINATION_AMOUNT", "SENDER_NAME", "SENDER_ADDRESS", "SENDER_MOBILE", "BEN_FIRST_NAME", "P_BEN_ADDRESS", "BEN_MOBILE", "DELIVER_STATUS", "STATUS", "REMIT_SEQ", "P_DEST_AGENT", "P_BEN_COUNTRY", "P_BEN_CITY", "P_PUPOSE", "Note_PURPOSE", "PURPOSE_DESCRIPTION", "AgntCode", "Agnt_Name", "AgentComm", "CommissionCurrency", "CenterCommission", "ExchangerAccountAmount", "ExchangerAccountCurrencyName", "UserID", "Date_Save", "FEE_AMOUNT", "FEE_CUR_CODE", "BEN_ID_TYPE", "BEN_ID_NUMBER", "BEN_ISSUE_PLACE", "RECID_ISSUE_DATE", "BEN_EXP_DATE", "BEN_NATIONALITY", "SENDER_ID_TYPE", "SENDER_ID_NUMBER", "SENDER_ISSUE_PLACE", "SENDER_ISSUE_DATE", "SENDER_EXP_DATE", "SENDER_NATIONALITY", "SOURCE", "SoucrceName", "ResCode", "ResMsg" })
            {
                send.Columns.Add(column);
            }
        }
    }
}

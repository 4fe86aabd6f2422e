/*
 * Declares nested types inside the form's partial class. Each type holds only auto-properties and
 * has no behaviour. Their shapes fit them as targets for the Newtonsoft.Json deserializer imported
 * here: result codes, messages, lists of keyed items and source-of-fund records.
 */
using Newtonsoft.Json.Linq;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Collections.Concurrent;



namespace ElreRex
{
    public partial class Form_Blocked_movements_AdenBank : Form
    {
        /// <summary>
        /// CurrenciesList is typed as a string, so whatever the response carries there must arrive
        /// as one string and be parsed separately. Rootobject_Currenc has the same two members.
        /// </summary>
        public class Rootobject_curr_Cash 
        {
            public string ResultCode { get; set; }
            public string CurrenciesList { get; set; }
        }
        /// <summary>
        /// ResultCode is an int here, unlike the string ResultCode of the currency and cash-result
        /// types, so a non-numeric code fails conversion only for this type.
        /// </summary>
        public class Rootobject_GetTypeCstm
        {
            public Comboboxlist[] comboBoxList { get; set; }
            public int ResultCode { get; set; }
            public string ResultMessage { get; set; }
        }

        /// <summary>
        /// Groups key/value pairs under a ComboBoxType name, so one response can fill several
        /// lists.
        /// </summary>
        public class Comboboxlist
        {
            public string ComboBoxType { get; set; }
            public Comboboxitemlist[] ComboBoxItemList { get; set; }
        }

        public class Comboboxitemlist
        {
            /// <summary>
            /// Lowercase names still bind, because Newtonsoft.Json matches property names
            /// case-insensitively when deserializing.
            /// </summary>
            public string key { get; set; }
            public string value { get; set; }
        }

        public class Rootobject_Currenc
        {
            public string ResultCode { get; set; }
            public string CurrenciesList { get; set; }
        }

        public class Rootobject_CashM
        {
            public string TargetName { get; set; }
            public string SourceOfFundList { get; set; }
        }
        public class Rootobject
        {
            public Class1[] Property1 { get; set; }
        }

        /// <summary>
        /// Has the same members as Sourceoffundlist.
        /// </summary>
        public class Class1_SO
        {
            public int SofId { get; set; }
            public string ownerType { get; set; }
            public int SofCurrencyId { get; set; }
            public string sofSystemName { get; set; }
            public string SofCategory { get; set; }
            /// <summary>
            /// A long holds values beyond the Int32 range.
            /// </summary>
            public long lastUpdate { get; set; }
            public string sofSubCategory { get; set; }
            public int sofRank { get; set; }
            public int ownerId { get; set; }
            public string sofName { get; set; }
        }

        public class Rootobject_So
        {
            /// <summary>
            /// A DataTable here relies on Newtonsoft.Json's built-in DataTable conversion, which
            /// turns a JSON array of flat objects into rows with one column per property.
            /// </summary>
            public System.Data.DataTable SourceOfFundList { get; set; }
            public int OperationId { get; set; }
            public string requestIdRes { get; set; }
            public string TargetName { get; set; }
            public int ResultCode { get; set; }
        }

        public class Sourceoffundlist
        {
            public int SofId { get; set; }
            public string ownerType { get; set; }
            public int SofCurrencyId { get; set; }
            public string sofSystemName { get; set; }
            public string SofCategory { get; set; }
            public long lastUpdate { get; set; }
            public string sofSubCategory { get; set; }
            public int sofRank { get; set; }
            public int ownerId { get; set; }
            public string sofName { get; set; }
        }

        public class Rootobject_Result_Pcash
        {
            public string ResultCode { get; set; }
            public string ResultMessage { get; set; }
            public string passcode { get; set; }
            /// <summary>
            /// Held as text, so reading it does no date parsing or time-zone conversion.
            /// </summary>
            public string DateNow { get; set; }
            public string trsNo { get; set; }
            public string trsNo1 { get; set; }
        }
    }
}

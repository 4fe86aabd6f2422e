/*
 * Declares nested classes of the cash form that only hold data: currency lists, combo box option
 * groups, source-of-fund records and a result with a passcode and transaction numbers. None has
 * methods or shared state, so their property names and types are the whole contract with the code
 * that fills and reads them.
 */
#region Using Directives

using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json;
using IBSLinkService;

#endregion

namespace ElreRex
{
    public partial class Form_Blocked_movements_Cash : Form
    {
        #region InsertWithCash
        //--------------------------------------InsertWithCash-----------------
        public class Rootobject_curr_Cash
        {
            public string ResultCode { get; set; }
            /// <summary>
            /// The currency list is one string, not an array, so its items must be parsed out
            /// separately before use.
            /// </summary>
            public string CurrenciesList { get; set; }
        }





        #endregion






        #region GetTypeCstm

        public class Rootobject_GetTypeCstm
        {
            public Comboboxlist[] comboBoxList { get; set; }
            /// <summary>
            /// ResultCode is an int here, while the other result classes in this file declare it as
            /// a string, so checks on it differ by class.
            /// </summary>
            public int ResultCode { get; set; }
            public string ResultMessage { get; set; }
        }

        public class Comboboxlist
        {
            public string ComboBoxType { get; set; }
            /// <summary>
            /// Each group pairs a type label with its own key and value items.
            /// </summary>
            public Comboboxitemlist[] ComboBoxItemList { get; set; }
        }

        public class Comboboxitemlist
        {
            /// <summary>
            /// Both key and value are strings, so numeric keys keep their text form.
            /// </summary>
            public string key { get; set; }
            public string value { get; set; }
        }

        #endregion








        #region ReceiveWithCash
        //-------------------------ReceiveWithCash-----------------------------

        ////<Currenc>


        public class Rootobject_Currenc
        {
            /// <summary>
            /// Same two properties and types as Rootobject_curr_Cash.
            /// </summary>
            public string ResultCode { get; set; }
            public string CurrenciesList { get; set; }
        }



        public class Rootobject_CashM
        {

            public string TargetName { get; set; }
            /// <summary>
            /// SourceOfFundList is a string here but a DataTable in Rootobject_So.
            /// </summary>
            public string SourceOfFundList { get; set; }

        }



        public class Rootobject
        {
            public Class1[] Property1 { get; set; }
        }

        /// <summary>
        /// Has the same ten fields, names and types as Sourceoffundlist.
        /// </summary>
        public class Class1_SO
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
        //<SOF>

        public class Rootobject_So
        {
            /// <summary>
            /// As a DataTable, the list's columns come from the data itself rather than from
            /// Sourceoffundlist's fields.
            /// </summary>
            public DataTable SourceOfFundList { get; set; }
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



        //<Result_Pcash>

        #region Result_Pcash

        public class Rootobject_Result_Pcash
        {
            /// <summary>
            /// Every field is a string, including the code and date, so numeric or date use needs
            /// parsing first.
            /// </summary>
            public string ResultCode { get; set; }
            public string ResultMessage { get; set; }
            public string passcode { get; set; }
            public string DateNow { get; set; }
            public string trsNo { get; set; }
            public string trsNo1 { get; set; }

        }
        #endregion










        #endregion

    }
}

using System;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// The start, and the signed-in session every screen reads.
    /// </summary>
    static class Program
    {
        public static string ID_User;
        public static int AgntCode;
        public static string Agnt_Name;
        public static int Brcode;
        public static int Region;
        public static string UniqCode;
        public static string sysDate;
        public static bool sarf_AutoDelivery;
        public static DataTable ListCurr;
        public static DataTable ListIDS;
        public static DataTable RegionsList;
        public static string PCNAME = Environment.MachineName;
        public static string MAC_Address = NetworkInterface.GetAllNetworkInterfaces()
            .Select(n => n.GetPhysicalAddress().ToString()).FirstOrDefault(a => a != "") ?? "";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            using (Form_Login login = new Form_Login())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new Form_Main());
        }

        /// <summary>
        /// Fills the session from the login reply.
        /// </summary>
        public static void Set_Session(string user, Rootobject reply)
        {
            ID_User = user;
            AgntCode = reply.AgntCode;
            Agnt_Name = reply.AgentName;
            Brcode = reply.Brcode;
            Region = reply.Region;
            UniqCode = reply.UniqCode;
            sysDate = reply.sysDate;
            sarf_AutoDelivery = reply.autoAuth == 1;
            ListCurr = reply.ListCurr;
            ListIDS = reply.ListIDS;
            RegionsList = reply.RegionsList;
        }

        /// <summary>
        /// The agent code followed by 5 to 8 random digits.
        /// </summary>
        public static string REQUEST_CODE_()
        {
            return AgntCode + Convert.ToString(new Random().Next(10000, 100000000));
        }

        /// <summary>
        /// "1#" when the number has the length its ID type asks for (or the type sets none),
        /// else "0#" and the message.
        /// </summary>
        public static string CHECK_ListIDS_LENGTH(string number, string idType)
        {
            foreach (DataRow row in ListIDS.Rows)
            {
                if (row["CODE"].ToString() == idType && int.TryParse(row["LENGTH"].ToString(), out int length)
                    && length > 0 && number.Length != length)
                {
                    return "0#" + "يجب أن يكون طول رقم " + row["DESC_ARAB"] + " " + length + " خانة";
                }
            }
            return "1#";
        }

        /// <summary>
        /// The amount in words with its currency.
        /// </summary>
        public static string CONV_CHAR(string amount, string currency, string plural)
        {
            return General.ConvertToLetters(Convert.ToDecimal(amount), currency, plural);
        }

        /// <summary>
        /// A copy of a session list whose value column is int, the type the screens select by.
        /// </summary>
        public static DataTable Int_Values(DataTable list, string column)
        {
            DataTable t = list.Clone();
            t.Columns[column].DataType = typeof(int);
            foreach (DataRow r in list.Rows)
            {
                t.Rows.Add(r.ItemArray);
            }
            return t;
        }

        /// <summary>
        /// The name of a currency code, from ListCurr.
        /// </summary>
        public static string S_Curr_Name(string code)
        {
            DataRow row = ListCurr.Select("CurrencyCode = '" + code.Replace("'", "''") + "'").FirstOrDefault();
            return row == null ? "" : row["CurrencyArDesc"].ToString();
        }
    }
}

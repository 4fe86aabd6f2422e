using System.Windows.Forms;

namespace ElreRex
{
    /// <summary>
    /// Key filters of the input boxes: each answers true to reject the key.
    /// </summary>
    public class E_Functhion
    {
        /// <summary>
        /// Name boxes take letters and spaces only.
        /// </summary>
        public bool validateValues(string key)
        {
            foreach (char c in key)
            {
                if (!char.IsLetter(c) && c != ' ')
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Amount boxes take digits, one decimal point and backspace.
        /// </summary>
        public bool E_SendKeys(string text, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                return false;
            }
            return e.KeyChar != '.' || text.Contains(".");
        }
    }
}

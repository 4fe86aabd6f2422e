/*
 * Spells a non-negative decimal out in Arabic words, optionally naming a currency in singular and
 * plural. ConvertNumberToLetters splits the integer part into three-digit groups, words each
 * non-zero group with LettersFrom3Numbers and that group's singular/plural label, and joins the
 * groups from the highest down with a connector; the fraction is then worded in hundredths by
 * LettersFromDecimal. LettersFromNumber supplies the words for 1 to 99 and whole hundreds,
 * returning null otherwise, which callers treat as nothing to write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ElreRex
{
    public class General
    {
      
        /// <summary>
        /// Currency is the singular and Currencys the plural label, used for the units group and
        /// for the fraction.
        /// </summary>
        public static string ConvertToLetters(decimal Number, string Currency, string Currencys)
        {
            return ConvertNumberToLetters(Number,Currency,  Currencys);
        }
        public static string ConvertToLetters(decimal Number)
        {
            return ConvertNumberToLetters(Number, null, null);
        }
        private static string ConvertNumberToLetters(decimal Number, string Currency, string Currencys)
        {
            // Twelve digits fill exactly four three-digit groups, which is why DigitsArray has
            // four slots; a negative or larger value throws OverflowException.
            if (Number > 999999999999 || Number < 0)
            { throw new OverflowException("لا يمكن إدخال رقم أكبر من '999,999,999,999' أو أصغر من الصفر."); }

            string[] DigitsArray = new string[4] { "", "", "", "" };
            string Currency1 = "";
            string Currency2 = "";
            // The invariant culture gives '.' as the separator whatever the current culture.
            string NumberStr = Number.ToString(CultureInfo.InvariantCulture).Split('.')[0];
            // Pads to a multiple of three digits: for 12345 the length 5 gives 1 against 1.67, so
            // it becomes 012345, with groups 345 (units) and 012 (thousands).
            if ((decimal)(NumberStr.Length / 3) != ((decimal)NumberStr.Length / (decimal)3))
            { NumberStr = NumberStr.PadLeft(((NumberStr.Length / 3) + 1) * 3, '0'); }
            for (int i = 0; i < NumberStr.Length; i += 3)
            {
                if (i / 3 == 0) { Currency1 = Currency; Currency2 = Currencys; }
                if (i / 3 == 1) { Currency1 = "ألف"; Currency2 = "آلاف"; }
                if (i / 3 == 2) { Currency1 = "مليون"; Currency2 = "ملايين"; }
                if (i / 3 == 3) { Currency1 = "مليار"; Currency2 = "مليارات"; }
                // Groups are read from the right, so i/3 is the group index: 0 units, 1 thousands,
                // 2 millions, 3 billions, matching the labels set above.
                string ThreeDigits = NumberStr.Substring(NumberStr.Length - 3 - i, 3);
                // A zero group is skipped and its slot stays empty, so 1,000,005 writes only the
                // millions and units groups; zero itself yields an empty integer part.
                if (Convert.ToInt32(ThreeDigits) > 0)
                { DigitsArray[i / 3] = LettersFrom3Numbers(Convert.ToInt32(ThreeDigits.ToString()), Currency1, Currency2); }
            }
            string TheNumber = string.Empty;
            for (int i = DigitsArray.Length - 1; i >= 0; i--)
                if (DigitsArray[i] != null && DigitsArray[i].Length > 0)
                {
                    if (TheNumber.Length > 0)
                    { TheNumber += " و" + DigitsArray[i]; }
                    else
                    { TheNumber += DigitsArray[i]; }
                }
            // The fraction is named with the units currency (the plural for 3 to 10), not with
            // whichever group label the loop set last.
            Currency1 = Currency;
            Currency2 = Currencys;
            // Fraction digits come from the invariant string: 12.5 gives ".5", padded to ".50", so
            // Fraction is 0.50 and 50 hundredths are worded.
            if (Number.ToString(CultureInfo.InvariantCulture).IndexOf('.') > 0)
            {
                NumberStr = Number.ToString(CultureInfo.InvariantCulture).Substring(Number.ToString(CultureInfo.InvariantCulture).IndexOf('.'), Number.ToString(CultureInfo.InvariantCulture).Length - Number.ToString(CultureInfo.InvariantCulture).IndexOf('.')).PadRight(3, '0');
            }
            if (NumberStr == ".000")
            {

                return TheNumber;
            }
            // When Number has no '.', NumberStr still holds the padded integer digits, so Fraction
            // is that whole number; LettersFromDecimal returns null for anything above 99
            // hundredths, so nothing is appended.
            decimal Fraction = Convert.ToDecimal(NumberStr, CultureInfo.InvariantCulture);
            // Hundredths from 3 to 10 take the plural label and others the singular: 0.05 picks
            // Currencys, 0.25 picks Currency.
            string Cents = LettersFromDecimal(Fraction, (Fraction * 100 >= 3 && Fraction * 100 <= 10) ? Currency2 : Currency1);
            if (TheNumber.Length > 0 && Cents != null)
            { TheNumber += " و" + Cents; }
            else
            { TheNumber += Cents; }

            return TheNumber;
        }
        private static string LettersFromDecimal(decimal Number, string S1)
        {
            // One and two hundredths are expressed by the label alone, with no number word, as
            // LettersFrom3Numbers does for 1 and 2 when a label is given; 0 and anything above 99
            // hundredths return null.
            if ((Number * 100 == 1)) return " " + ((S1!=null)?" "+S1:null);
            if ((Number * 100 == 2)) return " " + ((S1 != null) ?"  "+ S1 : null);
            if ((Number * 100 >= 3 && Number *100 <= 10) ) return LettersFromNumber(Convert.ToInt32(Number * 100)) +"  " + ((S1 != null) ? " " + S1 : null);
            if ((Number * 100 > 10 && Number * 100 <= 99)) return LettersFromNumber(Convert.ToInt32(Number * 100)) + " " + ((S1 != null) ? " " + S1 : null);
            return null;
        }
        private static string LettersFrom3Numbers(int Number, string S1, string S2)
        {
            string TheNumber = string.Empty;
            int First = Convert.ToInt32(Number.ToString().PadLeft(3, '0').Substring(0, 1));
            int Second = Convert.ToInt32(Number.ToString().PadLeft(3, '0').Substring(1, 2));
            string Number1 = null;
            string Number2 = null;
            if (First > 0)
            {
                Number1 = LettersFromNumber(First * 100);
            }
            // For exactly 200 before a noun the last letter of the hundreds word is dropped, the
            // construct form.
            if (First == 2 && Second == 0 && S1 != null)
            { Number1 = Number1.Remove(Number1.Length - 1) + " "; }
            Number2 = LettersFromNumber(Second);
            TheNumber += Number1;
            if (Number1 != null && Number2 != null)
            { TheNumber += " و"; }
            if (Second >= 3)
            { TheNumber += Number2; }
            // With a label, 1 and 2 are carried by the label alone (singular, or the dual built
            // below), so their number words are written only when S1 is null.
            if (Second == 1 || Second == 2 )
                if (S1 == null)
                { TheNumber += Number2; }
            // Chooses the label form: 0, 1 and 11 to 99 take S1, 2 takes the dual built from S1,
            // and 3 to 10 take the plural S2; 245 gives the hundreds word, the connector, 45 in
            // words and then S1.
            if (Second <= 1 || Second > 10)
            { TheNumber += " " + S1; }
            else if (Second == 2 && S1 != null)
            { TheNumber = TheNumber + " " + S1.Replace('ة', 'ت') + "ان"; }
            else if (Second >= 3 || Second <= 10)
            { TheNumber += " " + S2; }

            return TheNumber;
        }
        private static string LettersFromNumber(int Number)
        {
            switch (Number)
            {
                case 1:
                    return "واحد";
                case 2:
                    return "اثنان";
                case 3:
                    return "ثلاثة";
                case 4:
                    return "أربعة";
                case 5:
                    return "خمسة";
                case 6:
                    return "ستة";
                case 7:
                    return "سبعة";
                case 8:
                    return "ثمانية";
                case 9:
                    return "تسعة";
                case 10:
                    return "عشرة";
                case 11:
                    return "أحد عشر";
                case 12:
                    return "إثنا عشر";
                default:
                    if (Number >= 13 && Number <= 99)
                    {
                        // Splits into tens and units digits and writes the units before the tens:
                        // 45 becomes the word for 5, the connector, then the tens word; for 30 the
                        // units word and connector are both null, leaving only the tens word.
                        int First = Convert.ToInt32(Number.ToString()[0].ToString());
                        int Second = Convert.ToInt32(Number.ToString()[1].ToString());
                        string i = null;
                        if (Second != 0)
                        { i = " و"; }
                        switch (First)
                        {
                            case 1:
                                return LettersFromNumber(Second) + " عشر";
                            case 2:
                                return LettersFromNumber(Second) + i + "عشرون";
                            case 3:
                                return LettersFromNumber(Second) + i + "ثلاثون";
                            case 4:
                                return LettersFromNumber(Second) + i + "أربعون";
                            case 5:
                                return LettersFromNumber(Second) + i + "خمسون";
                            case 6:
                                return LettersFromNumber(Second) + i + "ستون";
                            case 7:
                                return LettersFromNumber(Second) + i + "سبعون";
                            case 8:
                                return LettersFromNumber(Second) + i + "ثمانون";
                            case 9:
                                return LettersFromNumber(Second) + i + "تسعون";
                            default:
                                return null;
                        }
                    }
                    else if (Number >= 100 && Number <= 900)
                    {
                        // Only the leading digit is read, so callers pass exact hundreds (First *
                        // 100); 3 to 9 hundreds drop the last letter of the units word and add the
                        // hundreds word.
                        int First = Convert.ToInt32(Number.ToString()[0].ToString());
                        switch (First)
                        {
                            case 1:
                                return " مئة";
                            case 2:
                                return " مئتان";
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                                return LettersFromNumber(First).Remove(LettersFromNumber(First).Length - 1) + "مئة";
                            default:
                                return null;
                        }
                    }
                    else
                        return null;
            }
        }
    }
    }

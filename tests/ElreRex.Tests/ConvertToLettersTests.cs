/*
 * Checks General.ConvertToLetters, which spells a decimal amount in Arabic words from a singular
 * and a plural currency name. A table of amounts covers units, teens, tens, duals, hundreds,
 * thousands, millions and a half, each with its expected wording. Two further checks confirm that
 * the wording does not change under another thread culture and that out-of-range amounts throw
 * OverflowException.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace ElreRex.Tests
{
    public class ConvertToLettersTests
    {
        [Theory]
        [InlineData(5, "خمسة ريالات")]
        [InlineData(1, " ريال")]
        [InlineData(2, " ريالان")]
        [InlineData(15, "خمسة عشر ريال")]
        [InlineData(21, "واحد وعشرون ريال")]
        [InlineData(200, " مئتا  ريال")]
        [InlineData(250, " مئتان وخمسون ريال")]
        [InlineData(1000, " ألف")]
        [InlineData(3000, "ثلاثة آلاف")]
        [InlineData(1000005, " مليون وخمسة ريالات")]
        [InlineData(12.5, "إثنا عشر ريال وخمسون  ريال")]
        public void SpellsUnitsThousandsDualsAndFractions(double amount, string words)
        {
            // Attribute arguments cannot be decimal, so amounts arrive as double and are cast
            // here; 12.5 converts exactly to 12.5m.
            Assert.Equal(words, General.ConvertToLetters((decimal)amount, "ريال", "ريالات"));
        }

        [Fact]
        public void SpellsTheSameUnderACommaDecimalCulture()
        {
            // The expected words are taken under the thread's current culture before it is
            // switched, so the check compares two cultures rather than a fixed string.
            string words = General.ConvertToLetters(12.5m, "ريال", "ريالات");
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 12.5 as "12,5"; the finally block restores the old culture so later
            // tests on this thread are unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(words, General.ConvertToLetters(12.5m, "ريال", "ريالات"));
            }
            finally { Thread.CurrentThread.CurrentCulture = before; }
        }

        [Fact]
        public void RejectsNegativesAndAmountsPastTheBillions()
        {
            // Both 10^12 and -1 must throw OverflowException rather than return text.
            Assert.Throws<OverflowException>(() => General.ConvertToLetters(1000000000000m, "ريال", "ريالات"));
            Assert.Throws<OverflowException>(() => General.ConvertToLetters(-1m, "ريال", "ريالات"));
        }
    }
}

using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.Revit.FramingExtensions4D.Forms.RP;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// A nogging row of a framing-tree tab. Rows are told apart by a Roman numeral after their
    /// name.
    /// </summary>
    public class NoggingInfoVM : IRuleParameterExtendedProvider
    {
        private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
        private static readonly string[] RomanNumerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

        public string TAG { get; set; }

        public string DisplayName { get; set; }

        public string GroupName { get; set; }

        public StudType StudsType { get; set; } = StudType.NoggingStud;

        /// <summary>
        /// The row's place among the nogging rows of its tab, from 0.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// The suffix of the row with that index: " I" for 0, " II" for 1, " IV" for 3; empty for a
        /// negative index.
        /// </summary>
        public static string GetRomanNumberFromIndex(int index)
        {
            if (index < 0)
            {
                return "";
            }

            int number = index + 1;
            string result = " ";
            for (int i = 0; i < RomanValues.Length; i++)
            {
                while (number >= RomanValues[i])
                {
                    result += RomanNumerals[i];
                    number -= RomanValues[i];
                }
            }

            return result;
        }
    }
}

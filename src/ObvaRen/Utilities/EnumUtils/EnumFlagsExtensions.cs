namespace ObvaRen.Utilities.EnumUtils
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Helpers for [Flags] enums.
    /// </summary>
    public static class EnumFlagsExtensions
    {
        /// <summary>
        /// Each single bit set in the value, lowest first; never the empty value.
        /// </summary>
        public static IEnumerable<T> GetIndividualFlags<T>(this T value) where T : Enum
        {
            ulong bits = Convert.ToUInt64(value);
            for (int i = 0; i < 64; i++)
            {
                ulong bit = 1UL << i;
                if ((bits & bit) != 0)
                {
                    yield return (T)Enum.ToObject(typeof(T), bit);
                }
            }
        }

        /// <summary>
        /// True when every bit of the flag is set in the value.
        /// </summary>
        public static bool Has<T>(this T value, T flag) where T : Enum
        {
            return value.HasFlag(flag);
        }
    }
}

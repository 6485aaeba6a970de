/*
 * Helpers for nullable decimals that treat a missing value as neutral, where the built-in lifted
 * operators would give null. Add and Subtract fall back to whichever operand is present. CompareTo
 * orders null below any value. AreEqual treats null as equal to zero.
 */
namespace EBalanceData.Common
{
    public static class DecimalExtension
    {
        /// <summary>
        /// Add method for nullable data types
        /// </summary>
        public static decimal? Add(this decimal? value1, decimal? value2)
        {
            if (value1.HasValue && value2.HasValue)
            {
                return value1 + value2;
            }
            // The result stays null only when both operands are null; for example Add(null, 5)
            // gives 5, not null.
            if (!value1.HasValue && !value2.HasValue)
            {
                return null;
            }
            if (!value1.HasValue)
            {
                return value2;
            }
            return value1;
        }

        /// <summary>
        /// Subtract method for nullable data types
        /// </summary>
        public static decimal? Subtract(this decimal? value1, decimal? value2)
        {
            if (value1.HasValue && value2.HasValue)
            {
                return value1 - value2;
            }
            if (!value1.HasValue && !value2.HasValue)
            {
                return null;
            }
            if (!value1.HasValue)
            {
                // A missing first operand counts as zero, so Subtract(null, 3) returns -3; value2
                // cannot be null here because the both-null case has already returned.
                return value2 == null ? (decimal?) null : -value2.Value;
            }
            // Only value1 is present here, so Subtract(7, null) returns 7.
            return value1;
        }

        /// <summary>
        /// CompareTo for nullable data type.
        /// </summary>
        public static int CompareTo(this decimal? value, decimal? other)
        {
            if (value.HasValue && other.HasValue)
            {
                return value.Value.CompareTo(other.Value);
            }
            // Any value sorts above null, so CompareTo(0, null) is 1, and two nulls compare as 0.
            if (value.HasValue)
            {
                return 1;
            }
            if (other.HasValue)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Checks if the values of the two variables are identical.
        /// </summary>
        public static bool AreEqual(this decimal? value1, decimal? value2)
        {
            if (value1.HasValue && value2.HasValue)
            {
                return value1 == value2 && value1.HasValue == value2.HasValue;
            }
            if (!value1.HasValue)
            {
                // A null first value equals both null and zero, so AreEqual(null, 0) is true and
                // AreEqual(null, 2) is false.
                return value2 == 0 || value2 == null;
            }
            // Here value1 has a value and value2 is null, so only zero matches; AreEqual(0, null)
            // is true.
            return value1 == 0 && value1.HasValue;
        }
    }
}

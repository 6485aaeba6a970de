/*
 * Maps a description or id string back to a member of enum type T by scanning all of its values
 * with the EnumExtension lookups. When nothing matches a non-empty input, it falls back to the
 * first member that has no description (or no id). It returns null when that fallback also finds
 * nothing.
 */
using System;
using System.Linq;

namespace EBalanceData.Common
{
    public static class EnumHelper
    {
        public static Enum GetEnumFromDescription<T>(string description)
        {
            Enum enumerationValue = Enum.GetValues(typeof (T)).Cast<Enum>().FirstOrDefault(
                e => e.GetDescription() == description);
            // An empty input already matches a member without a description in the first scan. A
            // null input matches nothing, because GetDescription never returns null, so the result
            // is null.
            if (enumerationValue == null && !String.IsNullOrEmpty(description))
            {
                enumerationValue = Enum.GetValues(typeof (T)).Cast<Enum>().FirstOrDefault(
                    e => String.IsNullOrEmpty(e.GetDescription()));
            }
            return enumerationValue;
        }

        public static Enum GetEnumFromId<T>(string id)
        {
            Enum enumerationValue = Enum.GetValues(typeof (T)).Cast<Enum>().FirstOrDefault(
                e => e.GetId() == id);
            if (enumerationValue == null && !String.IsNullOrEmpty(id))
            {
                enumerationValue = Enum.GetValues(typeof (T)).Cast<Enum>()
                    .FirstOrDefault(
                        e => string.IsNullOrEmpty(e.GetId()));
            }
            return enumerationValue;
        }
    }
}

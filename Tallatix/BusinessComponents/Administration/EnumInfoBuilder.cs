/*
 * Turns the description attributes on the members of an int-based enum T into EnumInfo pairs of
 * value and text, reading them by reflection each time a property or method is used. EnumInfoLists
 * groups EnumDescriptionAttribute texts by their category and puts plain DescriptionAttribute
 * texts under the empty key. EnumInfoList is the flat view of uncategorized texts only. GetValue
 * and GetDescription search that flat list, so they see only uncategorized descriptions. Nothing
 * is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Globalization;
using System.Reflection;

namespace Tallatix.BusinessComponents.Administration
{
    /// <summary>
    /// The helper class for the enum tools.
    /// </summary>
    /// <typeparam name="T">
    /// The generic type.
    /// </typeparam>
    public static class EnumInfoBuilder<T>
    {
        /// <summary>
        /// Gets the enum categroy information list.
        /// </summary>
        public static Dictionary<string, IList<EnumInfo<T>>> EnumInfoLists
        {
            get
            {
                #region Code

                var enumInfoLists = new Dictionary<string, IList<EnumInfo<T>>>();
                var type = typeof(T);

                // Casting each value to int in the foreach requires T to be an enum whose
                // underlying type is int, and Enum.GetValues rejects a T that is not an enum.
                foreach (int value in Enum.GetValues(type))
                {
                    var name = Enum.GetName(type, value);
                    // The member is looked up by name, and members[0] is the enum field that
                    // carries the attributes.
                    var members = type.GetMember(name);

                    /// Check for the description attribute.
                    var attributes = members[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                    if ((attributes != null) && (attributes.Length > 0))
                    {
                        foreach (EnumDescriptionAttribute attribute in attributes)
                        {
                            var enumInfo = new EnumInfo<T>();
                            // The int is boxed and then unboxed as T, which gives back the enum
                            // value when T's underlying type is int.
                            enumInfo.Value = (T)Convert.ChangeType(value, typeof(int), CultureInfo.InvariantCulture);
                            enumInfo.Description = attribute.Description;

                            // The one-argument EnumDescription constructor sets Category to an
                            // empty string, so those entries land under the empty key. For
                            // FederalState.BerlinEast, the ("true", "pseudostate") attribute goes
                            // to the "pseudostate" list and "Berlin-Ost" goes to the empty-key
                            // list.
                            if (!enumInfoLists.ContainsKey(attribute.Category))
                                enumInfoLists[attribute.Category] = new List<EnumInfo<T>>();

                            enumInfoLists[attribute.Category].Add(enumInfo);
                        }
                    }

                    // The empty key is created once the first member has been processed, so it
                    // exists whenever T has at least one member, even if no member has any
                    // attribute.
                    if (!enumInfoLists.ContainsKey(string.Empty))
                        enumInfoLists[string.Empty] = new List<EnumInfo<T>>();

                    /// Check for the description attribute.
                    attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    // Only the first DescriptionAttribute of a member is used.
                    if ((attributes != null) && (attributes.Length > 0))
                    {
                        var enumInfo = new EnumInfo<T>();
                        enumInfo.Value = (T)Convert.ChangeType(value, typeof(int), CultureInfo.InvariantCulture);
                        enumInfo.Description = ((DescriptionAttribute)attributes[0]).Description;

                        enumInfoLists[string.Empty].Add(enumInfo);
                    }
                }

                return enumInfoLists;

                #endregion
            }
        }

        /// <summary>
        /// Gets the enum information list.
        /// </summary>
        public static IList<EnumInfo<T>> EnumInfoList
        {
            get
            {
                #region Code

                var type = typeof(T);
                var enumInfoList = new List<EnumInfo<T>>();

                foreach (int value in Enum.GetValues(type))
                {
                    var name = Enum.GetName(type, value);
                    var members = type.GetMember(name);

                    /// Check for the description attribute.
                    var attributes = members[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                    // For each member, its Description text is added first, followed by any
                    // uncategorized EnumDescription texts.
                    if ((attributes != null) && (attributes.Length > 0))
                    {
                        var enumInfo = new EnumInfo<T>();
                        enumInfo.Value = (T)Convert.ChangeType(value, typeof(int), CultureInfo.InvariantCulture);
                        enumInfo.Description = ((DescriptionAttribute)attributes[0]).Description;

                        enumInfoList.Add(enumInfo);
                    }

                    attributes = members[0].GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
                    if ((attributes != null) && (attributes.Length > 0))
                    {
                        foreach (EnumDescriptionAttribute attribute in attributes)
                        {
                            var enumInfo = new EnumInfo<T>();
                            enumInfo.Value = (T)Convert.ChangeType(value, typeof(int), CultureInfo.InvariantCulture);
                            enumInfo.Description = attribute.Description;
                            // Categorized entries are skipped here, so FederalState's pseudostate
                            // "true" markers never appear in the flat list. Members with no
                            // attribute at all, such as FederalState.None, are absent as well.
                            if (string.IsNullOrEmpty(attribute.Category))
                                enumInfoList.Add(enumInfo);
                        }
                    }
                }

                return enumInfoList;

                #endregion
            }
        }


        // ---- Public methods ---

        /// <summary>
        /// Gets the value for a given description.
        /// </summary>
        /// <param name="description">
        /// The description.
        /// </param>
        /// <returns>
        /// The enum value.
        /// </returns>
        public static T GetValue(string description)
        {
            #region Error handling

            if (description == null)
                throw new ArgumentNullException("description");

            #endregion

            #region Code

            // EnumInfoList is rebuilt by reflection on each call, and the first exact,
            // case-sensitive match wins. For example, GetValue("Bayern") on FederalState returns
            // Bayern, while GetValue("true") throws because that text exists only under a
            // category.
            foreach (var enumInfo in EnumInfoList)
                if (enumInfo.Description == description)
                    return enumInfo.Value;

            throw new InvalidEnumArgumentException(String.Format(CultureInfo.CurrentCulture, "The {0} type does not contain the given description: {1}", typeof(T).ToString(), description));

            #endregion
        }

        /// <summary>
        /// Gets the description for a value.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <returns>
        /// The description.
        /// </returns>
        public static string GetDescription(T value)
        {
            #region Error handling

            if (value == null)
                throw new ArgumentNullException("value");

            #endregion

            #region Code

            // Equals compares the boxed enum values. A value with no uncategorized description,
            // such as FederalState.None or (Month)13, falls through to the exception.
            foreach (var enumInfo in EnumInfoList)
                if (enumInfo.Value.Equals(value))
                    return enumInfo.Description;

            throw new InvalidEnumArgumentException(String.Format(CultureInfo.CurrentCulture, "The {0} type does not contain the given value: {1}", typeof(T).ToString(), value.ToString()));

            #endregion
        }
    }
}

/*
 * Reflection helpers that read and write an object's properties by name or by the id in their
 * IdAttribute. They also read description and id attributes from properties, types and property
 * lambdas. Lookups go through GetProperty and GetProperties, which search only public and
 * non-public instance members declared on the runtime type itself. The typed variants keep only
 * properties whose type equals the type argument or implements it as an interface. Null objects
 * make the lookups return null, an empty sequence or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace EBalanceData.Common
{
    public static class ObjectExtension
    {
        public static PropertyInfo GetProperty(this object obj, string fieldName)
        {
            if (obj == null)
            {
                return null;
            }
            // DeclaredOnly means a property inherited from a base class is not found.
            // FlattenHierarchy affects only static members, which Instance excludes. Name matching
            // is case-sensitive.
            return obj.GetType().GetProperty(fieldName,
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                BindingFlags.FlattenHierarchy);
        }

        public static PropertyInfo GetProperty<TField>(this object obj, string fieldName)
        {
            if (obj == null)
            {
                return null;
            }

            PropertyInfo objPropertyInfo = GetProperty(obj, fieldName);
            if (objPropertyInfo != null)
            {
                if (objPropertyInfo.PropertyType == typeof (TField))
                {
                    return objPropertyInfo;
                }
                // A property typed List<string> matches IEnumerable<string> through this interface
                // check, but a property of a derived class type does not match its base class.
                if (objPropertyInfo.PropertyType.GetInterfaces().Any(i => i == typeof (TField)))
                {
                    return objPropertyInfo;
                }
            }
            return null;
        }

        public static IEnumerable<PropertyInfo> GetProperties(this object obj)
        {
            if (obj == null)
            {
                return new PropertyInfo[0];
            }
            return obj.GetType().GetProperties(
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic |
                BindingFlags.FlattenHierarchy);
        }

        public static IEnumerable<PropertyInfo> GetProperties<T>(this object obj)
        {
            if (obj == null)
            {
                return new PropertyInfo[0];
            }
            // The same exact-type-or-interface filter as GetProperty<TField>.
            return GetProperties(obj).Where(
                p => p.PropertyType == typeof (T) || p.PropertyType.GetInterfaces().Any(i => i == typeof (T)));
        }

        public static string GetDescription(this PropertyInfo propertyInfo)
        {
            if (propertyInfo != null)
            {
                // Inherited attributes are included, and only the first DescriptionAttribute is
                // used.
                var descriptionAttribute =
                    propertyInfo.GetCustomAttributes(true).OfType<System.ComponentModel.DescriptionAttribute>().
                        FirstOrDefault();
                if (descriptionAttribute != null)
                {
                    return descriptionAttribute.Description;
                }
            }
            return string.Empty;
        }

        public static string GetPropertyName<T>(Expression<Func<T>> propertyLambda)
        {
            string propName = string.Empty;
            if (propertyLambda != null)
            {
                var me = propertyLambda.Body as MemberExpression;
                if (me != null)
                {
                    // Walks the member chain from the last access back toward its start, putting
                    // each name in front. For () => Settings.Path inside an instance method, this
                    // gives "Path." and then "Settings.Path.".
                    do
                    {
                        propName = me.Member.Name + "." + propName;
                        me = me.Expression as MemberExpression;
                    } while (me != null);
                    // Drops the trailing dot left by the first pass.
                    propName = propName.Remove(propName.Length - 1);
                }
            }
            // Stays empty when the lambda body is not a member access, for example a method call.
            return propName;
        }

        public static string GetIdAttributeValue<T>(Expression<Func<T>> propertyLambda)
        {
            string idAttributeValue = string.Empty;
            if (propertyLambda != null)
            {
                var me = propertyLambda.Body as MemberExpression;
                if (me != null)
                {
                    // Only the last member in the lambda is inspected, and inherited attributes
                    // are not.
                    var idAttribute = (IdAttribute) me.Member.GetCustomAttributes(typeof (IdAttribute), false).FirstOrDefault();
                    if (idAttribute != null)
                    {
                        return idAttribute.Id;
                    }
                }
            }
            return idAttributeValue;
        }

        public static string GetId(this PropertyInfo propertyInfo)
        {
            if (propertyInfo != null)
            {
                var idAttribute =
                    propertyInfo.GetCustomAttributes(true).OfType<IdAttribute>().FirstOrDefault();
                if (idAttribute != null)
                {
                    return idAttribute.Id;
                }
            }
            return string.Empty;
        }

        public static string GetId(this object obj)
        {
            string id = string.Empty;
            if (obj != null)
            {
                // Reads the attribute from the object's runtime type, not from its properties,
                // without inherited attributes.
                var idAttribute = obj.GetType().GetCustomAttributes(typeof (IdAttribute), false).OfType<IdAttribute>().
                    FirstOrDefault();
                if (idAttribute != null)
                {
                    id = idAttribute.Id;
                }
            }
            return id;
        }

        public static void SetPropertyValue<TField>(this object obj, string fieldName, TField value)
        {
            if (obj != null)
            {
                PropertyInfo objPropertyInfo = GetProperty(obj, fieldName);
                if (objPropertyInfo != null)
                {
                    // The value must fit the property's type, or reflection throws.
                    objPropertyInfo.SetValue(obj, value, null);
                }
                else
                {
                    // A missing property is reported only as console output; the caller gets no
                    // exception or result.
                    Console.WriteLine("Error");
                }
            }
        }

        public static void SetPropertyValueByIdAttribute<TField>(this object obj, string idAttributeValue, TField value)
        {
            if (obj != null)
            {
                // Unlike SetPropertyValue, an unmatched id is ignored without any output.
                PropertyInfo objPropertyInfo = GetPropertyByIdAttribute(obj, idAttributeValue);
                if (objPropertyInfo != null)
                {
                    objPropertyInfo.SetValue(obj, value, null);
                }
            }
        }

        public static TField GetPropertyValue<TField>(this object obj, string fieldName)
        {
            if (obj == null)
            {
                return (TField) new object();
            }

            // The typed lookup treats a property of a different type as missing.
            PropertyInfo objPropertyInfo = GetProperty<TField>(obj, fieldName);
            if (objPropertyInfo != null)
            {
                return (TField) objPropertyInfo.GetValue(obj, null);
            }
            return (TField) new object();
        }

        public static object GetPropertyValue(this object obj, string fieldName)
        {
            if (obj == null)
            {
                return null;
            }

            PropertyInfo objPropertyInfo = GetProperty(obj, fieldName);
            if (objPropertyInfo != null)
            {
                return objPropertyInfo.GetValue(obj, null);
            }
            return null;
        }

        public static TField GetPropertyValueByIdAttribute<TField>(this object obj, string idAttributeValue)
        {
            if (obj == null)
            {
                return (TField) new object();
            }
            PropertyInfo objPropertyInfo = GetPropertyByIdAttribute(obj, idAttributeValue);
            if (objPropertyInfo != null)
            {
                return (TField) objPropertyInfo.GetValue(obj, null);
            }
            return (TField) new object();
        }

        public static PropertyInfo GetPropertyByIdAttribute(this object obj, string idAttributeValue)
        {
            if (obj == null)
            {
                return null;
            }
            // GetId returns an empty string for properties without an IdAttribute. So an empty id
            // matches the first such property in reflection order.
            return GetProperties(obj).FirstOrDefault(propertyInfo => propertyInfo.GetId() == idAttributeValue);
        }

        public static IEnumerable<PropertyInfo> GetPropertiesNotNull<T>(this object obj)
        {
            if (obj == null)
            {
                return new PropertyInfo[0];
            }
            // The filter runs lazily, so each value is read when the sequence is enumerated and
            // later changes are seen.
            return GetProperties<T>(obj).Where(
                p => p.GetValue(obj, null) != null);
        }
    }
}

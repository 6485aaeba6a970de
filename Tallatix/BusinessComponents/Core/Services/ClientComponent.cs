/*
 * Client-side data objects derive from this abstract base, which carries a load state and an
 * integer key, plus static helpers that convert single values between a business entity's storage
 * form and the client interface's typed form. ApplicationInstance.GetClientComponent creates the
 * subclass, sets ComponentState to Draft when the entity's Handle is null and to Loaded otherwise,
 * calls SetIdentifier only in the Loaded case, then always calls CopyFromEntity. Those hooks and
 * CopyToEntity are empty here, so a subclass that does not override them copies no data. GetValue
 * and SetValue are mirror images: SetValue turns an object into a byte array, and GetValue turns
 * such bytes back into an Image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;

namespace Tallatix.BusinessComponents.Core.Services
{
    /// <summary>
    /// Basisklasse für alle Client-Komponenten in den verschiedenen Anwendungsbereichen des Service Layers.
    /// </summary>
    [Serializable]
    public abstract class ClientComponent
    {
        /// <summary>
        /// Starts as Draft (0) until GetClientComponent assigns a state.
        /// </summary>
        private ClientComponentState _componentState;
        /// <summary>
        /// Defaults to 0; it is only filled if a subclass's SetIdentifier or other code sets it.
        /// </summary>
        private Int32 _identifier;

        /// <summary>
        /// Status der Komponente
        /// </summary>
        public ClientComponentState ComponentState
        {
            get
            {
                return _componentState;
            }

            set
            {
                _componentState = value;
            }
        }

        /// <summary>
        /// Schlüssel der Komponente
        /// </summary>
        public Int32 Identifier
        {
            get
            {
                return _identifier;
            }

            set
            {
                _identifier = value;
            }
        }

        /// <summary>
        /// Konvertiert den Wert eines Geshäftskomponente in den typisierten Datenwert der Schittstelle.
        /// </summary>
        /// <typeparam name="T">Datentyp.</typeparam>
        /// <param name="businessObjectValue"></param>
        /// <returns></returns>
        public static T GetValue<T>(object businessObjectValue)
        {
            T businessClientValue = default(T);

            Type genericType = typeof(T);
            object objectValue = businessObjectValue;

            // Only a byte array requested as Image is deserialized, and the binder limits what
            // types it may build.
            if (objectValue != null && genericType == typeof(Image) && typeof(byte[]) == objectValue.GetType())
            {
                using (MemoryStream memoryStream = new MemoryStream((byte[])objectValue))
                {
                    BinaryFormatter binaryFormatter = new BinaryFormatter();
                    // Without this binder the formatter would create any type named in the bytes,
                    // not only images.
                    binaryFormatter.Binder = new ImageSerializationBinder();
                    objectValue = (Image)binaryFormatter.Deserialize(memoryStream);
                }
            }

            // A null becomes the type's default, e.g. null requested as int gives 0 and as bool
            // gives false; for a Nullable type CreateInstance returns null, so the value stays
            // null.
            if (objectValue == null && genericType.IsValueType)
            {
                objectValue = Activator.CreateInstance(genericType);
            }

            // The type check is reached only for a non-null value, since null bool was already
            // replaced. Values whose text parses as an integer map to true only for 1, so "0" and
            // 2 give false; unparseable text is left unchanged and fails the cast below.
            if (genericType == typeof(Boolean) && genericType != objectValue.GetType())
            {
                int intValue;
                if (int.TryParse(objectValue.ToString(), out intValue))
                {
                    objectValue = (intValue == 1);
                }
            }
            else if (genericType.IsEnum)
            {
                // Enum.ToObject maps an integral value onto the enum, e.g. 2 becomes the member
                // with value 2.
                objectValue = Enum.ToObject(genericType, objectValue);
            }

            // Unboxing needs the exact type, so a boxed long requested as int throws
            // InvalidCastException.
            businessClientValue = (T)objectValue;

            return businessClientValue;
        }

        /// <summary>
        /// Konvertiert den Wert einer Schnittstelle in den typisierten Datenwert der Geschäftskomponente.
        /// </summary>
        /// <typeparam name="T">Datentyp.</typeparam>
        /// <param name="targetValue"></param>
        /// <returns></returns>
        public static T SetValue<T>(object targetValue)
        {
            T businessObjectValue = default(T);
            Type genericType = typeof(T);

            object objectValue = targetValue;

            // Values of the exact target type, and null, pass through unchanged.
            if (objectValue != null && objectValue.GetType() != genericType)
            {
                // DateTime.MinValue stored into a DateTime? becomes null, so an unset date is
                // stored as no value.
                if (objectValue != null && 
                    objectValue.GetType() == typeof(DateTime) && 
                    genericType == typeof(DateTime?) && 
                    (DateTime)objectValue == DateTime.MinValue)
                {
                    objectValue = null;
                }
                else if (typeof(byte[]) == genericType)
                {
                    // Serializes any value, e.g. an Image, so that GetValue can read it back
                    // through the image binder.
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                        binaryFormatter.Serialize(memoryStream, objectValue);
                        objectValue = memoryStream.ToArray();
                    }
                }
                else if (objectValue.GetType().IsEnum)
                {
                    Boolean convert = true;

                    // An enum stored into a Nullable of its own type is kept, because unboxing it
                    // into that Nullable works directly.
                    if (genericType.IsGenericType &&
                        typeof(Nullable<>) == genericType.GetGenericTypeDefinition() &&
                        Nullable.GetUnderlyingType(genericType) == objectValue.GetType())
                    {
                        convert = false;
                    }

                    if (convert)
                    {
                        // Otherwise the enum becomes its Int32 value, e.g. a member with value 3
                        // gives 3.
                        objectValue =
                          Convert.ToInt32(
                            objectValue,
                            CultureInfo.InvariantCulture);
                    }
                }
            }

            // Any other mismatched type is not converted, so the cast throws if the boxed type
            // differs from T.
            businessObjectValue = (T)objectValue;

            return businessObjectValue;
        }

        /// <summary>
        /// Wandelt eine Liste von Geshäftskomponenten in ein Array der Schnittstellen um.
        /// </summary>
        /// <typeparam name="TClientInterface">Daten-Transfer-Interface</typeparam>
        /// <typeparam name="TClientObject">Schnittstellenimplementation</typeparam>
        /// <param name="businessObjects">Businesskomponenten Enumerable</param>
        /// <returns>Liste der Dateninterfaces für die Schnittstelle</returns>
        [SecurityCritical]
        public static IList<TClientInterface> GetValueList<TClientInterface, TClientObject>(System.Collections.IEnumerable businessObjects)
            where TClientInterface : class
            where TClientObject : TClientInterface, new()
        {
            // Delegates to ApplicationInstance, giving a BindingList with one converted object per
            // element; a null enumerable throws ArgumentNullException.
            return ApplicationInstance.GetClientComponentList<TClientInterface, TClientObject>(businessObjects);
        }

        /// <summary>
        /// Kopiert die Schlüssel aus der Businesskomponente in die Schnittstelle.
        /// </summary>
        /// <param name="data"></param>
        public virtual void SetIdentifier(object data)
        {
        }

        /// <summary>
        /// Kopiert Werte aus der Businesskomponente in die Schnittstelle.
        /// </summary>
        /// <param name="data"></param>
        [SecurityCritical]
        public virtual void CopyFromEntity(object data)
        {
        }

        /// <summary>
        /// Kopiert Werte aus der Schnittstelle in die Businesskomponente.
        /// </summary>
        /// <param name="data"></param>
        [SecurityCritical]
        public virtual void CopyToEntity(object data)
        {
        }

        /// <summary>
        /// Lässt beim Deserialisieren von Bilddaten nur Bildtypen zu.
        /// </summary>
        private sealed class ImageSerializationBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Assembly imageAssembly = typeof(Image).Assembly;
                // Only the simple assembly name is compared, so any version of the Image assembly
                // is accepted.
                if (new AssemblyName(assemblyName).Name == imageAssembly.GetName().Name)
                {
                    // With throwOnError false an unknown name returns null and falls through to
                    // the exception below.
                    Type type = imageAssembly.GetType(typeName, false);
                    if (type != null && typeof(Image).IsAssignableFrom(type))
                    {
                        return type;
                    }
                }

                // Any other type stops deserialization before an object of that type is created.
                throw new SerializationException("Unexpected type in image data: " + typeName);
            }
        }
    }
}

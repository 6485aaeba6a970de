using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
namespace Tallatix.BusinessComponents.Core.Objects
{
    public interface IGenericPropertyDef : INotifyPropertyChanged
    {
        #region Value Property

        /// <summary>
        /// Value is an object, so its real type depends on Type. MinValue and MaxValue are objects
        /// for the same reason.
        /// </summary>
        object Value { get; set; }

        object MinValue { get; set; }
        object MaxValue { get; set; }

        /// <summary>
        /// Checks a value before it is assigned. ErrorMessage carries the text shown when the check
        /// fails.
        /// </summary>
        bool IsValid(object newValue);

        string ErrorMessage { get; set; }

        #endregion

        #region Name Propertys

        /// <summary>
        /// Name of the property
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Localized name of the property (displayname / fieldcaption)
        /// </summary>
        string LocalizedName { get; set; }

        #endregion

        #region Group Property

        /// <summary>
        /// Group, the property belongs to
        /// </summary>
        string Group { get; set; }

        #endregion

        #region Description Property

        /// <summary>
        /// 1. Line: Property name; subsequent Line: Property Description;RemainingLines: additional Notes  
        /// </summary>
        string Description { get; set; }

        #endregion

        #region Type Property

        /// <summary>
        /// Type of General Property
        /// </summary>
        GenericPropertyType Type { get; set; }

        #endregion

        #region AllowEditNew Property

        /// <summary>
        /// Indicaties, that the property, is allowed to be changed. If AllowEdit is true, this can
        /// still be overwritten by an existing association between this property and the object
        /// which is using the GenericProperties
        /// </summary>
        bool AllowEditNewValue { get; }

        /// <summary>
        /// Boolean form of AllowEditEdit. AllowEditNewValue is the boolean form of AllowEditNew,
        /// for new objects.
        /// </summary>
        bool AllowEditEditValue { get; }
        #endregion

        /// <summary>
        /// The edit permissions are also kept as strings, next to their boolean forms above.
        /// </summary>
        string AllowEditNew { get; set; }
        string AllowEditEdit { get; set; }

        #region IsSubProperty Property

        /// <summary>
        /// Indicates that the property is also used as display property for 
        /// a parent property e.g. for an Enum) --> the display of the property should
        /// be NOT visible
        /// </summary>
        bool IsSubProperty { get; set; }

        #endregion

        #region Visibility Property

        /// <summary>
        /// DisplayProperty (visual) (independent from Maintain AMS-57338)
        /// </summary>        
        string Visibility { get; set; }

        #endregion

        /// <summary>
        /// The allowed choices when Type is Enum. It is read-only, so callers fill the existing
        /// collection instead of replacing it.
        /// </summary>
        Collection<EnumItem> EnumList { get; }

        #region FullDescription Property

        /// <summary>
        /// Returns a full description of the property
        /// </summary>
        string FullDescription { get; }

        #endregion

        #region Visible Property

        /// <summary>
        /// Zeigt an, ob die Eigenschaft auf der Dialogseite angezeigt werden soll
        /// </summary>
        bool Visible { get; }

        #endregion

        #region ReadOnly Property

        /// <summary>
        /// Read-only, with no setter in this contract, so the implementation works out its value.
        /// </summary>
        bool ReadOnly { get; }

        #endregion ReadOnly Property

        #region OrderId Property

        /// <summary>
        /// Eigenschaft zum sortieren der einzelnen generic properties
        /// </summary>
        int OrderId { get; set; }

        #endregion

        /// <summary>
        /// Read-only default value. SetAllPropertiesToDefault-style resets use defaults of this
        /// kind.
        /// </summary>
        object Default { get; }
    }
}

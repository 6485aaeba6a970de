using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Tallatix.BusinessComponents.Core.Objects
{
    /// <summary>
    /// Contract for a single business object. It covers validation through rules, new-or-saved
    /// state, reset to defaults, focus settings and dirty events.
    /// </summary>
    public interface IBusinessObject : IBusinessCore
    {
        #region Insert/Update/Delete

        /// <summary>
        /// Add instance rule to instance
        /// </summary>
        /// <param name="validationMethod">string containing validation method of form: 'PropertyName:Description' 
        /// or just 'Description' for all related properties</param>
        /// <param name="methodOwner">Object implementing the validation method.
        /// When not specifying the methodOwner (null) the class that contains the method with 
        /// specified name is considered the methodOwner.
        /// </param>
        void AddInstanceRule(object methodOwner, RuleSeverity severity, string validationMethod);

        /// <summary>
        /// Shallow checks only this object's own properties. Deep also checks contained objects
        /// recursively.
        /// </summary>
        void CheckRules(ValidationDepth depth);

        /// <summary>
        /// Overload without a depth argument. The depth it uses is set by the implementation.
        /// </summary>
        void CheckRules();

        /// <summary>
        /// Has to return a value indicating if the object has already been saved
        /// </summary>
        /// <returns>Value that indicates if the object is new or has been saved before</returns>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "object",
            Justification = "Object is synomym for any business object."),
        SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
            Justification = "Not appropriate as a property.")]
        object GetIdValue();

        #endregion

        #region Validation

        /// <summary>
        /// collection of all broken rules for this Bo (validation information)
        /// </summary>
        IBrokenRulesCollection BrokenRulesCollection { get; }

        /// <summary>
        /// Returns true if the object has been newly created.
        /// </summary>
        bool IsNew { get; }

        /// <summary>
        /// Gets or sets the flag that indicates if child objects, for which no collection has yet been created,
        /// are returned to the caller in GetChild or not.
        /// 
        /// If this flag is set, no child references will be checked. It is only useful to accelerate update operations
        /// for which child objects are not required.
        /// </summary>
        bool IgnoreGetChild { get; set; }

        /// <summary>
        /// Read-only flag telling whether the object is being accessed in reference mode.
        /// </summary>
        bool IsReferenceModeAccess { get; }

        /// <summary>
        /// Returns false if the object has been received from the reference repository.
        /// </summary>
        bool IsSaveable { get; }

        /// <summary>
        /// Has the object at least one broken rule of Severity Error. 
        /// After passing a CheckRule Error or All, this value can be used to check the result of the Rule checking.
        /// </summary>
        bool HasErrors { get; }

        /// <summary>
        /// All member properties will be reset to standard values, regardless of the current property values. All standard values are specified in the business layer schema 
        /// of the respective BO. Collections are reset in the same fashion as an uninitialized BO.
        ///
        /// As a supplement to this BF, the BF ResetPropertyToDefault is available for individual properties. Please proceed here with absolute caution, as this BF is basically
        /// nothing more than a destructive overwriting of the object’s previous state.
        /// </summary>
        void SetAllPropertiesToDefault();

        /// <summary>
        /// Gets the localized name of the specified property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Localized name of the property.</returns>
        string GetLocalizedPropertyName(string propertyName);

        #endregion

        #region DiyFocus
        /// <summary>
        /// Property path and severity that tell a user interface which field and which message
        /// level to focus.
        /// </summary>
        string FocusPropertyPath { get; set; }
        RuleSeverity FocusSeverity { get; set; }
        #endregion

        /// <summary>
        /// DirtyChanged and DirtySet are two separate events, so listeners can subscribe to either
        /// one.
        /// </summary>
        event EventHandler<EventArgs> DirtyChanged;
        event EventHandler<EventArgs> DirtySet;

        #region Caching

        /// <summary>
        /// Returns the maximum length the specified property may have.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Max length of the property.</returns>
        int GetMaxLength(string propertyName);

        #endregion

        /// <summary>
        /// Loads all child objects of this object.
        /// </summary>
        void LoadAllChildObjects();
    }
}

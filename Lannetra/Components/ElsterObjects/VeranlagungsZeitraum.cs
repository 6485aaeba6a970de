/*
 * Holds a year and a code as change-notifying properties and checks them with data annotations
 * when Validate is called.
 */
using System.ComponentModel.DataAnnotations;
using Lannetra.Components.ElsterInterfaces.V2;

namespace Lannetra.Components.ElsterObjects
{
    public class VeranlagungsZeitraum : NotifiableClass, IElsterVeranlagungsZeitraum
    {
        private int _year;

        private int _code;


        /// <summary>
        /// Das veranlagungs Jahr
        /// </summary>
        public int Year
        {
            get { return _year; }
            set
            {
                // Notification fires only when the value actually changes, so setting the same
                // year again raises no event.
                if (_year != value)
                {
                    _year = value;
                    OnPropertyChanged("Year");
                }
            }
        }

        /// <summary>
        /// Für Zu- und Abrechnungsjahre bzw. Halbjahre bzw. Rumpfwirtschaftsjahre
        /// </summary>
        public int Code
        {
            get { return _code; }
            set
            {
                // Same change-only notification rule as Year.
                if (_code != value)
                {
                    _code = value;
                    OnPropertyChanged("Code");
                }
            }
        }

        public void Validate()
        {
            var context = new ValidationContext(this, null, null);
            // With validateAllProperties true, every property's validation attributes are checked,
            // not only Required ones, and the first failure throws ValidationException instead of
            // returning a result.
            Validator.ValidateObject(this, context, validateAllProperties: true);
        }
    }
}

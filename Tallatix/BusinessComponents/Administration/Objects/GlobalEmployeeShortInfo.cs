/*
 * Carries one employee's personal, contact and company data as settable properties and exposes
 * each value by name, so a generic grid can be driven from metadata. ShortInfoPropertyList
 * describes each column by property name, label, type, width, default visibility, order and
 * category. GetProperty returns the value for any of those names, so the names in both places must
 * match or GetProperty throws. CopyFrom overwrites every data property from another instance but
 * leaves Id untouched, and EmployeeId reads the untyped Id as an int.
 */
using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.Administration.Objects
{
    public class GlobalEmployeeShortInfo : IEmployeeShortInfo
    {
        #region public properties
        /// <summary>
        /// Untyped key; EmployeeId unboxes it, so it must hold a boxed int for that getter to
        /// succeed.
        /// </summary>
        public object Id { get; set; }

        public string LastName { get; set; }

        public string FirstName { get; set; }

        public String Number { get; set; }

        public string BirthName { get; set; }

        /// <summary>
        /// Nullable date: when unset, GetProperty boxes it to null rather than to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? DateOfBirth { get; set; }

        public string Disability { get; set; }

        public string DisabilityClaim { get; set; }

        public string Gender { get; set; }

        public DateTime? EmploymentBegin { get; set; }

        public DateTime? EmploymentEnd { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Street { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        /// <summary>
        /// Age and EmploymentDuration are plain stored values; nothing in this class derives them
        /// from DateOfBirth or EmploymentBegin.
        /// </summary>
        public int Age { get; set; }

        public string EmploymentDuration { get; set; }

        public string TelCompany { get; set; }

        public string TelPrivate { get; set; }

        public string EMailCompany { get; set; }

        public string Group { get; set; }

        public string Boss { get; set; }

        public int DsgvoHidden { get; set; }
        #endregion

        #region IEmployeeShortInfo Members
        /// <summary>
        /// ID des Mitarbeiters
        /// </summary>
        public int EmployeeId
        {
            // Unboxing cast: a null Id throws NullReferenceException, and a boxed long or string
            // throws InvalidCastException instead of being converted.
            get { return (int)this.Id; }
        }

        #endregion

        #region List of all ShortInfoProperties
        /// <summary>
        /// The list is rebuilt on every get, so each caller receives a fresh list it may change
        /// without affecting other callers. With these defaults six columns start visible, ordered
        /// by DefaultOrder as LastName 2, FirstName 3, Number 4, Street 5, PostalCode 6 and City 7.
        /// </summary>
        public static IList<ShortInfoProperty> ShortInfoPropertyList
        {
            get
            {
                IList<ShortInfoProperty> propertyList = new List<ShortInfoProperty>();
                // Arguments are property name, label, value type, column width, default
                // visibility, default order and category; for example, Number is shown as
                // Pers.Nr., 70 wide, visible, at order 4.
                propertyList.Add(new ShortInfoProperty("Number", "Pers.Nr.", typeof(string), 70, true, 4, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("LastName", "Name", typeof(string), 100, true, 2, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("FirstName", "Vorname", typeof(string), 100, true, 3, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("BirthName", "Geburtsname", typeof(string), 100, false, 12, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("DateOfBirth", "Geburtsdatum", typeof(System.DateTime), 80, false, 13, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("Disability", "Schwerbehinderung ja/nein", typeof(string), 70, false, 20, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("DisabilityClaim", "Schwerbehinderung mind. 50%", typeof(string), 70, false, 21, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("Gender", "Geschlecht", typeof(string), 70, false, 11, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("PostalCode", "PLZ", typeof(string), 70, true, 6, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("City", "Ort", typeof(string), 100, true, 7, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("Street", "Straße/Hausnummer", typeof(string), 100, true, 5, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("State", "Bundesland", typeof(string), 100, false, 9, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("Country", "Land", typeof(string), 100, false, 8, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("Age", "Alter", typeof(int), 50, false, 10, "Pers. Angaben"));
                propertyList.Add(new ShortInfoProperty("TelCompany", "Tel. geschäftlich", typeof(string), 100, false, 14, "Kommunikation"));
                propertyList.Add(new ShortInfoProperty("TelPrivate", "Tel. privat", typeof(string), 100, false, 15, "Kommunikation"));
                propertyList.Add(new ShortInfoProperty("EMailCompany", "E-Mail geschäftlich", typeof(string), 100, false, 16, "Kommunikation"));
                propertyList.Add(new ShortInfoProperty("EmploymentBegin", "Eintritt", typeof(System.DateTime), 80, false, 17, "Firma"));
                propertyList.Add(new ShortInfoProperty("EmploymentEnd", "Austritt", typeof(System.DateTime), 80, false, 18, "Firma"));
                propertyList.Add(new ShortInfoProperty("EmploymentDuration", "Betriebszugehörigkeit", typeof(string), 100, false, 19, "Firma"));
                propertyList.Add(new ShortInfoProperty("Group", "Gruppe/Abteilung", typeof(string), 100, false, 20, "Firma"));
                propertyList.Add(new ShortInfoProperty("Boss", "Vorgesetzter", typeof(string), 100, false, 21, "Firma"));
                // This is the only entry built with the hiddenField overload, and it passes true;
                // every other entry leaves HiddenField false.
                propertyList.Add(new ShortInfoProperty("DsgvoHidden", "DsgvoHidden", typeof(bool), 100, false, 22, "Firma", true));
                return propertyList;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Liefert den generischen Wert einer Eigenschaft.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public object GetProperty(string propertyName)
        {
            // Case-sensitive match on the same names used in ShortInfoPropertyList; Id cannot be
            // reached through this method.
            switch (propertyName)
            {
                case "LastName": return this.LastName;
                case "FirstName": return this.FirstName;
                case "Number": return this.Number;
                case "BirthName": return this.BirthName;
                case "DateOfBirth": return this.DateOfBirth;
                case "Disability": return this.Disability;
                case "DisabilityClaim": return this.DisabilityClaim;
                case "Gender": return this.Gender;
                case "EmploymentBegin": return this.EmploymentBegin;
                case "EmploymentEnd": return this.EmploymentEnd;
                case "PostalCode": return this.PostalCode;
                case "City": return this.City;
                case "Street": return this.Street;
                case "State": return this.State;
                case "Country": return this.Country;
                // Value-type properties come back boxed, for example Age 42 as a boxed int, so
                // callers must unbox to the exact type.
                case "Age": return this.Age;
                case "EmploymentDuration": return this.EmploymentDuration;
                case "TelCompany": return this.TelCompany;
                case "TelPrivate": return this.TelPrivate;
                case "EMailCompany": return this.EMailCompany;
                case "Group": return this.Group;
                case "Boss": return this.Boss;
                case "DsgvoHidden": return this.DsgvoHidden;
            }
            // Reached for any name not listed above, including null, empty or differently cased
            // names such as lastname.
            throw new System.ArgumentException("propertyName");
        }

        /// <summary>
        /// Copy all values from another IEmployeeShortInfo data object
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(IEmployeeShortInfo source)
        {
            // Hard cast: a source of another IEmployeeShortInfo type throws InvalidCastException,
            // and a null source throws NullReferenceException at the first read below.
            GlobalEmployeeShortInfo psi = (GlobalEmployeeShortInfo)source;

            // Copies every data property one by one; Id is not copied, so the target keeps its own
            // identity.
            this.LastName = psi.LastName;
            this.FirstName = psi.FirstName;
            this.Number = psi.Number;
            this.BirthName = psi.BirthName;
            this.DateOfBirth = psi.DateOfBirth;
            this.Disability = psi.Disability;
            this.DisabilityClaim = psi.DisabilityClaim;
            this.Gender = psi.Gender;
            this.EmploymentBegin = psi.EmploymentBegin;
            this.EmploymentEnd = psi.EmploymentEnd;
            this.PostalCode = psi.PostalCode;
            this.City = psi.City;
            this.Street = psi.Street;
            this.State = psi.State;
            this.Country = psi.Country;
            this.Age = psi.Age;
            this.EmploymentDuration = psi.EmploymentDuration;
            this.TelCompany = psi.TelCompany;
            this.TelPrivate = psi.TelPrivate;
            this.EMailCompany = psi.EMailCompany;
            this.Group = psi.Group;
            this.Boss = psi.Boss;
            this.DsgvoHidden = psi.DsgvoHidden;
        }

        #endregion
    }
}

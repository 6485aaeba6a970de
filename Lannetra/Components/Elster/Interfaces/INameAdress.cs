namespace Lannetra.Components.Elster.Interfaces
{
    /// <summary>
    /// Specifies a contact as part of ELSTER's class IDatenbereitsteller
    /// </summary>
    public interface INameAdress
    {
        /// <summary>
        /// The person's name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Second line of the name
        /// </summary>
        string NameSecondLine { get; set; }

        /// <summary>
        /// The street name
        /// </summary>
        string Street { get; set; }

        /// <summary>
        /// The street number
        /// </summary>
        string StreetNumber { get; set; }

        /// <summary>
        /// The postal code
        /// </summary>
        string PostalCode { get; set; }
        
        /// <summary>
        /// The city
        /// </summary>
        string City { get; set; }

        /// <summary>
        /// The telephone number
        /// </summary>
        string Telephone { get; set; }

        /// <summary>
        /// The e-mail address
        /// </summary>
        string Email { get; set; }

        /// <summary>
        /// The web address
        /// </summary>
        string Web { get; set; }
    }
}

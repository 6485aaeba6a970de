namespace Tallatix.BC.Administration.Objects.Resources
{
    /// <summary>
    /// The messages of the administration objects' validation rules (ValidationMessages.resx).
    /// </summary>
    internal class ValidationMessages
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Tallatix.BC.Administration.Objects.Resources.ValidationMessages", typeof(ValidationMessages).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string CostCentreNameMustBeUnique
        {
            get { return ResourceManager.GetString("CostCentreNameMustBeUnique", Culture); }
        }

        internal static string CostCentreShortNameMustBeUnique
        {
            get { return ResourceManager.GetString("CostCentreShortNameMustBeUnique", Culture); }
        }
    }
}

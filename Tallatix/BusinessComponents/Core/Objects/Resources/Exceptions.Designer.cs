namespace Tallatix.BusinessComponents.Core.Objects.Resources
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCodeAttribute(), System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Exceptions
    {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Exceptions()
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Tallatix.BusinessComponents.Core.Objects.Resources.Exceptions", typeof(Exceptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ChangeInvalidException
        {
            get
            {
                return ResourceManager.GetString("ChangeInvalidException", resourceCulture);
            }
        }

        internal static string ClearInvalidException
        {
            get
            {
                return ResourceManager.GetString("ClearInvalidException", resourceCulture);
            }
        }

        internal static string ContextNotSetException
        {
            get
            {
                return ResourceManager.GetString("ContextNotSetException", resourceCulture);
            }
        }

        internal static string CustomValidationMethodDoesNotExist
        {
            get
            {
                return ResourceManager.GetString("CustomValidationMethodDoesNotExist", resourceCulture);
            }
        }

        internal static string EntityContextScopeAlreadySet
        {
            get
            {
                return ResourceManager.GetString("EntityContextScopeAlreadySet", resourceCulture);
            }
        }

        internal static string InsertInvalidException
        {
            get
            {
                return ResourceManager.GetString("InsertInvalidException", resourceCulture);
            }
        }

        internal static string InternalContextFileNotFoundException
        {
            get
            {
                return ResourceManager.GetString("InternalContextFileNotFoundException", resourceCulture);
            }
        }

        internal static string KernelAlreadyInitializedException
        {
            get
            {
                return ResourceManager.GetString("KernelAlreadyInitializedException", resourceCulture);
            }
        }

        internal static string KernelNotInitialized
        {
            get
            {
                return ResourceManager.GetString("KernelNotInitialized", resourceCulture);
            }
        }

        internal static string MethodNotImplemented
        {
            get
            {
                return ResourceManager.GetString("MethodNotImplemented", resourceCulture);
            }
        }

        internal static string NotConnectedException
        {
            get
            {
                return ResourceManager.GetString("NotConnectedException", resourceCulture);
            }
        }

        internal static string ObjectHasErrorsException
        {
            get
            {
                return ResourceManager.GetString("ObjectHasErrorsException", resourceCulture);
            }
        }

        internal static string PropertyNameDoesNotExist
        {
            get
            {
                return ResourceManager.GetString("PropertyNameDoesNotExist", resourceCulture);
            }
        }

        internal static string RemoveInvalidException
        {
            get
            {
                return ResourceManager.GetString("RemoveInvalidException", resourceCulture);
            }
        }

        internal static string SessionNotInitialized
        {
            get
            {
                return ResourceManager.GetString("SessionNotInitialized", resourceCulture);
            }
        }

        internal static string TypesNotEqualException
        {
            get
            {
                return ResourceManager.GetString("TypesNotEqualException", resourceCulture);
            }
        }

        internal static string UnexpectedDeleteException
        {
            get
            {
                return ResourceManager.GetString("UnexpectedDeleteException", resourceCulture);
            }
        }

        internal static string ValidationUncheckedException
        {
            get
            {
                return ResourceManager.GetString("ValidationUncheckedException", resourceCulture);
            }
        }
    }
}

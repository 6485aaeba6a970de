using System.Drawing;

namespace Lannetra.BuchhalterCommon.Memo.UserInterface.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Lannetra.BuchhalterCommon.Memo.UserInterface.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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
        internal static Bitmap delete
        {
            get
            {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap deleteall
        {
            get
            {
                object obj = ResourceManager.GetObject("deleteall", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap edit
        {
            get
            {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap helpNew32
        {
            get
            {
                object obj = ResourceManager.GetObject("helpNew32", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap MemoFile0
        {
            get
            {
                object obj = ResourceManager.GetObject("MemoFile0", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap MemoFile1
        {
            get
            {
                object obj = ResourceManager.GetObject("MemoFile1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap MemoNote0
        {
            get
            {
                object obj = ResourceManager.GetObject("MemoNote0", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
        internal static Bitmap MemoNote1
        {
            get
            {
                object obj = ResourceManager.GetObject("MemoNote1", resourceCulture);
                return ((Bitmap)(obj));
            }
        }
    }
}

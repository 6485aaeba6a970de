using System.Reflection;

namespace Lannetra.Components.ElsterInterfaces.V2
{
    /// <summary>
    /// Action that ReflectionAgent runs for each property marked with an attribute implementing it.
    /// </summary>
    public interface IIterateAction
    {
        bool Execute(PropertyInfo pi, object value);
    }
}

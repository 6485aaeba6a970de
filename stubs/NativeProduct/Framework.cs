// Stand-in for the native product's application object (COM type library Framework): the parameters and services
// that it hands the components it loads. The host (examples/Host, tests) sets them.
using System.Collections.Generic;

namespace Framework
{
    public enum eAppParam
    {
        apGroup,
        apHelp,
        apProductLine,
        apProductVariant,
        apDemoVersion
    }

    public interface IApplication
    {
        object GetParam(eAppParam param);

        object GetService(string name);
    }

    /// <summary>
    /// The application of a running native product: parameters by name, services ("DBManager", "Registry") by name.
    /// </summary>
    public class ApplicationClass : IApplication
    {
        private readonly Dictionary<eAppParam, object> _params = new Dictionary<eAppParam, object>();
        private readonly Dictionary<string, object> _services = new Dictionary<string, object>();

        public IDictionary<eAppParam, object> Params { get { return _params; } }

        public IDictionary<string, object> Services { get { return _services; } }

        public object GetParam(eAppParam param)
        {
            object value;
            return _params.TryGetValue(param, out value) ? value : null;
        }

        public object GetService(string name)
        {
            object value;
            return _services.TryGetValue(name, out value) ? value : null;
        }
    }
}

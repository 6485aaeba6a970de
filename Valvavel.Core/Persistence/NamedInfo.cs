namespace Valvavel.Core.Persistence
{
    /// <summary>A parameter of a select or command, bound by its name (<c>@Name</c> in the SQL).</summary>
    public interface IParameterInfo
    {
        string Name { get; }
    }

    /// <summary>A named select of a query entity.</summary>
    public interface ISelectInfo
    {
        string Name { get; }
    }

    /// <summary>A named command of an action.</summary>
    public interface ICommandInfo
    {
        string Name { get; }
    }

    public class ParameterInfo : IParameterInfo
    {
        public ParameterInfo(string name) { Name = name; }

        public string Name { get; }
    }

    public class SelectInfo : ISelectInfo
    {
        public SelectInfo(string name) { Name = name; }

        public string Name { get; }
    }

    public class CommandInfo : ICommandInfo
    {
        public CommandInfo(string name) { Name = name; }

        public string Name { get; }
    }
}

/*
 * Declares delegate shapes for fetching, creating or copying an object of a given type, and for
 * boolean rule checks.
 */
namespace Tallatix.BusinessComponents.Core.Objects
{
    public delegate T GetObjectMethod<T>();

    public delegate T CreateObjectMethod<T>();

    public delegate T CopyObjectMethod<T>(T source);

    public delegate bool RuleHandler(object target, RuleArgs e);

    public delegate bool RuleHandler<T, R>(T target, R e) where R : RuleArgs;
}

// Stand-in for the namespace of the Bridge.NET C#-to-JavaScript compiler, which 062 names in a using directive.
// 062 uses nothing from it (its BridgeAs attribute is its own), so the namespace is empty; Library compiles this file too.
namespace Bridge
{
}

// Furion stand-in: sends a parameter as the query-string entry of the given name.
namespace Furion.HttpRemote;

/// <summary>查询参数。</summary>
[AttributeUsage(AttributeTargets.Parameter)]
public class QueryAttribute(string name) : Attribute
{
    /// <summary>参数名。</summary>
    public string Name { get; } = name;
}

// Furion stand-in: the named HttpClient of a method, or of every method of an interface.
namespace Furion.HttpRemote;

/// <summary>命名 HTTP 客户端。</summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Interface)]
public class HttpClientNameAttribute(string name) : Attribute
{
    /// <summary>客户端名称。</summary>
    public string Name { get; } = name;
}

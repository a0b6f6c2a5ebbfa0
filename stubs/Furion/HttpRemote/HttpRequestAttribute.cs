// Furion stand-in: the verb and path of a declarative request.
namespace Furion.HttpRemote;

/// <summary>请求方法与路径。</summary>
[AttributeUsage(AttributeTargets.Method)]
public abstract class HttpRequestAttribute(string method, string url) : Attribute
{
    /// <summary>请求方法。</summary>
    public string Method { get; } = method;

    /// <summary>请求路径。</summary>
    public string Url { get; } = url;
}

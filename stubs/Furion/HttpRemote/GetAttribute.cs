// Furion stand-in: a declarative GET request.
namespace Furion.HttpRemote;

/// <summary>GET 请求。</summary>
public class GetAttribute(string url) : HttpRequestAttribute("GET", url)
{
}

// Furion stand-in: a declarative POST request.
namespace Furion.HttpRemote;

/// <summary>POST 请求。</summary>
public class PostAttribute(string url) : HttpRequestAttribute("POST", url)
{
}

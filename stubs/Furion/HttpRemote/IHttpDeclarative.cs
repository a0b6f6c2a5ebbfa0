// Furion stand-in: marks an interface whose methods AddFurion sends as HTTP requests.
namespace Furion.HttpRemote;

/// <summary>声明式 HTTP 请求接口标记。</summary>
public interface IHttpDeclarative
{
}

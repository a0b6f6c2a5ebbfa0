// Furion stand-in: base of a startup class; AddFurion calls its ConfigureServices.
namespace Furion;

/// <summary>应用启动类基类。</summary>
public abstract class AppStartup
{
}

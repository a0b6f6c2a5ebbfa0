/*
 * Furion stand-in: base class of a loaded assembly's startup; AddFurion calls its
 * ConfigureServices(IServiceCollection).
 */
namespace Furion;

/// <summary>应用启动类基类。</summary>
public abstract class AppStartup
{
}

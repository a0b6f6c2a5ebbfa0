/*
 * Furion stand-in, the host's part: loads every assembly of the application that references this
 * one, calls ConfigureServices on each AppStartup subclass, registers each ITransient class for
 * its interfaces, and each IHttpDeclarative interface as a proxy that sends real requests.
 */
using System.Reflection;
using Furion.DependencyInjection;
using Furion.HttpRemote;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Furion;

/// <summary>服务注册扩展方法。</summary>
public static class FurionServiceCollectionExtensions
{
    /// <summary>加载应用程序集中的启动类、瞬时服务与声明式请求接口。</summary>
    public static IServiceCollection AddFurion(this IServiceCollection services, IConfiguration configuration)
    {
        services.TryAddSingleton(configuration);
        services.AddHttpClient();
        services.AddLogging();

        var types = ApplicationAssemblies().SelectMany(assembly => assembly.GetTypes()).ToList();
        foreach (var type in types.Where(t => t.IsSubclassOf(typeof(AppStartup)) && !t.IsAbstract))
        {
            type.GetMethod("ConfigureServices", [typeof(IServiceCollection)])!
                .Invoke(Activator.CreateInstance(type), [services]);
        }

        foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && typeof(ITransient).IsAssignableFrom(t)))
        {
            foreach (var contract in type.GetInterfaces().Where(i => i != typeof(ITransient)))
            {
                services.AddTransient(contract, type);
            }
        }

        foreach (var type in types.Where(t => t.IsInterface && t != typeof(IHttpDeclarative) && typeof(IHttpDeclarative).IsAssignableFrom(t)))
        {
            services.AddTransient(type, provider => HttpDeclarativeProxy.Create(type, provider));
        }

        return services;
    }

    // The assemblies in the application's folder that reference this one.
    private static IEnumerable<Assembly> ApplicationAssemblies()
    {
        var self = typeof(AppStartup).Assembly.GetName().Name;
        return Directory.GetFiles(AppContext.BaseDirectory, "*.dll").Select(Load).OfType<Assembly>()
            .Where(assembly => assembly.GetReferencedAssemblies().Any(reference => reference.Name == self));
    }

    private static Assembly? Load(string path)
    {
        try
        {
            return Assembly.Load(AssemblyName.GetAssemblyName(path));
        }
        catch (Exception)
        {
            return null;
        }
    }
}

// Furion stand-in: sends each call of a declarative interface as a real HTTP request.
using System.Net.Http.Json;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

namespace Furion.HttpRemote;

/// <summary>声明式请求代理。</summary>
public class HttpDeclarativeProxy : DispatchProxy
{
    /// <summary>覆盖 [BaseAddress] 的配置键。</summary>
    public const string BASE_ADDRESS_KEY = "HttpRemote:BaseAddress";

    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web)
    {
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
    };

    private static readonly MethodInfo SendMethod =
        typeof(HttpDeclarativeProxy).GetMethod(nameof(SendAsync), BindingFlags.NonPublic | BindingFlags.Static)!;

    private IServiceProvider _services = null!;

    /// <summary>创建接口代理。</summary>
    public static object Create(Type interfaceType, IServiceProvider services)
    {
        var proxy = (HttpDeclarativeProxy)Create(interfaceType, typeof(HttpDeclarativeProxy));
        proxy._services = services;
        return proxy;
    }

    /// <inheritdoc />
    protected override object? Invoke(MethodInfo? method, object?[]? args)
    {
        ArgumentNullException.ThrowIfNull(method);
        var request = method.GetCustomAttribute<HttpRequestAttribute>()!;
        var baseAddress = _services.GetRequiredService<IConfiguration>()[BASE_ADDRESS_KEY]
            ?? method.DeclaringType!.GetCustomAttribute<BaseAddressAttribute>()!.Address;
        var query = new Dictionary<string, object?>();
        object? body = null;
        var cancellationToken = CancellationToken.None;
        foreach (var (parameter, value) in method.GetParameters().Zip(args!))
        {
            if (value is CancellationToken token)
            {
                cancellationToken = token;
            }
            else if (parameter.GetCustomAttribute<QueryAttribute>() is { } queryAttribute)
            {
                query[queryAttribute.Name] = value;
            }
            else if (parameter.ParameterType == typeof(string) || parameter.ParameterType.IsPrimitive)
            {
                query[parameter.Name!] = value;
            }
            else
            {
                body = value;
            }
        }

        var message = new HttpRequestMessage(new HttpMethod(request.Method),
            new Uri(baseAddress.TrimEnd('/') + request.Url).AddQueryString(query));
        if (body != null)
        {
            message.Content = JsonContent.Create(body, body.GetType(), options: JsonOptions);
        }

        var clientName = (method.GetCustomAttribute<HttpClientNameAttribute>()
            ?? method.DeclaringType!.GetCustomAttribute<HttpClientNameAttribute>())?.Name ?? Options.DefaultName;
        var client = _services.GetRequiredService<IHttpClientFactory>().CreateClient(clientName);
        return SendMethod.MakeGenericMethod(method.ReturnType.GetGenericArguments()[0])
            .Invoke(null, [client, message, cancellationToken]);
    }

    private static async Task<T> SendAsync<T>(HttpClient client, HttpRequestMessage message, CancellationToken cancellationToken)
    {
        using var response = await client.SendAsync(message, cancellationToken);
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<T>(JsonOptions, cancellationToken))!;
    }
}

// Loads the library through the Furion stand-in and prints the app's permissions and admins.
using Furion;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using RenneVik.Wechat.Client;

// Builds a host rooted at the executable's folder, resolves the client from its container, then
// awaits two queries in turn and prints each error code with the returned list.
var builder = Host.CreateApplicationBuilder(new HostApplicationBuilderSettings { Args = args, ContentRootPath = AppContext.BaseDirectory });
// Registration must come before Build, which fixes the service set the client is resolved from.
builder.Services.AddFurion(builder.Configuration);
using var host = builder.Build();
var client = host.Services.GetRequiredService<IWechatWorkClient>();

var permissions = await client.QueryAppPermissionsAsync();
Console.WriteLine($"应用权限 (errcode {permissions.ErrCode}): {string.Join(", ", permissions.AppPermissions)}");
var admins = await client.GetApplicationAdminsAsync();
// Each admin prints as user ID and auth type joined by a slash, such as "u1/0"; an empty list
// prints nothing after the colon.
Console.WriteLine($"应用管理员 (errcode {admins.ErrCode}): {string.Join(", ", admins.Admin.Select(admin => $"{admin.UserId}/{admin.AuthType}"))}");

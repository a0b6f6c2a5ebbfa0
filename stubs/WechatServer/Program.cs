// Stand-in for the WeChat Work server: dotnet run --project stubs/WechatServer -- --urls http://127.0.0.1:5080
WechatServer.WechatServerApp.Create(args).Run();

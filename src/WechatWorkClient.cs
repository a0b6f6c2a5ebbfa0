/*
 * Single facade over the authorization and cloud-drive APIs. Each method resolves the matching
 * declarative API interface from the service provider at call time and returns its task unchanged,
 * passing the request and cancellation token straight through. The class holds no state beyond the
 * provider and a logger, and it adds no validation, retries or error handling. Exceptions and
 * failed responses therefore reach the caller exactly as the API layer produces them. It is
 * registered as transient, so each resolution yields a fresh instance.
 */
using Microsoft.Extensions.Logging;
using RenneVik.Client;
using RenneVik.Wechat.Auth.Response;
using RenneVik.Wechat.Client.Api;
using RenneVik.Wechat.Response;
using RenneVik.Wechat.WeDrive.Request;
using RenneVik.Wechat.WeDrive.Response;

namespace RenneVik.Wechat.Client;

/// <summary>
/// 企业微信客户端实现。
/// </summary>
public class WechatWorkClient : IWechatWorkClient, ITransient
{
    /// <inheritdoc/>
    public IServiceProvider ServiceProvider => _provider;

    /// <summary>
    /// Kept so API interfaces can be resolved lazily on each call instead of being captured at
    /// construction, and also exposed through ServiceProvider.
    /// </summary>
    private readonly IServiceProvider _provider;

    /// <inheritdoc/>
    public ILogger Logger => _logger;

    /// <summary>
    /// Resolved once in the constructor with the WechatWorkClient category and exposed read-only
    /// through Logger.
    /// </summary>
    private readonly ILogger _logger;

    /// <summary>
    /// 构造函数。
    /// </summary>
    public WechatWorkClient(IServiceProvider provider)
    {
        // The null check comes first, so a missing provider fails with ArgumentNullException
        // rather than a null dereference on the next line.
        _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        // GetRequiredService throws if logging is not registered, so construction fails early in
        // that case.
        _logger = provider.GetRequiredService<ILogger<WechatWorkClient>>();
    }

    #region IAuthApi 模块

    /// <inheritdoc/>
    public Task<PermissionsResponse> QueryAppPermissionsAsync(CancellationToken cancellationToken = default)
    {
        // No token is passed here: this API method is bound to the named client whose pipeline
        // includes AuthHandler, and that handler appends access_token to the query.
        return _provider.GetRequiredService<IAuthApi>().QueryAppPermissionsAsync(cancellationToken);
    }

    /// <inheritdoc/>
    public Task<AdminListResponse> GetApplicationAdminsAsync(CancellationToken cancellationToken = default)
    {
        // Follows the same path as the permissions query: only the cancellation token goes out,
        // and the credential is added by the handler.
        return _provider.GetRequiredService<IAuthApi>().GetApplicationAdminsAsync(cancellationToken);
    }

    #endregion IAuthApi 模块

    #region IWeDriveApi 微盘操作

    #region 空间操作

    /// <inheritdoc/>
    public Task<CreateSpaceResponse> WeDriveCreateSpaceAsync(CreateSpaceRequest request, CancellationToken cancellationToken = default)
    {
        // The request object is forwarded as given; a null request is not rejected here and
        // reaches the API layer unchanged.
        return _provider.GetRequiredService<IWeDriveApi>().CreateSpaceAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveRenameSpaceAsync(RenameSpaceRequest request, CancellationToken cancellationToken = default)
    {
        // Rename, dismiss, settings and the space ACL calls all share the DefaultResponse type.
        return _provider.GetRequiredService<IWeDriveApi>().RenameSpaceAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveDismissSpaceAsync(DismissSpaceRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().DismissSpaceAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<SpaceInfoResponse> WeDriveGetSpaceInfoAsync(SpaceInfoRequest request, CancellationToken cancellationToken = default)
    {
        // Takes the same SpaceInfoRequest type as the full-info call below; only the response type
        // differs.
        return _provider.GetRequiredService<IWeDriveApi>().GetSpaceInfoAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveAddSpaceAclAsync(AddSpaceAclRequest request, CancellationToken cancellationToken = default)
    {
        // Adding and deleting space permissions are separate calls with separate request types,
        // and this class does not merge or check them.
        return _provider.GetRequiredService<IWeDriveApi>().AddSpaceAclAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveDeleteSpaceAclAsync(DeleteSpaceAclRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().DeleteSpaceAclAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveSettingSpaceAsync(SettingSpaceRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().SettingSpaceAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<ShareSpaceResponse> WeDriveShareSpaceAsync(ShareSpaceRequest request, CancellationToken cancellationToken = default)
    {
        // Sharing returns a ShareSpaceResponse rather than DefaultResponse, so its result has its
        // own data type.
        return _provider.GetRequiredService<IWeDriveApi>().ShareSpaceAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<SpaceFullInfoResponse> WeDriveGetSpaceFullInfoAsync(SpaceInfoRequest request, CancellationToken cancellationToken = default)
    {
        // Reuses SpaceInfoRequest, so one request object can be sent to both info calls.
        return _provider.GetRequiredService<IWeDriveApi>().GetSpaceFullInfoAsync(request, cancellationToken);
    }

    #endregion 空间操作

    #region 文件操作

    /// <inheritdoc/>
    public Task<FileListResponse> WeDriveGetFileListAsync(FileListRequest request, CancellationToken cancellationToken = default)
    {
        // Makes exactly one call per invocation and never loops over further results.
        return _provider.GetRequiredService<IWeDriveApi>().GetFileListAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<UploadFileResponse> WeDriveUploadFileAsync(UploadFileRequest request, CancellationToken cancellationToken = default)
    {
        // Single-call upload that returns the same UploadFileResponse type as the finish step of
        // the multi-step upload.
        return _provider.GetRequiredService<IWeDriveApi>().UploadFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<UploadFileInitResponse> WeDriveUploadFileInitAsync(UploadFileInitRequest request, CancellationToken cancellationToken = default)
    {
        // First of three upload calls. This class keeps no state between them, so whatever links
        // the init, part and finish requests must be supplied by the caller.
        return _provider.GetRequiredService<IWeDriveApi>().UploadFileInitAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveUploadFilePartAsync(UploadFilePartRequest request, CancellationToken cancellationToken = default)
    {
        // Each part is a separate forwarded call that returns only DefaultResponse; the order and
        // completeness of parts are not checked here.
        return _provider.GetRequiredService<IWeDriveApi>().UploadFilePartAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<UploadFileResponse> WeDriveUploadFileFinishAsync(UploadFileFinishRequest request, CancellationToken cancellationToken = default)
    {
        // Closes the multi-step upload; nothing here confirms that init and all parts were sent
        // first.
        return _provider.GetRequiredService<IWeDriveApi>().UploadFileFinishAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DownloadFileResponse> WeDriveDownloadFileAsync(DownloadFileRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().DownloadFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<CreateFileResponse> WeDriveCreateFileAsync(CreateFileRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().CreateFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<RenameFileResponse> WeDriveRenameFileAsync(RenameFileRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().RenameFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<MoveFileResponse> WeDriveMoveFileAsync(MoveFileRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().MoveFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveDeleteFileAsync(DeleteFileRequest request, CancellationToken cancellationToken = default)
    {
        // Deletion returns only DefaultResponse, and no lookup or confirmation happens before
        // forwarding.
        return _provider.GetRequiredService<IWeDriveApi>().DeleteFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<FileInfoResponse> WeDriveGetFileInfoAsync(FileInfoRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().GetFileInfoAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveAddFileAclAsync(AddFileAclRequest request, CancellationToken cancellationToken = default)
    {
        // The file ACL calls mirror the space ACL pair but use file-specific request types.
        return _provider.GetRequiredService<IWeDriveApi>().AddFileAclAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveDeleteFileAclAsync(DeleteFileAclRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().DeleteFileAclAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveSettingFileAsync(SettingFileRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().SettingFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<ShareFileResponse> WeDriveShareFileAsync(ShareFileRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().ShareFileAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<FilePermissionResponse> WeDriveGetFilePermissionAsync(FilePermissionRequest request, CancellationToken cancellationToken = default)
    {
        return _provider.GetRequiredService<IWeDriveApi>().GetFilePermissionAsync(request, cancellationToken);
    }

    /// <inheritdoc/>
    public Task<DefaultResponse> WeDriveSettingFileSecureAsync(SettingFileSecureRequest request, CancellationToken cancellationToken = default)
    {
        // Security settings use their own request type and API method, separate from the general
        // SettingFileAsync call.
        return _provider.GetRequiredService<IWeDriveApi>().SettingFileSecureAsync(request, cancellationToken);
    }

    #endregion 文件操作

    #endregion IWeDriveApi 微盘操作
}

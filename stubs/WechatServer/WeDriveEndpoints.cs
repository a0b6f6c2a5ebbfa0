// Stand-in for the WeChat Work server's WeDrive calls: spaces and a file tree per space (the
// spaceid stands for its root), kept in memory, with a non-zero errcode for an unknown id or key
// and for a required field left empty.
using RenneVik.Wechat.Response;
using RenneVik.Wechat.WeDrive;
using RenneVik.Wechat.WeDrive.Request;
using RenneVik.Wechat.WeDrive.Response;

namespace WechatServer;

/// <summary>微盘接口替身。</summary>
public static class WeDriveEndpoints
{
    private const string COOKIE = "wedrive_download";

    /// <summary>在受访问令牌保护的分组上注册微盘接口，并在应用上注册下载地址。</summary>
    public static void Map(RouteGroupBuilder drive, IEndpointRouteBuilder app)
    {
        // Spaces, files, uploads and download cookies are held in these dictionaries only for as
        // long as the process runs, so nothing survives a restart, unlike the WeChat Work server,
        // which keeps drive data between requests.
        var spaces = new Dictionary<string, SpaceInfo>();
        var spaceSettings = new Dictionary<string, SettingSpaceRequest>();
        var files = new Dictionary<string, FileItem>();
        var contents = new Dictionary<string, byte[]>();
        var permissions = new Dictionary<string, FilePermissionResponse>();
        var watermarks = new Dictionary<string, Watermark>();
        var uploads = new Dictionary<string, (UploadFileInitRequest Init, SortedDictionary<int, byte[]> Parts)>();
        var downloads = new Dictionary<string, string>();

        DefaultResponse? Required(string name, object? value) =>
            value is null or "" or System.Collections.ICollection { Count: 0 } ? ServerState.Error(40058, $"{name} required") : null;
        DefaultResponse Unknown(string name) => ServerState.Error(640001, $"unknown {name}");
        DefaultResponse InSpace(string id, Func<SpaceInfo, DefaultResponse> then) =>
            Required("spaceid", id) ?? (spaces.TryGetValue(id, out var space) ? then(space) : Unknown("spaceid"));
        DefaultResponse InFile(string id, Func<FileItem, DefaultResponse> then) =>
            Required("fileid", id) ?? (files.TryGetValue(id, out var file) ? then(file) : Unknown("fileid"));
        // A parent is the space itself (its root) or a folder of that space.
        DefaultResponse? Parent(string spaceId, string fatherId) =>
            Required("fatherid", fatherId) ?? (fatherId == spaceId
                || files.TryGetValue(fatherId, out var father) && father.FileType == 1 && father.SpaceId == spaceId
                ? null : Unknown("fatherid"));
        string Url(HttpRequest request, string path) => $"{request.Scheme}://{request.Host}{path}";
        FileItem Add(string spaceId, string fatherId, string name, int type, byte[] content)
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var file = new FileItem
            {
                FileId = Guid.NewGuid().ToString("N"), FileName = name, SpaceId = spaceId, FatherId = fatherId,
                FileType = type, FileSize = content.Length, CTime = now, MTime = now
            };
            files[file.FileId] = file;
            contents[file.FileId] = content;
            permissions[file.FileId] = new FilePermissionResponse();
            return file;
        }

        drive.MapPost("/space_create", (CreateSpaceRequest request) =>
        {
            if (Required("space_name", request.SpaceName) is { } error)
            {
                return error;
            }

            var id = Guid.NewGuid().ToString("N");
            spaces[id] = new SpaceInfo { SpaceId = id, SpaceName = request.SpaceName, AuthList = new() { AuthInfo = request.AuthInfo ?? [] } };
            return new CreateSpaceResponse { SpaceId = id };
        });
        drive.MapPost("/space_rename", (RenameSpaceRequest request) => InSpace(request.SpaceId, space =>
            Required("space_name", request.SpaceName) ?? Done(() => space.SpaceName = request.SpaceName)));
        drive.MapPost("/space_dismiss", (DismissSpaceRequest request) => InSpace(request.SpaceId, space => Done(() =>
        {
            spaces.Remove(space.SpaceId);
            files.Where(file => file.Value.SpaceId == space.SpaceId).ToList().ForEach(file => files.Remove(file.Key));
        })));
        drive.MapPost("/space_info", (SpaceInfoRequest request) => InSpace(request.SpaceId, space => new SpaceInfoResponse { SpaceInfo = space }));
        drive.MapPost("/new_space_info", (SpaceInfoRequest request) => InSpace(request.SpaceId, space => new SpaceFullInfoResponse { SpaceInfo = space }));
        drive.MapPost("/space_acl_add", (AddSpaceAclRequest request) => InSpace(request.SpaceId, space => Acl(space.AuthList.AuthInfo, request.AuthInfo, true)));
        drive.MapPost("/space_acl_del", (DeleteSpaceAclRequest request) => InSpace(request.SpaceId, space => Acl(space.AuthList.AuthInfo, request.AuthInfo, false)));
        drive.MapPost("/space_setting", (SettingSpaceRequest request) => InSpace(request.SpaceId, space => Done(() => spaceSettings[space.SpaceId] = request)));
        drive.MapPost("/space_share", (ShareSpaceRequest request, HttpRequest http) => InSpace(request.SpaceId, space =>
            new ShareSpaceResponse { SpaceShareUrl = Url(http, $"/wedrive/share/{space.SpaceId}") }));

        drive.MapPost("/file_list", (FileListRequest request) => InSpace(request.SpaceId, space =>
        {
            if (Parent(space.SpaceId, request.FatherId) is { } error)
            {
                return error;
            }

            // Children are always ordered by name with ordinal comparison, whatever sort order the
            // request asks for, whereas the WeChat Work server orders the list by the sort_type it
            // is sent.
            var items = files.Values.Where(file => file.SpaceId == space.SpaceId && file.FatherId == request.FatherId)
                .OrderBy(file => file.FileName, StringComparer.Ordinal).ToList();
            var page = items.Skip(request.Start).Take(request.Limit > 0 ? request.Limit : items.Count).ToList();
            return new FileListResponse
            {
                HasMore = request.Start + page.Count < items.Count,
                NextStart = request.Start + page.Count,
                FileList = new() { Item = page }
            };
        }));
        drive.MapPost("/file_create", (CreateFileRequest request, HttpRequest http) => InSpace(request.SpaceId, space =>
            Parent(space.SpaceId, request.FatherId) ?? Required("file_name", request.FileName) ?? Required("file_type", request.FileType > 0 ? request.FileType : null)
            ?? Created(Add(space.SpaceId, request.FatherId, request.FileName, request.FileType, []), http)));
        DefaultResponse Created(FileItem file, HttpRequest http) =>
            new CreateFileResponse { FileId = file.FileId, Url = Url(http, $"/wedrive/file/{file.FileId}") };
        drive.MapPost("/file_upload", (UploadFileRequest request) => InSpace(request.SpaceId, space =>
            Parent(space.SpaceId, request.FatherId) ?? Required("file_name", request.FileName) ?? Required("file_base64_content", request.FileBase64Content)
            ?? new UploadFileResponse { FileId = Add(space.SpaceId, request.FatherId, request.FileName, 2, Convert.FromBase64String(request.FileBase64Content)).FileId }));
        drive.MapPost("/file_upload_init", (UploadFileInitRequest request) => InSpace(request.SpaceId, space =>
        {
            if ((Parent(space.SpaceId, request.FatherId) ?? Required("file_name", request.FileName) ?? Required("size", request.Size > 0 ? request.Size : null)) is { } error)
            {
                return error;
            }

            var key = Guid.NewGuid().ToString("N");
            uploads[key] = (request, new SortedDictionary<int, byte[]>());
            return new UploadFileInitResponse { UploadKey = key };
        }));
        drive.MapPost("/file_upload_part", (UploadFilePartRequest request) =>
            Required("upload_key", request.UploadKey) ?? Required("index", request.Index > 0 ? request.Index : null)
            ?? Required("file_base64_content", request.FileBase64Content)
            ?? (uploads.TryGetValue(request.UploadKey, out var upload)
                ? Done(() => upload.Parts[request.Index] = Convert.FromBase64String(request.FileBase64Content))
                : Unknown("upload_key")));
        drive.MapPost("/file_upload_finish", (UploadFileFinishRequest request) =>
        {
            if ((Required("upload_key", request.UploadKey) ?? (uploads.ContainsKey(request.UploadKey) ? null : Unknown("upload_key"))) is { } error)
            {
                return error;
            }

            var (init, parts) = uploads[request.UploadKey];
            var content = parts.Values.SelectMany(part => part).ToArray();
            if (content.Length != init.Size)
            {
                return ServerState.Error(640002, $"uploaded {content.Length} bytes of {init.Size}");
            }

            uploads.Remove(request.UploadKey);
            return new UploadFileResponse { FileId = Add(init.SpaceId, init.FatherId, init.FileName, 2, content).FileId };
        });
        drive.MapPost("/file_download", (DownloadFileRequest request, HttpRequest http) => InFile(request.FileId, file =>
        {
            var cookie = Guid.NewGuid().ToString("N");
            downloads[cookie] = file.FileId;
            return new DownloadFileResponse { DownloadUrl = Url(http, $"/wedrive/download/{file.FileId}"), CookieName = COOKIE, CookieValue = cookie };
        }));
        app.MapGet("/wedrive/download/{fileid}", (string fileid, HttpRequest http) =>
            http.Cookies[COOKIE] is { } cookie && downloads.GetValueOrDefault(cookie) == fileid && contents.TryGetValue(fileid, out var content)
                ? Results.Bytes(content) : Results.StatusCode(403));
        drive.MapPost("/file_rename", (RenameFileRequest request) => InFile(request.FileId, file =>
            Required("new_name", request.NewName) ?? Done(() => file.FileName = request.NewName, new RenameFileResponse { File = file })));
        drive.MapPost("/file_move", (MoveFileRequest request) =>
        {
            if ((Required("fileid", request.FileId) ?? (request.FileId.All(files.ContainsKey) ? null : Unknown("fileid"))
                ?? Parent(files[request.FileId[0]].SpaceId, request.FatherId)) is { } error)
            {
                return error;
            }

            var moved = request.FileId.Select(id => files[id]).ToList();
            moved.ForEach(file => file.FatherId = request.FatherId);
            return new MoveFileResponse { FileList = new() { Item = moved } };
        });
        drive.MapPost("/file_delete", (DeleteFileRequest request) =>
            Required("fileid", request.FileId) ?? (request.FileId.All(files.ContainsKey)
                ? Done(() => request.FileId.ForEach(id => files.Remove(id))) : Unknown("fileid")));
        drive.MapPost("/file_info", (FileInfoRequest request) => InFile(request.FileId, file => new FileInfoResponse { FileInfo = file }));

        drive.MapPost("/file_acl_add", (AddFileAclRequest request) => InFile(request.FileId, file => Acl(permissions[file.FileId].FileMemberList, request.AuthInfo, true)));
        drive.MapPost("/file_acl_del", (DeleteFileAclRequest request) => InFile(request.FileId, file => Acl(permissions[file.FileId].FileMemberList, request.AuthInfo, false)));
        // auth_scope 1 shares with the named members only, 2 inside the corp, 3 outside it too.
        drive.MapPost("/file_setting", (SettingFileRequest request) => InFile(request.FileId, file =>
            request.AuthScope is < 1 or > 3 ? ServerState.Error(40058, "auth_scope must be 1, 2 or 3") : Done(() =>
                permissions[file.FileId].ShareRange = new ShareRange
                {
                    EnableCorpInternal = request.AuthScope >= 2,
                    CorpInternalAuth = request.AuthScope >= 2 ? request.Auth ?? 1 : 0,
                    EnableCorpExternal = request.AuthScope == 3,
                    CorpExternalAuth = request.AuthScope == 3 ? request.Auth ?? 1 : 0
                })));
        drive.MapPost("/file_share", (ShareFileRequest request, HttpRequest http) => InFile(request.FileId, file =>
            new ShareFileResponse { ShareUrl = Url(http, $"/wedrive/share/{file.FileId}") }));
        drive.MapPost("/get_file_permission", (FilePermissionRequest request) => InFile(request.FileId, file => permissions[file.FileId]));
        drive.MapPost("/file_secure_setting", (SettingFileSecureRequest request) => InFile(request.FileId, file =>
            Done(() => watermarks[file.FileId] = request.Watermark)));
    }

    private static DefaultResponse Done(Action change, DefaultResponse? result = null)
    {
        change();
        return result ?? new DefaultResponse();
    }

    // Adds the given members, replacing an entry for the same member, or removes them.
    private static DefaultResponse Acl(List<AuthInfo> members, List<AuthInfo> change, bool add)
    {
        if (change.Count == 0)
        {
            return ServerState.Error(40058, "auth_info required");
        }

        members.RemoveAll(member => change.Any(other =>
            other.Type == member.Type && other.UserId == member.UserId && other.DepartmentId == member.DepartmentId));
        if (add)
        {
            members.AddRange(change);
        }

        return new DefaultResponse();
    }
}

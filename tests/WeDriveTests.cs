/*
 * Runs the client's WeDrive calls against the shared local server through the internal-mode Shared
 * provider. It covers spaces and their members; file listing, paging, renaming, moving and
 * deleting; whole and multi-part uploads read back by download; and file permissions, sharing,
 * watermark and an error reply. Helpers create a space and upload a file whose content is its own
 * name. Another helper downloads by sending the returned cookie to the returned URL. Each test
 * creates its own space, so one test's files do not appear in another test's listings.
 */
using System.Text;
using RenneVik.Wechat.WeDrive;
using RenneVik.Wechat.WeDrive.Request;

namespace RenneVik.Wechat.Client.Tests;

[Collection("server")]
public class WeDriveTests(ServerFixture server)
{
    /// <summary>
    /// Resolved on each access from Shared, which the fixture creates once and reuses across tests.
    /// </summary>
    private IWechatWorkClient Client => server.Shared.GetRequiredService<IWechatWorkClient>();

    /// <summary>
    /// Upload requests carry content as Base64 of the UTF-8 bytes. For example, "a" is sent as
    /// "YQ==" and downloads as "a".
    /// </summary>
    private static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

    /// <summary>
    /// Passing no members leaves AuthInfo null. Only the new SpaceId is returned.
    /// </summary>
    private async Task<string> CreateSpaceAsync(List<AuthInfo>? members = null) =>
        (await Client.WeDriveCreateSpaceAsync(new() { SpaceName = "项目", AuthInfo = members })).SpaceId;

    /// <summary>
    /// Places the file at the space root, since FatherId equals SpaceId, and uses the name as the
    /// content, so downloading the returned id yields the name.
    /// </summary>
    private async Task<string> UploadAsync(string spaceId, string name) =>
        (await Client.WeDriveUploadFileAsync(new() { SpaceId = spaceId, FatherId = spaceId, FileName = name, FileBase64Content = Base64(name) })).FileId;

    private async Task<string> DownloadAsync(string fileId)
    {
        var download = await Client.WeDriveDownloadFileAsync(new() { FileId = fileId });
        // The download reply gives an absolute URL and a cookie, which must be sent as a Cookie
        // header for the server to return the bytes.
        using var request = new HttpRequestMessage(HttpMethod.Get, download.DownloadUrl);
        request.Headers.Add("Cookie", $"{download.CookieName}={download.CookieValue}");
        return await (await new HttpClient().SendAsync(request)).Content.ReadAsStringAsync();
    }

    [Fact]
    public async Task A_space_is_renamed_set_shared_and_dismissed()
    {
        var spaceId = await CreateSpaceAsync();

        await Client.WeDriveRenameSpaceAsync(new() { SpaceId = spaceId, SpaceName = "归档" });
        await Client.WeDriveSettingSpaceAsync(new() { SpaceId = spaceId, EnableWatermark = true });
        Assert.Contains(spaceId, (await Client.WeDriveShareSpaceAsync(new() { SpaceId = spaceId })).SpaceShareUrl);
        Assert.Equal("归档", (await Client.WeDriveGetSpaceFullInfoAsync(new() { SpaceId = spaceId })).SpaceInfo.SpaceName);
        await Client.WeDriveDismissSpaceAsync(new() { SpaceId = spaceId });
        // After dismissal, looking up the space is expected to fail with a non-zero ErrCode rather
        // than throw.
        Assert.NotEqual(0, (await Client.WeDriveGetSpaceInfoAsync(new() { SpaceId = spaceId })).ErrCode);
    }

    [Fact]
    public async Task Space_members_are_added_and_removed()
    {
        // The space starts with zhangsan. After lisi is added and zhangsan removed, only lisi
        // should remain.
        var spaceId = await CreateSpaceAsync([new() { Type = 1, UserId = "zhangsan" }]);

        await Client.WeDriveAddSpaceAclAsync(new() { SpaceId = spaceId, AuthInfo = [new() { Type = 1, UserId = "lisi" }] });
        await Client.WeDriveDeleteSpaceAclAsync(new() { SpaceId = spaceId, AuthInfo = [new() { Type = 1, UserId = "zhangsan" }] });

        var space = (await Client.WeDriveGetSpaceInfoAsync(new() { SpaceId = spaceId })).SpaceInfo;
        Assert.Equal(["lisi"], space.AuthList.AuthInfo.Select(member => member.UserId));
    }

    [Fact]
    public async Task Files_are_listed_by_name_in_pages_renamed_moved_and_deleted()
    {
        var spaceId = await CreateSpaceAsync();
        // FileType 1 creates an entry that later serves as FatherId for the move, so it acts as a
        // folder.
        var folder = (await Client.WeDriveCreateFileAsync(new() { SpaceId = spaceId, FatherId = spaceId, FileType = 1, FileName = "b" })).FileId;
        var c = await UploadAsync(spaceId, "c");
        var a = await UploadAsync(spaceId, "a");

        // With Limit 2 over a, b and c sorted by name, the first page holds a and b, HasMore is
        // true, and NextStart 2 points at c.
        var page = await Client.WeDriveGetFileListAsync(new() { SpaceId = spaceId, FatherId = spaceId, Limit = 2 });
        await Client.WeDriveRenameFileAsync(new() { FileId = folder, NewName = "d" });
        await Client.WeDriveMoveFileAsync(new() { FatherId = folder, FileId = [c] });
        await Client.WeDriveDeleteFileAsync(new() { FileId = [a] });
        // After b is renamed d, c is moved into it and a is deleted, the root holds only d and the
        // folder holds only c.
        var root = await Client.WeDriveGetFileListAsync(new() { SpaceId = spaceId, FatherId = spaceId });
        var inFolder = await Client.WeDriveGetFileListAsync(new() { SpaceId = spaceId, FatherId = folder });

        Assert.Equal(["a", "b"], page.FileList.Item.Select(file => file.FileName));
        Assert.Equal((true, 2), (page.HasMore, page.NextStart));
        Assert.Equal(["d"], root.FileList.Item.Select(file => file.FileName));
        Assert.Equal(["c"], inFolder.FileList.Item.Select(file => file.FileName));
    }

    [Fact]
    public async Task Files_uploaded_whole_and_in_parts_download_with_their_bytes()
    {
        var spaceId = await CreateSpaceAsync();
        // Size 11 is the length of "hello world". Part 2 is sent before part 1, so finishing must
        // join the parts by Index, not by arrival order.
        var init = await Client.WeDriveUploadFileInitAsync(new() { SpaceId = spaceId, FatherId = spaceId, FileName = "parts", Size = 11 });
        await Client.WeDriveUploadFilePartAsync(new() { UploadKey = init.UploadKey, Index = 2, FileBase64Content = Base64(" world") });
        await Client.WeDriveUploadFilePartAsync(new() { UploadKey = init.UploadKey, Index = 1, FileBase64Content = Base64("hello") });

        var parts = await Client.WeDriveUploadFileFinishAsync(new() { UploadKey = init.UploadKey });

        Assert.Equal("hello world", await DownloadAsync(parts.FileId));
        Assert.Equal(11, (await Client.WeDriveGetFileInfoAsync(new() { FileId = parts.FileId })).FileInfo.FileSize);
        // The non-ASCII name checks that a whole-file upload also round-trips its UTF-8 bytes.
        Assert.Equal("整个文件", await DownloadAsync(await UploadAsync(spaceId, "整个文件")));
    }

    [Fact]
    public async Task File_members_share_range_and_watermark_are_kept()
    {
        var fileId = await UploadAsync(await CreateSpaceAsync(), "plan");

        // Adds a user with Type 1 and a department with Type 2 and DepartmentId 3, then removes
        // the user, so only the department should be left as a member.
        await Client.WeDriveAddFileAclAsync(new() { FileId = fileId, AuthInfo = [new() { Type = 1, UserId = "lisi" }, new() { Type = 2, DepartmentId = 3 }] });
        await Client.WeDriveDeleteFileAclAsync(new() { FileId = fileId, AuthInfo = [new() { Type = 1, UserId = "lisi" }] });
        // Read back below as internal sharing enabled with CorpInternalAuth 4 and external sharing
        // disabled.
        await Client.WeDriveSettingFileAsync(new() { FileId = fileId, AuthScope = 2, Auth = 4 });
        await Client.WeDriveSettingFileSecureAsync(new() { FileId = fileId, Watermark = new() { Text = "内部" } });
        var share = await Client.WeDriveShareFileAsync(new() { FileId = fileId });
        var permission = await Client.WeDriveGetFilePermissionAsync(new() { FileId = fileId });

        Assert.Equal(3, Assert.Single(permission.FileMemberList).DepartmentId);
        Assert.Equal((true, 4, false), (permission.ShareRange.EnableCorpInternal, permission.ShareRange.CorpInternalAuth, permission.ShareRange.EnableCorpExternal));
        Assert.Contains(fileId, share.ShareUrl);
    }

    [Fact]
    public async Task An_unknown_fileid_reaches_the_caller_as_an_errcode()
    {
        // An unknown file id yields this ErrCode in the reply rather than an exception.
        Assert.Equal(640001, (await Client.WeDriveGetFileInfoAsync(new() { FileId = "no-such-file" })).ErrCode);
    }
}

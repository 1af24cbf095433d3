/*
 * Stand-in for the launcher's backend, not the real service: co-op rooms (the server API). A room
 * has an owner and members; invite codes let others join; its files (world.sav, player_<guid>.sav)
 * live in Azurite and are reached through SAS links.
 */
using System.Text.RegularExpressions;
using Azure.Storage.Sas;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Backend.StandIn;

internal static partial class ServerEndpoints
{
    public static void MapServers(this WebApplication app)
    {
        var servers = app.MapGroup("/api/server").RequireSession();

        servers.MapGet("/all", (HttpContext context, StandInState state) =>
        {
            var caller = context.Caller();
            lock (state.Gate)
                return BackendStandIn.Json200(new GetServersResponse(state.Rooms.Where(r => r.Admits(caller)).Select(ToDto).ToList()));
        });

        servers.MapPost("/create", async (HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<CreateServerRequest>(context.Request);
            if (body == null || string.IsNullOrWhiteSpace(body.Name) || body.Name.Length > 100)
                return BackendStandIn.Error("InvalidRoomName");
            lock (state.Gate)
            {
                var room = new Room { Id = state.NewRoomId(), Name = body.Name, Region = body.Region, Owner = context.Caller() };
                state.Rooms.Add(room);
                return BackendStandIn.Json200(new CreateServerResponse(room.Id));
            }
        });

        servers.MapPatch("/{serverId:int}", async (int serverId, HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<UpdateServerRequest>(context.Request);
            if (body == null)
                return BackendStandIn.Error("InvalidRequest");
            lock (state.Gate)
                return WithOwnedRoom(state, serverId, context.Caller(), room =>
                {
                    room.Region = body.Region;
                    room.Server = null;
                });
        });

        servers.MapDelete("/{serverId:int}", (int serverId, HttpContext context, StandInState state) =>
        {
            lock (state.Gate)
                return WithOwnedRoom(state, serverId, context.Caller(), room => state.Rooms.Remove(room));
        });

        servers.MapGet("/{serverId:int}/invite-code", (int serverId, HttpContext context, StandInState state) =>
        {
            lock (state.Gate)
            {
                var room = state.Rooms.FirstOrDefault(r => r.Id == serverId);
                if (room == null)
                    return BackendStandIn.Error("RoomNotFound");
                if (!room.Admits(context.Caller()))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                room.InviteCode = StandInState.NewCode(8);
                return BackendStandIn.Json200(new GenerateInviteToServerResponse(room.InviteCode));
            }
        });

        servers.MapPost("/invite/accept", async (HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<AcceptInviteToServerRequest>(context.Request);
            lock (state.Gate)
            {
                var room = body == null ? null
                    : state.Rooms.FirstOrDefault(r => string.Equals(r.InviteCode, body.InviteCode.Trim(), StringComparison.OrdinalIgnoreCase));
                if (room == null)
                    return BackendStandIn.Error("InvalidInviteCode");
                var caller = context.Caller();
                if (!room.Admits(caller))
                    room.Members.Add(caller);
                return BackendStandIn.Json200(new AcceptInviteToServerResponse(room.Id));
            }
        });

        servers.MapPost("/{serverId:int}/kick", async (int serverId, HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<KickMemberRequest>(context.Request);
            if (body == null || !Guid.TryParse(body.UserGuid, out var userGuid))
                return BackendStandIn.Error("InvalidRequest");
            lock (state.Gate)
            {
                var room = state.Rooms.FirstOrDefault(r => r.Id == serverId);
                var member = room?.Members.FirstOrDefault(m => m.UserGuid == userGuid);
                if (room == null || member == null)
                    return Results.NotFound();
                if (room.Owner != context.Caller())
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                room.Members.Remove(member);
                return Results.NoContent();
            }
        });

        servers.MapPost("/{serverId:int}/leave", (int serverId, HttpContext context, StandInState state) =>
        {
            lock (state.Gate)
            {
                var room = state.Rooms.FirstOrDefault(r => r.Id == serverId);
                if (room == null || !room.Members.Remove(context.Caller()))
                    return Results.NotFound();
                return Results.NoContent();
            }
        });

        servers.MapGet("/{serverId:int}/files/{fileName}", async (int serverId, string fileName, HttpContext context, StandInState state, BlobLinks blobs) =>
        {
            var refusal = CheckFileAccess(state, serverId, fileName, context.Caller());
            if (refusal != null)
                return refusal;
            var blobName = $"{serverId}/{fileName}";
            if (!await blobs.ExistsAsync(BlobLinks.ServerFiles, blobName, context.RequestAborted))
                return BackendStandIn.Error("FileNotFound");
            var link = await blobs.LinkAsync(BlobLinks.ServerFiles, blobName, BlobSasPermissions.Read, context.RequestAborted);
            return BackendStandIn.Json200(new DownloadServerFileResponse(link));
        });

        servers.MapGet("/{serverId:int}/world-save/upload-link", async (int serverId, HttpContext context, StandInState state, BlobLinks blobs) =>
        {
            var refusal = CheckFileAccess(state, serverId, WorldSave, context.Caller());
            if (refusal != null)
                return refusal;
            return BackendStandIn.Json200(await blobs.LinkAsync(BlobLinks.ServerFiles, $"{serverId}/{WorldSave}",
                BlobSasPermissions.Create | BlobSasPermissions.Write, context.RequestAborted));
        });
    }

    private const string WorldSave = "world.sav";

    [GeneratedRegex("^player_[0-9a-f]{32}\\.sav$")]
    private static partial Regex PlayerSave();

    private static IResult? CheckFileAccess(StandInState state, int serverId, string fileName, Account caller)
    {
        if (fileName != WorldSave && !PlayerSave().IsMatch(fileName))
            return BackendStandIn.Error("UnknownFile");
        lock (state.Gate)
        {
            var room = state.Rooms.FirstOrDefault(r => r.Id == serverId);
            if (room == null)
                return BackendStandIn.Error("RoomNotFound");
            return room.Admits(caller) ? null : Results.StatusCode(StatusCodes.Status403Forbidden);
        }
    }

    private static IResult WithOwnedRoom(StandInState state, int serverId, Account caller, Action<Room> change)
    {
        var room = state.Rooms.FirstOrDefault(r => r.Id == serverId);
        if (room == null)
            return Results.NotFound();
        if (room.Owner != caller)
            return Results.StatusCode(StatusCodes.Status403Forbidden);
        change(room);
        return Results.NoContent();
    }

    private static ServerDto ToDto(Room room) =>
        new(room.Id, room.Name, room.Region, ToDto(room.Owner), room.Members.Select(ToDto).ToList());

    private static MemberDto ToDto(Account account) => new(account.UserGuid, account.Username, account.Bio);
}

/*
 * Stand-in for the launcher's backend, not the real service: matchmaking. Regions come with a host on
 * this machine to ping; a co-op room or a PvP private room gets a game server address on loopback
 * (nothing listens there: the game is a stand-in too). Regions listed in StandIn:RegionsWithoutCapacity
 * (MiddleEast unless set) have no capacity, so allocating there fails with an Error.
 */
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Backend.StandIn;

internal static class MatchmakingEndpoints
{
    public static void MapMatchmaking(this WebApplication app)
    {
        var matchmaking = app.MapGroup("/api/matchmaking").RequireSession();
        var configuration = app.Configuration;
        var ip = configuration["StandIn:GameServerIp"] ?? "127.0.0.1";
        var pingHost = configuration["StandIn:PingHost"] ?? "127.0.0.1";
        var loaderVersion = configuration["StandIn:LoaderVersion"] ?? "1.0.0";
        var modVersion = configuration["StandIn:ModVersion"] ?? "1.0.0";
        var full = (configuration["StandIn:RegionsWithoutCapacity"] ?? nameof(Region.MiddleEast))
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(Enum.Parse<Region>).ToHashSet();

        matchmaking.MapGet("/regions", () =>
            BackendStandIn.Json200(Enum.GetValues<Region>().Distinct().Select(region => new RegionDto(region, pingHost)).ToList()));

        matchmaking.MapPost("/coop/create", async (HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<AllocateCoopServerRequest>(context.Request);
            if (body == null)
                return BackendStandIn.Error("InvalidRequest");
            lock (state.Gate)
            {
                var room = state.Rooms.FirstOrDefault(r => r.Id == body.VirtualServerId);
                if (room == null)
                    return BackendStandIn.Error("RoomNotFound");
                if (!room.Admits(context.Caller()))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (full.Contains(room.Region))
                    return BackendStandIn.Error("NoCapacityInRegion");

                room.Server ??= (ip, state.NewPort());
                var players = room.Members.Prepend(room.Owner).Select(a => a.UserGuid.ToString()).ToList();
                return BackendStandIn.Json200(new AllocateServerDto(room.Server.Value.Ip, room.Server.Value.Port, players,
                    modVersion, loaderVersion, new Dictionary<string, string>
                    {
                        ["ServerId"] = room.Id.ToString(),
                        ["Region"] = RegionValueConverter.ToJsonValue(room.Region),
                        ["Environment"] = ServerEnvironmentValueConverter.ToJsonValue(body.VarEnvironment ?? ServerEnvironment.Production)
                    }));
            }
        });

        matchmaking.MapPost("/private/create", async (HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<AllocatePrivateServerRequest>(context.Request);
            if (body == null || string.IsNullOrWhiteSpace(body.JoinCode))
                return BackendStandIn.Error("InvalidRequest");
            if (full.Contains(body.Region))
                return BackendStandIn.Error("NoCapacityInRegion");
            lock (state.Gate)
            {
                if (state.PrivateRooms.ContainsKey(body.JoinCode))
                    return BackendStandIn.Error("JoinCodeInUse");
                var room = new PrivateRoom { Settings = body, Ip = ip, Port = state.NewPort() };
                room.Players.Add(context.Caller().UserGuid);
                state.PrivateRooms[body.JoinCode] = room;
                return BackendStandIn.Json200(ToDto(room, modVersion, loaderVersion));
            }
        });

        matchmaking.MapPost("/private/join", async (HttpContext context, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<JoinPrivateServerRequest>(context.Request);
            lock (state.Gate)
            {
                if (body == null || !state.PrivateRooms.TryGetValue(body.JoinCode.Trim(), out var room))
                    return BackendStandIn.Error("PrivateRoomNotFound");
                if (!room.Players.Contains(context.Caller().UserGuid))
                    room.Players.Add(context.Caller().UserGuid);
                return BackendStandIn.Json200(ToDto(room, modVersion, loaderVersion));
            }
        });
    }

    // The match settings travel in the annotations; joiners read LevelId from there.
    private static AllocateServerDto ToDto(PrivateRoom room, string modVersion, string loaderVersion)
    {
        var settings = room.Settings;
        return new AllocateServerDto(room.Ip, room.Port, room.Players.Select(p => p.ToString()).ToList(), modVersion, loaderVersion,
            new Dictionary<string, string>
            {
                ["JoinCode"] = settings.JoinCode,
                ["Region"] = RegionValueConverter.ToJsonValue(settings.Region),
                ["LevelId"] = settings.LevelId.ToString(),
                ["TournamentRounds"] = settings.TournamentRounds.ToString(),
                ["EnemiesNgPlusLevel"] = settings.EnemiesNgPlusLevel.ToString(),
                ["GourdAllowed"] = settings.GourdAllowed.ToString(),
                ["ConsumablesAllowed"] = settings.ConsumablesAllowed.ToString(),
                ["ImmobilizeAllowed"] = settings.ImmobilizeAllowed.ToString(),
                ["PhantomRushAllowed"] = settings.PhantomRushAllowed.ToString(),
                ["Environment"] = ServerEnvironmentValueConverter.ToJsonValue(settings.VarEnvironment ?? ServerEnvironment.Production)
            });
    }
}

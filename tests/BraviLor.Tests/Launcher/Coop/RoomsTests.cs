/*
 * Signs in fresh accounts through CoopPage, sets rooms up directly through the Servers API with
 * RoomWith, and then drives the co-op window by clicking commands, answering dialogs and waiting
 * for toasts. Results are checked on the view models and the visual tree. Room lists, selections
 * and backend replies arrive asynchronously, so most checks wait with WaitUntil rather than
 * asserting at once. Rooms are found by unique names, so rooms left by other tests on the shared
 * backend do not disturb the counts, which only cover the accounts made here.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Components;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels.Components;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Tests.Support;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Coop;

/// <summary>
/// The co-op window's room jobs, each tried by new accounts at their own windows against the
/// backend stand-in.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class RoomsTests(BackendFixture backend)
{
    /// <summary>A room the owner made, with the members joined by an invite code (set up through the API).</summary>
    private static async Task<string> RoomWith(CoopPage owner, params CoopPage[] members)
    {
        // The "N" format gives 32 hex digits, so every call makes a name no other room on the
        // shared backend can have.
        var name = $"room {Guid.NewGuid():N}";
        var created = await owner.Servers.CreateServerAsync(new CreateServerRequest(name, Region.EuWest));
        foreach (var member in members)
        {
            // Each member gets a freshly generated invite code. Ok()! assumes the creation and the
            // invite both succeeded.
            var code = (await owner.Servers.GenerateInviteToServerAsync(created.Ok()!.ServerId)).Ok()!.InviteCode;
            // A join that fails makes the setup fail here, rather than later as a wrong room
            // count.
            Assert.True((await member.Servers.AcceptInviteToServerAsync(new AcceptInviteToServerRequest(code))).IsOk);
        }
        return name;
    }

    [AvaloniaFact]
    public async Task The_list_shows_the_rooms_I_own_and_joined_and_keeps_the_selection_on_refresh()
    {
        var other = await CoopPage.SignIn(backend.BaseUrl);
        var me = await CoopPage.SignIn(backend.BaseUrl);
        var joined = await RoomWith(other, me);
        var own = await RoomWith(me);
        // This third room has only the other account in it, so it must not appear in my list,
        // which is why the count waited for is 2.
        await RoomWith(other);

        me.Show();
        await me.WaitUntil(() => me.ViewModel.Rooms.Count == 2);
        Assert.Equal([(joined, false), (own, true)], me.ViewModel.Rooms.Select(r => (r.Name, r.IsOwner)));

        me.SelectRoom(joined);
        Assert.Equal(joined, me.Room.Name);
        Assert.True(me.Details.IsEffectivelyVisible);
        // Refreshing replaces the selected room object, so the wait is for a different, non-null
        // instance. The name check that follows shows the selection followed the room rather than
        // the object.
        var before = me.Room;
        me.Click(me.Room.RefreshRoomCommand, me.Details);
        await me.WaitUntil(() => me.ViewModel.SelectedRoom != before && me.ViewModel.SelectedRoom != null);
        Assert.Equal(joined, me.Room.Name);
        Assert.True(me.Details.IsEffectivelyVisible);
    }

    [AvaloniaFact]
    public async Task Create_offers_the_regions_with_their_ping_needs_a_name_and_selects_the_new_room()
    {
        var me = await CoopPage.SignIn(backend.BaseUrl);
        // An existing room is selected first, so the end of the test can show the selection moving
        // to the new room.
        var other = await RoomWith(me);
        me.Show();
        await me.WaitUntil(() => me.ViewModel.Rooms.Count == 1);
        me.SelectRoom(other);

        me.Click(me.ViewModel.OpenRoomCreationModalCommand);
        var dialog = await me.Dialog<RoomCreationDialog>();
        var regions = dialog.GetVisualDescendants().OfType<ComboBox>().Single();
        // One item is expected per Region value, plus a default selection. Create stays disabled
        // while the name is empty.
        await me.WaitUntil(() => regions.ItemCount == Enum.GetValues<Region>().Length && regions.SelectedItem != null);
        var create = dialog.GetVisualDescendants().OfType<Button>().Single(b => b.Name == "PositiveButton");
        Assert.False(create.IsEnabled);

        // Refreshing the regions replaces their view models, so a new instance at index 0 shows
        // the refresh has finished.
        var first = dialog.ViewModel.Regions[0];
        me.Click(dialog.ViewModel.RefreshRegionsCommand, dialog);
        await me.WaitUntil(() => dialog.ViewModel.Regions[0] != first);
        Assert.All(dialog.ViewModel.Regions, r => Assert.InRange(r.PingLabel, 0, 999));
        // The combo box is opened first, and the East Asia item is then looked up from the window,
        // not from the dialog.
        me.Click(regions);
        var asia = me.Window.GetVisualDescendants().OfType<ComboBoxItem>().Single(i => i.DataContext is RegionInfoViewModel { Region: Region.EastAsia });
        var texts = asia.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
        Assert.Contains(Resources.EastAsia, texts);
        Assert.Contains($"{((RegionInfoViewModel)asia.DataContext!).PingLabel} ms", texts);
        me.Click(asia);

        var name = $"room {Guid.NewGuid():N}";
        var nameBox = dialog.GetVisualDescendants().OfType<TextBox>().First(t => t.IsEffectivelyVisible);
        // A name made only of spaces must keep Create disabled.
        me.Type(nameBox, "   ");
        Assert.False(create.IsEnabled);
        me.Type(nameBox, name);
        Assert.True(create.IsEnabled);
        me.Click(create);

        await me.Toast(Resources.RoomCreated);
        await me.WaitUntil(() => me.ViewModel.SelectedRoom?.Name == name);
        Assert.Equal(Region.EastAsia, me.Room.Region.Region);
        Assert.Equal(2, me.ViewModel.Rooms.Count);
        // The creation dialog closes after the room is created.
        Assert.False(dialog.IsAttachedToVisualTree());
    }

    [AvaloniaFact]
    public async Task The_owner_s_invite_code_lets_the_second_account_join_and_a_wrong_code_stays_with_the_backend_s_error()
    {
        var owner = await CoopPage.SignIn(backend.BaseUrl);
        var member = await CoopPage.SignIn(backend.BaseUrl);
        var room = await RoomWith(owner);
        member.Show();
        owner.Show();
        await owner.WaitUntil(() => owner.ViewModel.Rooms.Count == 1);
        owner.SelectRoom(room);
        owner.Click(owner.Room.GenerateInviteCodeCommand, owner.Details);
        await owner.WaitUntil(() => owner.Room.InviteGenerated);
        var shown = owner.Details.GetVisualDescendants().OfType<SelectableTextBlock>().Single();
        Assert.True(shown.IsEffectivelyVisible);
        Assert.Equal(owner.Room.InviteCode, shown.Text);
        // The copy button is the visible button that shares its parent with the text block showing
        // the code.
        owner.Click(owner.Details.GetVisualDescendants().OfType<Button>().Single(b => b.IsEffectivelyVisible && b.GetVisualParent() == shown.GetVisualParent()));
        var clipboard = await owner.Window.Clipboard!.GetTextAsync();
        Assert.Equal(shown.Text, clipboard);

        member.Focus();
        var codeBox = member.Window.GetVisualDescendants().OfType<TextBox>().Single(t => t.IsEffectivelyVisible);
        // A wrong code must leave the text box as typed and add no room.
        member.Type(codeBox, "WRONG123");
        member.Click(member.ViewModel.JoinRoomCommand);
        await member.Toast(Resources.InvalidInviteCode);
        Assert.Equal("WRONG123", codeBox.Text);
        Assert.Empty(member.ViewModel.Rooms);

        member.Type(codeBox, clipboard!);
        member.Click(member.ViewModel.JoinRoomCommand);
        await member.Toast(Resources.JoinedRoom);
        await member.WaitUntil(() => member.ViewModel.Rooms.Any(r => r.Name == room && !r.IsOwner));
        // A successful join clears the code box.
        Assert.Equal("", codeBox.Text);
    }

    [AvaloniaFact]
    public async Task The_owner_changes_the_region_kicks_and_deletes_and_a_member_leaves_each_after_confirming()
    {
        var owner = await CoopPage.SignIn(backend.BaseUrl);
        var kicked = await CoopPage.SignIn(backend.BaseUrl);
        var leaving = await CoopPage.SignIn(backend.BaseUrl);
        var room = await RoomWith(owner, kicked, leaving);
        owner.Show();
        await owner.WaitUntil(() => owner.ViewModel.Rooms.Count == 1);
        owner.SelectRoom(room);

        // Opens the region-change dialog, waits for its regions to load, picks the given one and
        // confirms.
        async Task ChangeRegion(Region region)
        {
            owner.Click(owner.Room.ChangeRegionCommand, owner.Details);
            var dialog = await owner.Dialog<RegionChangeDialog>();
            await owner.WaitUntil(() => dialog.ViewModel.Regions.Count > 0);
            dialog.ViewModel.SelectedRegion = dialog.ViewModel.Regions.Single(r => r.Region == region);
            owner.Answer(dialog);
        }
        // The room was created in EuWest, so choosing EuWest again must finish without any toast.
        await ChangeRegion(Region.EuWest);
        await owner.Finished(owner.Room.ChangeRegionCommand);
        Assert.Empty(owner.NewToasts());
        await ChangeRegion(Region.UsEast);
        await owner.Toast(Resources.RoomUpdated);
        await owner.WaitUntil(() => owner.Room.Region.Region == Region.UsEast);
        // UsEast is displayed under the NorthAmerica label.
        Assert.Contains(owner.Details.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == Resources.NorthAmerica);

        leaving.Show();
        await leaving.WaitUntil(() => leaving.ViewModel.Rooms.Count == 1);
        leaving.SelectRoom(room);
        leaving.Click(leaving.Room.LeaveRoomCommand, leaving.Details);
        var leave = await leaving.Dialog<ConfirmationDialog>();
        Assert.Equal(Resources.AreYouSureYouWantToLeaveThisRoom, leave.Message);
        leaving.Answer(leave);
        await leaving.Toast(Resources.RoomLeft);
        await leaving.WaitUntil(() => leaving.ViewModel.Rooms.Count == 0);
        leaving.Window.Close();

        owner.Focus();
        // The owner's view of the members is stale until refreshed. After the refresh, only the
        // member about to be kicked remains.
        owner.Click(owner.Room.RefreshRoomCommand, owner.Details);
        await owner.WaitUntil(() => owner.ViewModel.SelectedRoom?.Members.Count == 1);
        // The kick is clicked from that member's list item, so the command gets that member as its
        // context.
        var kick = owner.Details.GetVisualDescendants().OfType<ListBoxItem>().Single(i => i.DataContext == owner.Room.Members[0]);
        Assert.Equal(kicked.Run.Auth.Username, owner.Room.Members[0].Username);
        owner.Click(owner.Room.KickMemberCommand, kick);
        var confirmKick = await owner.Dialog<ConfirmationDialog>();
        Assert.Equal(Resources.AreYouSureYouWantToKickThisMember, confirmKick.Message);
        owner.Answer(confirmKick);
        await owner.Toast(Resources.MemberKicked);
        await owner.WaitUntil(() => owner.ViewModel.SelectedRoom is { AnyMembers: false });

        owner.Click(owner.Room.DeleteRoomCommand, owner.Details);
        // The first delete is declined, and the test waits for the confirmation to close before
        // trying again.
        owner.Answer(await owner.Dialog<ConfirmationDialog>(), positive: false);
        await owner.WaitUntil(() => !owner.Window.GetVisualDescendants().OfType<ConfirmationDialog>().Any());
        owner.Click(owner.Room.DeleteRoomCommand, owner.Details);
        var delete = await owner.Dialog<ConfirmationDialog>();
        Assert.Equal(Resources.AreYouSureYouWantToDeleteThisRoom, delete.Message);
        owner.Answer(delete);
        await owner.Toast(Resources.RoomDeleted);
        await owner.WaitUntil(() => owner.ViewModel.Rooms.Count == 0);
        // Deleting the selected room also clears the selection.
        Assert.Null(owner.ViewModel.SelectedRoom);
    }

    [AvaloniaFact]
    public async Task Selecting_a_member_or_the_owner_shows_their_name_bio_or_the_no_bio_text_and_avatar()
    {
        var owner = await CoopPage.SignIn(backend.BaseUrl);
        // The member is signed in with the profile CoopPage.Owner names, whose username and bio
        // the first profile check looks for. The owner has no bio.
        var member = await CoopPage.SignIn(backend.BaseUrl, CoopPage.Owner);
        var room = await RoomWith(owner, member);
        owner.Show();
        await owner.WaitUntil(() => owner.ViewModel.Rooms.Count == 1);
        owner.SelectRoom(room);

        // Opens a profile from the given control and checks that the avatar falls back to the
        // bundled missing-avatar asset. It waits for the image to load, collects the visible
        // texts, closes the modal and waits for it to detach.
        async Task<List<string?>> Profile(Control opener)
        {
            owner.Click(opener);
            var modal = await owner.Dialog<UserProfileModal>();
            var avatar = modal.GetVisualDescendants().OfType<AvatarImage>().Single();
            Assert.Equal("avares://BraviLor.Launcher/Assets/missing-avatar.png", ((AvatarImageViewModel)avatar.DataContext!).AvatarUrl);
            await owner.WaitUntil(() => avatar.GetVisualDescendants().OfType<Image>().Single().Source != null);
            var texts = modal.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text).ToList();
            owner.Click(modal.GetVisualDescendants().OfType<Button>().Single());
            await owner.WaitUntil(() => !modal.IsAttachedToVisualTree());
            return texts;
        }
        var memberItem = owner.Details.GetVisualDescendants().OfType<ListBoxItem>().Single();
        var shown = await Profile(memberItem);
        Assert.Contains("tester", shown);
        Assert.Contains("Tests the co-op rooms.", shown);
        Assert.DoesNotContain(Resources.NoBioProvided, shown);
        // Closing the profile leaves no member selected.
        Assert.Null(owner.Room.SelectedMember);

        shown = await Profile(owner.Button(owner.Room.ViewMemberProfileCommand, owner.Details));
        Assert.Contains(owner.Run.Auth.Username, shown);
        Assert.Contains(Resources.NoBioProvided, shown);
    }

    // The room changed behind the windows' backs (the member left, the owner deleted it elsewhere):
    // each refused call shows the error and leaves the list and selection as they were.
    [AvaloniaFact]
    public async Task A_refused_update_delete_kick_or_leave_leaves_the_list_as_it_was()
    {
        var owner = await CoopPage.SignIn(backend.BaseUrl);
        var member = await CoopPage.SignIn(backend.BaseUrl);
        var room = await RoomWith(owner, member);
        owner.Show();
        member.Show();
        await member.WaitUntil(() => member.ViewModel.Rooms.Count == 1 && owner.ViewModel.Rooms.Count == 1);
        member.SelectRoom(room);
        // The member leaves through the API, so both windows still show the room as it was.
        var serverId = member.Room.ServerId;
        Assert.Equal(System.Net.HttpStatusCode.NoContent, (await member.Servers.LeaveServerAsync(serverId)).StatusCode);

        // Snapshots the player's list and selection, runs the command, and answers its
        // confirmation, or picks UsEast for a region change. It then expects the error toast and
        // checks that the list is equal, the selection is the same object and the region is still
        // EuWest.
        async Task Refused(CoopPage player, IAsyncRelayCommand command)
        {
            var rooms = player.ViewModel.Rooms.ToList();
            var selected = player.Room;
            player.Click(command, player.Details);
            if (command != selected.ChangeRegionCommand)
                player.Answer(await player.Dialog<ConfirmationDialog>());
            else
            {
                var regions = await player.Dialog<RegionChangeDialog>();
                await player.WaitUntil(() => regions.ViewModel.Regions.Count > 0);
                regions.ViewModel.SelectedRegion = regions.ViewModel.Regions.Single(r => r.Region == Region.UsEast);
                player.Answer(regions);
            }
            await player.Toast(Resources.AnUnexpectedErrorOccured);
            await player.Finished(command);
            Assert.Equal(rooms, player.ViewModel.Rooms);
            Assert.Same(selected, player.ViewModel.SelectedRoom);
            Assert.Equal(Region.EuWest, selected.Region.Region);
        }
        // The member has already left, so leaving again is refused.
        await Refused(member, member.Room.LeaveRoomCommand);
        member.Window.Close();

        owner.Focus();
        // The owner has not selected the room in this test yet.
        owner.SelectRoom(room);
        // The owner's window still lists the member who left, so the kick is refused.
        await Refused(owner, owner.Room.KickMemberCommand);
        // The room is then deleted behind the window, so both the region change and the delete are
        // refused.
        Assert.Equal(System.Net.HttpStatusCode.NoContent, (await owner.Servers.DeleteServerAsync(serverId)).StatusCode);
        await Refused(owner, owner.Room.ChangeRegionCommand);
        await Refused(owner, owner.Room.DeleteRoomCommand);
    }
}

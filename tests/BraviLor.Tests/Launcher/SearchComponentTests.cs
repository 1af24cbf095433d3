using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using BraviLor.Core.Types;
using BraviLor.Launcher.ViewModels.Helpers;

namespace BraviLor.Tests.Launcher;

public class SearchComponentTests
{
    // 45 results at 20 a page: page 3 skips 40 and holds the last five, and three page buttons
    // are shown with the third selected.
    [AvaloniaFact]
    public async Task Changing_the_page_runs_the_search_for_that_page_and_rebuilds_the_page_buttons()
    {
        var all = Enumerable.Range(1, 45).ToList();
        SearchFunc<int, string> search = (_, _, _, skip, take, _, _) =>
            Task.FromResult(new PagedQueryResult<int>(all.Skip(skip).Take(take).ToList(), all.Count));
        // Built in a dispatcher job, as a screen builds its view model on the UI thread.
        using var component = await Dispatcher.UIThread.InvokeAsync(() =>
            new SearchComponent<int, string>([new SortOption<string>("Name", "name", false)], search));
        ICollection<int> shown = [];
        component.OnResultsChanged += page => shown = page;

        await component.Refresh();
        await LauncherRun.WaitUntil(() => shown.SequenceEqual(all.Take(20)));

        component.Page = 3;
        await LauncherRun.WaitUntil(() => shown.SequenceEqual(all.Skip(40)));
        // Earlier searches' rebuilds may still be shown until this search's one has run.
        await LauncherRun.WaitUntil(() => component.PagingButtons.Count == 3
            && component.PagingButtons.Single(b => b.IsSelected).PageNumber == 3);
    }
}

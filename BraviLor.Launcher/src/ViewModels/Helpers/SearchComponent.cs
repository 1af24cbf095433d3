/*
 * Drives a search view: changes to the search text, sort option, page size, page or tag all go
 * through one throttler (one-second window) that runs the supplied search with the triggering
 * call's token. Each run turns the page number into skip and take and hands the page of results to
 * OnResultsChanged subscribers. It then rebuilds the page-number buttons on the UI thread from the
 * total count. Dispose releases the throttler.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using BraviLor.Core.Types;

namespace BraviLor.Launcher.ViewModels.Helpers;

/// <summary>
/// A composable helper that handles search, paging, and refresh logic.
/// Can be used as a non-inherited helper within a ViewModel.
/// </summary>
/// <typeparam name="T">Item type in the collection</typeparam>
/// <typeparam name="TSort">Sorting field type (e.g., string, Guid, etc.)</typeparam>
public partial class SearchComponent<T, TSort> : ViewModelBase, IDisposable
{
    [ObservableProperty] private string searchText = "";
    public ObservableCollection<int> ItemsPerPageOptions { get; } = [20, 50, 100];
    public ICollection<SortOption<TSort>> SortByOptions { get; }
    
    [ObservableProperty] private SortOption<TSort> sortBy;
    [ObservableProperty] private int itemsPerPage;
    [ObservableProperty] private int page = 1;
    /// <summary>
    /// Holds a single button for page 1 until the first search rebuilds the list.
    /// </summary>
    public ObservableCollection<PageButton> PagingButtons { get; } = [new PageButton("1", 1, false)];

    public ObservableCollection<string> AvailableTags { get; } = [];
    [ObservableProperty] private string selectedTag = "";
    
    public event Action<ICollection<T>>? OnResultsChanged;
    private readonly SearchFunc<T, TSort> _search;
    
    /// <summary>
    /// opts must hold at least one entry, since its first one becomes the initial SortBy and First
    /// throws on an empty collection.
    /// </summary>
    public SearchComponent(ICollection<SortOption<TSort>> opts, SearchFunc<T, TSort> search)
    {
        _throttledRefresh = ThrottleDebounce.Throttler.Throttle(OnNewResults, TimeSpan.FromSeconds(1));
        _search = search;
        SortByOptions = opts;
        SortBy = SortByOptions.First();
        ItemsPerPage = ItemsPerPageOptions.First();
    }

    public void SetTags(IEnumerable<string> tags)
    {
        AvailableTags.Clear();
        foreach (var tag in tags) AvailableTags.Add(tag);
    }
    
    /// <summary>
    /// Every searchable property feeds the same throttled refresh, so rapid typing or clicking does
    /// not start one search per change.
    /// </summary>
    async partial void OnSearchTextChanged(string value) => await OnAnyPropertyChanged();
    async partial void OnSortByChanged(SortOption<TSort> value) => await OnAnyPropertyChanged();
    async partial void OnItemsPerPageChanged(int value) => await OnAnyPropertyChanged();
    async partial void OnPageChanged(int value) => await OnAnyPropertyChanged();
    async partial void OnSelectedTagChanged(string value) => await OnAnyPropertyChanged();

    [RelayCommand]
    private void ChangePage(int page)
        => Page = page;
    
    [RelayCommand]
    public Task Refresh(CancellationToken ct = default)
        => OnAnyPropertyChanged(ct);

    private readonly ThrottleDebounce.RateLimitedFunc<CancellationToken, Task> _throttledRefresh;
    
    /// <summary>
    /// The throttler can hand back null instead of a task; a completed task is awaited then, so
    /// callers can always await this.
    /// </summary>
    private async Task OnAnyPropertyChanged(CancellationToken ct = default)
        => await (_throttledRefresh.Invoke(ct) ?? Task.CompletedTask);

    private async Task OnNewResults(CancellationToken ct = default)
    {
        // Pages are 1-based: page 3 with 20 per page gives skip 40, take 20.
        var skip = (Page - 1) * ItemsPerPage;
        var take = ItemsPerPage;
        // A blank or whitespace tag sends an empty tag list, otherwise a list holding just the
        // selected tag.
        var results = await _search.Invoke(
            SearchText,
            SortBy.QueryParam,
            SortBy.Descending,
            skip,
            take,
            string.IsNullOrWhiteSpace(SelectedTag) ? [] : [SelectedTag],
            ct);
        OnResultsChanged?.Invoke(results.Page);
        // The buttons are rebuilt through the Avalonia UI dispatcher rather than on whatever
        // thread the search finished on.
        Avalonia.Threading.Dispatcher.UIThread.Post(() =>
        {
            RecalculatePagingButtons(results.TotalResults);
        });
    }

    private void RecalculatePagingButtons(int totalResults)
    {
        const int maxButtons = 11;
        const int currentButtons = 5; // X-2 X-1 X X+1 X+2
        
        // Ceiling division: 45 results at 20 per page gives (45 + 19) / 20 = 3 pages; zero results
        // gives zero pages and no buttons.
        var totalPages = (totalResults + ItemsPerPage - 1) / ItemsPerPage;
        int lowerBound = totalPages - currentButtons; // and above
        
        PagingButtons.Clear();

        if (totalPages <= maxButtons)
        {
            for (var i = 1; i <= totalPages; i++)
                PagingButtons.Add(new PageButton(i.ToString(), i, i == Page));
            return;
        }

        // Near the start: pages 1 to Page + 3, then an ellipsis to the next page and the last
        // page; Page 3 of 30 gives 1–6, … (7), 30.
        if (Page >= 1 && Page <= 5)
        {
            int i;
            for (i = 1; i <= Page + currentButtons - 2; i++)
                PagingButtons.Add(new PageButton(i.ToString(), i, i == Page));
            PagingButtons.Add(new PageButton("...", i));
            PagingButtons.Add(new PageButton(totalPages.ToString(), totalPages));
            return;
        }

        // In the middle: first page, an ellipsis, Page − 3 to Page + 3, then another ellipsis and
        // the last page; Page 10 of 30 gives 1, … (6), 7–13, … (14), 30.
        if (5 < Page && Page <= lowerBound)
        {
            PagingButtons.Add(new PageButton("1", 1));
            PagingButtons.Add(new PageButton("...", Page - currentButtons + 1));
            var pageStartNum = Page - currentButtons + 2; // (X-1) - (5 - 2)

            int i;
            for (i = pageStartNum; i <= Page + currentButtons - 2 && i <= totalPages; i++)
                PagingButtons.Add(new PageButton(i.ToString(), i, i == Page));

            if (totalPages == i)
            {
                PagingButtons.Add(new PageButton(i.ToString(), i));
            }
            else
            {
                PagingButtons.Add(new PageButton("...", i));
                PagingButtons.Add(new PageButton(totalPages.ToString(), totalPages));
            }

            return;
        }
        
        // Near the end: first page, an ellipsis, then every page from Page − 3 on; Page 28 of 30
        // gives 1, … (24), 25–30.
        if (lowerBound < Page && Page <= totalPages)
        {
            PagingButtons.Add(new PageButton("1", 1));
            PagingButtons.Add(new PageButton("...", Page - currentButtons + 1));
            for (var i = Page - currentButtons + 2; i <= totalPages; i++)
                PagingButtons.Add(new PageButton(i.ToString(), i, i == Page));
        }
    }

    public void Dispose()
    {
        _throttledRefresh.Dispose();
    }
}

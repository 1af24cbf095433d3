/*
 * Names a fixed set of standard user folders.
 */
namespace BraviLor.Launcher.Core.Common;

public enum KnownFolder
{
    Contacts,
    Downloads,
    Favorites,
    Links,
    SavedGames,
    SavedSearches
}

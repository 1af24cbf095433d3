/*
 * Lets an object supply the localizer it should read strings from.
 */
namespace I18N.Avalonia.Interface
{
    public interface ILocalizerContainer
    {
        ILocalizer GetLocalizerOrDefault();

    }
}

using System.Security.Cryptography.X509Certificates;

namespace I18N.Avalonia.Interface
{
    public interface ILocalizerContainer
    {
        ILocalizer GetLocalizerOrDefault();

    }
}

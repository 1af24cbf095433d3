using System.IO;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Represents a file to be sent as a request parameter.
/// </summary>
public class FileParameter
{
    /// <summary>
    /// The file's content.
    /// </summary>
    public Stream Content { get; }

    /// <summary>
    /// Constructs a FileParameter from a stream.
    /// </summary>
    /// <param name="content"></param>
    public FileParameter(Stream content)
    {
        Content = content;
    }
}

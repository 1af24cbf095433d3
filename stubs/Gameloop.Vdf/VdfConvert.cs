// Stand-in for Gameloop.Vdf's VdfConvert, written from SteamHelper's use of it: parses the text form
// of Valve's KeyValues files (libraryfolders.vdf, appmanifest_*.acf) into a VProperty tree.
// Handles quoted and bare tokens, backslash escapes in quoted text, braces and // comments.
using System.Text;
using Gameloop.Vdf.Linq;

namespace Gameloop.Vdf;

public static class VdfConvert
{
    public static VProperty Deserialize(string value)
    {
        var tokens = Tokenize(value).GetEnumerator();
        if (!tokens.MoveNext() || tokens.Current.IsBrace)
            throw new FormatException("A VDF document starts with a key.");
        return ReadProperty(tokens);
    }

    private static VProperty ReadProperty(IEnumerator<Token> tokens)
    {
        var key = tokens.Current.Text;
        if (!tokens.MoveNext())
            throw new FormatException($"Key \"{key}\" has no value.");
        if (tokens.Current is { IsBrace: true, Text: "{" })
            return new VProperty(key, ReadObject(tokens));
        if (tokens.Current.IsBrace)
            throw new FormatException($"Key \"{key}\" is followed by \"}}\".");
        return new VProperty(key, new VValue(tokens.Current.Text));
    }

    private static VObject ReadObject(IEnumerator<Token> tokens)
    {
        var obj = new VObject();
        while (tokens.MoveNext())
        {
            if (tokens.Current is { IsBrace: true, Text: "}" })
                return obj;
            if (tokens.Current.IsBrace)
                throw new FormatException("Unexpected \"{\".");
            obj.Add(ReadProperty(tokens));
        }
        throw new FormatException("Missing \"}\".");
    }

    private readonly record struct Token(string Text, bool IsBrace);

    private static IEnumerable<Token> Tokenize(string text)
    {
        var i = 0;
        while (i < text.Length)
        {
            var c = text[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
            }
            else if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
            {
                while (i < text.Length && text[i] != '\n') i++;
            }
            else if (c is '{' or '}')
            {
                i++;
                yield return new Token(c.ToString(), true);
            }
            else if (c == '"')
            {
                var sb = new StringBuilder();
                i++;
                while (i < text.Length && text[i] != '"')
                {
                    if (text[i] == '\\' && i + 1 < text.Length)
                    {
                        i++;
                        sb.Append(text[i] switch { 'n' => '\n', 't' => '\t', var e => e });
                    }
                    else
                    {
                        sb.Append(text[i]);
                    }
                    i++;
                }
                if (i >= text.Length)
                    throw new FormatException("Unterminated quoted text.");
                i++;
                yield return new Token(sb.ToString(), false);
            }
            else
            {
                var start = i;
                while (i < text.Length && !char.IsWhiteSpace(text[i]) && text[i] is not ('{' or '}' or '"')) i++;
                yield return new Token(text[start..i], false);
            }
        }
    }
}

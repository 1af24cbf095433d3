// Stand-in for Gameloop.Vdf's token tree (Gameloop.Vdf.Linq), written from SteamHelper's use of it:
// a property has a key and a value, a value is either an object of properties or a text leaf.
// Reading a member of an object through `dynamic` gives the property of that key (so `.Value`
// then reads its value), and a text leaf converts to string with an explicit cast.
using System.Dynamic;

namespace Gameloop.Vdf.Linq;

public abstract class VToken : DynamicObject
{
    public virtual IEnumerable<VToken> Children() => [];

    public static explicit operator string(VToken token) =>
        token is VValue value ? value.Text : throw new InvalidCastException($"{token.GetType().Name} is not a text value.");
}

public class VProperty : VToken
{
    public VProperty(string key, VToken value)
    {
        Key = key;
        Value = value;
    }

    public string Key { get; }

    public VToken Value { get; set; }
}

public class VObject : VToken
{
    private readonly List<VProperty> _properties = [];

    public void Add(VProperty property) => _properties.Add(property);

    public override IEnumerable<VToken> Children() => _properties;

    // VDF keys are matched without regard to case; the last of repeated keys wins.
    public override bool TryGetMember(GetMemberBinder binder, out object? result)
    {
        result = _properties.LastOrDefault(p => string.Equals(p.Key, binder.Name, StringComparison.OrdinalIgnoreCase));
        return result != null;
    }
}

public class VValue : VToken
{
    public VValue(string text) => Text = text;

    public string Text { get; }

    public override string ToString() => Text;
}

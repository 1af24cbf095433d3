/*
 * Turns a profile into an indented JSON file and rebuilds it from one. The name is never written,
 * so the caller supplies it on load, and mods are a list on disk but a dictionary in memory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Core.Mods;
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.ModManager;

public record ProfileManifest
{
    /// <summary>
    /// On-disk layout: every profile field except Name, with mods stored as a plain list.
    /// </summary>
    private record SerializationShape
    {
        [JsonPropertyName("game")]
        public required Game Game { get; init; }

        [JsonPropertyName("mod_loader")]
        public required ModLoader ModLoader { get; init; }

        [JsonPropertyName("mod_hosting")]
        public required ModHostingWebsite ModHosting { get; init; }

        [JsonPropertyName("mods")]
        public required List<InstalledModMetadata> Mods { get; init; }
    }
    
    public required string Name { get; init; }
    public required Game Game  { get; init; }
    public required ModLoader ModLoader  { get; init; }
    public required ModHostingWebsite ModHosting  { get; init; }
    /// <summary>
    /// Keyed by each mod's versionless_id, which is how Deserialize builds it.
    /// </summary>
    public required Dictionary<string, InstalledModMetadata> Mods { get; set; }

    public void Serialize(string path)
    {
        var json = JsonSerializer.Serialize(
            new SerializationShape
            {
                Game = Game,
                ModLoader = ModLoader,
                ModHosting = ModHosting,
                Mods = Mods.Values.ToList(),
            }, new JsonSerializerOptions { WriteIndented = true });
            
        // Replaces any existing file at path.
        File.WriteAllText(path, json);
    }

    public static ProfileManifest Deserialize(string name, string path)
    {
        var shape = JsonSerializer.Deserialize<SerializationShape>(File.ReadAllText(path))!;

        // If two stored mods share a versionless_id, ToDictionary throws ArgumentException and the
        // load fails.
        return new ProfileManifest
        {
            Name = name,
            Game = shape.Game,
            ModLoader = shape.ModLoader,
            ModHosting = shape.ModHosting,
            Mods = shape.Mods.ToDictionary(mod => mod.versionless_id)
        };
    }
}

namespace BraviLor.Core.Api
{
    using System = global::System;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModfileObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public ModfileObject(string changelog, int? date_added, int? date_scanned, int? date_updated, DownloadObject download, FilehashObject filehash, string filename, int? filesize, int? filesize_uncompressed, int? id, string metadata_blob, int? mod_id, ICollection<ModfilePlatformObject> platforms, string version, int? virus_positive, int? virus_status, string virustotal_hash)
        {
            Id = id;
            Mod_id = mod_id;
            Date_added = date_added;
            Date_updated = date_updated;
            Date_scanned = date_scanned;
            Virus_status = virus_status;
            Virus_positive = virus_positive;
            Virustotal_hash = virustotal_hash;
            Filesize = filesize;
            Filesize_uncompressed = filesize_uncompressed;
            Filehash = filehash;
            Filename = filename;
            Version = version;
            Changelog = changelog;
            Metadata_blob = metadata_blob;
            Download = download;
            Platforms = platforms;
        }

        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("mod_id")]
        public int? Mod_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public int? Date_updated { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_scanned")]
        public int? Date_scanned { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("virus_status")]
        public int? Virus_status { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("virus_positive")]
        public int? Virus_positive { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("virustotal_hash")]
        public string Virustotal_hash { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("filesize")]
        public int? Filesize { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("filesize_uncompressed")]
        public int? Filesize_uncompressed { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("filehash")]
        public FilehashObject Filehash { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("filename")]
        public string Filename { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("version")]
        public string Version { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("changelog")]
        public string Changelog { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("metadata_blob")]
        public string Metadata_blob { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("download")]
        public DownloadObject Download { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("platforms")]
        public ICollection<ModfilePlatformObject> Platforms { get; init; }
    }
}

// Writes small .7z archives for the install tests (SharpCompress reads 7z but cannot write it): the
// files are stored uncompressed in one folder with the Copy coder, which the 7z format allows.
using System.Buffers.Binary;
using System.Text;

namespace BraviLor.Tests.LauncherCore;

internal static class SevenZipWriter
{
    /// <summary>Entries map archive paths ("a/b.txt") to non-empty contents.</summary>
    public static void Write(string path, IReadOnlyDictionary<string, string> entries)
    {
        var contents = entries.Values.Select(Encoding.UTF8.GetBytes).ToList();
        var packed = contents.SelectMany(c => c).ToArray();

        var header = new MemoryStream();
        void Number(ulong value)
        {
            var extra = 0;
            while (extra < 8 && value >= 1UL << (7 * (extra + 1))) extra++;
            var first = (byte)(0xFF << (8 - extra));
            if (extra < 8) first |= (byte)(value >> (8 * extra));
            header.WriteByte(first);
            for (var i = 0; i < extra; i++) header.WriteByte((byte)(value >> (8 * i)));
        }
        void Id(byte id) => header.WriteByte(id);

        Id(0x01);                                                   // Header
        Id(0x04);                                                   // MainStreamsInfo
        Id(0x06); Number(0); Number(1); Id(0x09); Number((ulong)packed.Length); Id(0x00);   // PackInfo
        Id(0x07); Id(0x0B); Number(1); Id(0x00);                    // UnpackInfo: one folder, inline
        Number(1); Id(0x01); Id(0x00);                              //   one coder: Copy
        Id(0x0C); Number((ulong)packed.Length); Id(0x00);           //   unpack size
        Id(0x08); Id(0x0D); Number((ulong)contents.Count);          // SubStreamsInfo: one stream per file
        if (contents.Count > 1)
        {
            Id(0x09);
            foreach (var c in contents.SkipLast(1)) Number((ulong)c.Length);
        }
        Id(0x00);
        Id(0x00);                                                   // end of MainStreamsInfo
        Id(0x05); Number((ulong)contents.Count);                    // FilesInfo
        var names = entries.Keys.SelectMany(n => Encoding.Unicode.GetBytes(n + "\0")).ToArray();
        Id(0x11); Number((ulong)names.Length + 1); Id(0x00); header.Write(names);
        Id(0x00);
        Id(0x00);                                                   // end of Header
        var headerBytes = header.ToArray();

        var startHeader = new byte[20];
        BinaryPrimitives.WriteUInt64LittleEndian(startHeader, (ulong)packed.Length);
        BinaryPrimitives.WriteUInt64LittleEndian(startHeader.AsSpan(8), (ulong)headerBytes.Length);
        BinaryPrimitives.WriteUInt32LittleEndian(startHeader.AsSpan(16), Crc32(headerBytes));

        using var file = File.Create(path);
        file.Write([(byte)'7', (byte)'z', 0xBC, 0xAF, 0x27, 0x1C, 0, 4]);
        var crc = new byte[4];
        BinaryPrimitives.WriteUInt32LittleEndian(crc, Crc32(startHeader));
        file.Write(crc);
        file.Write(startHeader);
        file.Write(packed);
        file.Write(headerBytes);
    }

    private static uint Crc32(byte[] data)
    {
        var crc = 0xFFFFFFFFu;
        foreach (var b in data)
        {
            crc ^= b;
            for (var i = 0; i < 8; i++) crc = (crc >> 1) ^ (0xEDB88320u & (uint)-(int)(crc & 1));
        }
        return ~crc;
    }
}

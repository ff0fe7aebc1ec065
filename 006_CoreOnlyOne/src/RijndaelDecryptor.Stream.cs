using System;
using System.IO;

public static partial class RijndaelDecryptor
{
    /// <summary>Reads the resource table from its stream. Its values are not part of the sources: it refuses.</summary>
    public static byte[] bx(Stream stream)
    {
        throw new NotSupportedException("RijndaelDecryptor.bx");
    }
}

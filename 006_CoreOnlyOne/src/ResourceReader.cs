/*
 * Declares one part of the partial ResourceReader class, with a readonly BinaryReader field.
 */
using System.IO;

internal partial class ResourceReader
{
    private readonly BinaryReader bq;
}

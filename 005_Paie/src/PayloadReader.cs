using System.IO;

internal class PayloadReader
{
    readonly BinaryReader reader;
}

using System;

internal partial class ResourceReader
{
    // The reads of the resource table. Its values are not part of the sources: the reader refuses.
    internal ResourceReader(byte[] data)
    {
        throw new NotSupportedException("ResourceReader");
    }

    internal string br()
    {
        throw new NotSupportedException("ResourceReader.br");
    }

    internal int bt()
    {
        throw new NotSupportedException("ResourceReader.bt");
    }

    internal sbyte bs()
    {
        throw new NotSupportedException("ResourceReader.bs");
    }
}

/*
 * Throws InvalidDataException when parsing did not end exactly at the record's length, reporting
 * the record type, the hex id and the number of bytes left unread.
 */
using System.IO;

namespace CalroZo.Sdk.Common;

public static class RecordReader
{
    public static void VerifyFullyConsumed(Stream stream, long length, uint id, string recordType)
    {
        if (stream.Position != length)
        {
            throw new InvalidDataException(
                $"{recordType} 0x{id:X8} was only partially read. " +
                $"Stream position: {stream.Position}, expected length: {length}, " +
                $"remaining bytes: {length - stream.Position}.\n");
        }
    }
}

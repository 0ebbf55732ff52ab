/*
 * Reads fields from a RecordData whose type id equals RecordTypeId, accepting the record as a
 * plain object. Every accessor goes through TryGetRecord. Any other object, a record of another
 * type, or a missing field gives a default: 0 for the kind, null for the values and an empty list
 * for entries.
 */
using System.Collections.Generic;
using FenraVex.Core;
using FenraVex.State;

namespace FenraVex.Game
{
    internal static class ArrayRecordReader
    {
        public const ushort RecordTypeId = 1261;
        private const uint KindField = 262113540u;
        private const uint FirstValueField = 141091486u;
        private const uint SecondValueField = 194900034u;
        private const uint EntriesField = 34604707u;

        public static uint GetKind(object value)
        {
            if (TryGetRecord(value, out RecordData record) && record.TryGetField(KindField, out RecordField field))
                return field.GetUInt();
            return 0u;
        }

        public static UIValue GetFirstValue(object value)
        {
            return Get<UIValue>(value, FirstValueField);
        }

        public static UIValue GetSecondValue(object value)
        {
            return Get<UIValue>(value, SecondValueField);
        }

        public static List<ArrayEntry> GetEntries(object value)
        {
            // Never returns null, so callers can enumerate the result directly.
            return Get<List<ArrayEntry>>(value, EntriesField) ?? new List<ArrayEntry>();
        }

        private static bool TryGetRecord(object value, out RecordData record)
        {
            record = value as RecordData;
            return record != null && record.GetTypeId() == RecordTypeId;
        }

        private static T Get<T>(object value, uint fieldKey) where T : class
        {
            // The field value is cast with as, so a value of the wrong type also gives null rather
            // than an exception.
            if (TryGetRecord(value, out RecordData record) && record.TryGetField(fieldKey, out RecordField field))
                return field.GetValue() as T;
            return null;
        }
    }
}

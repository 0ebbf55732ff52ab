/*
 * An object's description record in client memory, reached through NativeContext.Details and the
 * entity's own description pointer: the weenie record it points to and its property table (the
 * two fields GameEntity reads; no file shows their offsets).
 */
internal unsafe struct DescriptionRecord
{
    public global::죛.WeenieRecord* dku;
    public global::죛.HashTableHeader 줅;
}

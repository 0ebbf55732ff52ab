/*
 * An object's description record in client memory, reached through NativeContext.Details and the
 * entity's own description pointer. Its fields are read where the readers need them.
 */
internal struct 좭
{
}

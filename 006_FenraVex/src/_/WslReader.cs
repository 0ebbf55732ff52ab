namespace 줐;

/// <summary>Reader whose read call forwards to the core read by default.</summary>
internal abstract class WslReader : global::줅.좾
{
    public abstract void ReadCore(global::죗.줅 source);

    public virtual void Read(global::죗.줅 source)
    {
        ReadCore(source);
    }
}

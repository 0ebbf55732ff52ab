/*
 * Records the effect and enhancement-tree handlers (InventoryBridgeEvents.cs) take. No file holds
 * their (group, id) or wire layout, so they carry no binding: each holds only the members its handler
 * reads, read in the order the handler reads them.
 */
namespace 죌
{
    /// <summary>An effect added: the effect's package.</summary>
    internal sealed class 죹 : global::줐.줁
    {
        private object payload;

        public object 줅() => payload;

        public override void 죗(global::죗.줅 reader)
        {
            payload = global::죗.죑.줅(reader);
        }
    }

    /// <summary>An effect removed: its effect id.</summary>
    internal sealed class 죱 : global::줐.줁
    {
        private uint effectId;

        public uint 줅() => effectId;

        public override void 죗(global::죗.줅 reader)
        {
            reader.awg(out effectId);
        }
    }

    /// <summary>An ablative absorption: the effect id, then the damage absorbed.</summary>
    internal sealed class 줇 : global::줐.줁
    {
        private uint effectId;
        private uint damage;

        public uint 줅() => effectId;

        public uint 죗() => damage;

        public override void 죗(global::죗.줅 reader)
        {
            reader.awg(out effectId);
            reader.awg(out damage);
        }
    }

    /// <summary>An effect dialog: the effect's package.</summary>
    internal sealed class 죚 : global::줐.줁
    {
        private object payload;

        public object 줅() => payload;

        public override void 죗(global::죗.줅 reader)
        {
            payload = global::죗.죑.줅(reader);
        }
    }

    /// <summary>The full primary enhancement-tree list: a container of tree packages.</summary>
    internal sealed class 죋 : global::줐.줁
    {
        private object trees;

        public object 줅() => trees;

        public override void 죗(global::죗.줅 reader)
        {
            trees = global::죗.죑.줅(reader);
        }
    }

    /// <summary>One primary enhancement tree: its package, then its key.</summary>
    internal sealed class 좫 : global::줐.줁
    {
        private object tree;
        private uint key;

        public object 죗() => tree;

        public uint 죮() => key;

        public override void 죗(global::죗.줅 reader)
        {
            tree = global::죗.죑.줅(reader);
            reader.awg(out key);
        }
    }

    /// <summary>The full secondary enhancement-tree list.</summary>
    internal sealed class 줘 : global::줐.줁
    {
        private object trees;

        public object 줅() => trees;

        public override void 죗(global::죗.줅 reader)
        {
            trees = global::죗.죑.줅(reader);
        }
    }

    /// <summary>One secondary enhancement tree: its package, then its key.</summary>
    internal sealed class 죬 : global::줐.줁
    {
        private object tree;
        private uint key;

        public object 죗() => tree;

        public uint 죮() => key;

        public override void 죗(global::죗.줅 reader)
        {
            tree = global::죗.죑.줅(reader);
            reader.awg(out key);
        }
    }
}

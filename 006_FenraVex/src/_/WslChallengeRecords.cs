/*
 * Records the challenge and advancement handlers (WslChallengeHandler.cs, WslUiChallengeHandler.cs)
 * take. No file holds their (group, id) or wire layout, so they carry no binding: each holds only the
 * members its handler reads, read in the order the handler implies. The dispatcher reaches them once
 * their binding is known.
 */
using CalroZo.Sdk.Properties;

namespace 죑
{
	/// <summary>A challenge alert: one value, the alert's package.</summary>
	internal sealed class 죠 : global::줐.줁
	{
		private object objectValue;

		public object 줅()
		{
			return this.objectValue;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.objectValue = global::죗.죑.줅(reader);
		}
	}

	/// <summary>Level-up data: one value, the level-up's array property.</summary>
	internal sealed class 죪 : global::줐.줁
	{
		private IArrayProperty properties;

		public IArrayProperty 줅()
		{
			return this.properties;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.properties = global::죗.죑.줅(reader) as IArrayProperty;
		}
	}

	/// <summary>An advancement dialog opening: the variant did, then the class did.</summary>
	internal sealed class 좺 : global::줐.줁
	{
		private uint variantDid;

		private uint classDid;

		public uint 줅()
		{
			return this.variantDid;
		}

		public uint 죗()
		{
			return this.classDid;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out this.variantDid);
			reader.awg(out this.classDid);
		}
	}
}

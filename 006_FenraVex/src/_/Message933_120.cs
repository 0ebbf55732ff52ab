/*
 * Holds one record decoded from group 933, number 120: its 죗 override reads a nested value and
 * then a ulong from the shared reader, and the getters return what was stored.
 */
namespace 죌
{
	[global::줅.줒(933, 120, 11132174803519798438UL, false, global::줅.죷.죮)]
	internal sealed class Message933_120 : global::줐.줁
	{
		private object objectValue;
		private ulong ulongValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public ulong 죗()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));

			reader.awg(out ulong number);
			this.SetUlongValue(number);
		}
	}
}

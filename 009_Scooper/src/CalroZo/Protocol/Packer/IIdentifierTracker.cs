/*
 * Declares only a contract; each implementation decides how identifiers are stored and matched.
 */
namespace CalroZo.Protocol.Packer
{
    internal interface IIdentifierTracker
    {
		ulong? Current { get; }

		bool Contains(ulong value);

		void Add(ulong value);

		void Remove(ulong value);

		/// <summary>
		/// A uint argument binds here rather than widening to the ulong overload.
		/// </summary>
		void Add(uint value);

		void Remove(uint value);

		bool IsEmpty();

		void Clear();
	}
}

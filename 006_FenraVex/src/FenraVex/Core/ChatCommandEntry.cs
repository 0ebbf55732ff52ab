using System;
using System.Threading.Tasks;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Core
{
	/// <summary>A chat command with its id, name and handler.</summary>
	internal sealed class ChatCommandEntry
	{
		public Guid Id { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// The handler is awaited as a Task for each command received.
		/// </summary>
		public Func<IChatCommand, Task> Handler { get; set; }
	}
}

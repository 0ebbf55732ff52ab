/*
 * Opens one static ArrayMmf of AwesomeAF.EntitySnapshot named AAF.SessionData, shared by all instances.
 */
using Microsoft.Win32.SafeHandles;

namespace AutoFollow;

internal class SessionDataStore
	{
		private static CalroZo.Sdk.Mmf.ArrayMmf<AwesomeAF.EntitySnapshot> sessionData = new CalroZo.Sdk.Mmf.ArrayMmf<AwesomeAF.EntitySnapshot>("AAF.SessionData", 24);
	}

/*
 * Opens one static ArrayMmf of 렀 named AAF.SessionData, shared by all instances.
 */
using Microsoft.Win32.SafeHandles;

namespace 렺;

internal class SessionDataStore
	{
		private static CalroZo.Sdk.Mmf.ArrayMmf<렀> sessionData = new CalroZo.Sdk.Mmf.ArrayMmf<렀>("AAF.SessionData", 24);
	}

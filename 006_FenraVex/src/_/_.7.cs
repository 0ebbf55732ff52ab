namespace 줅
{
	/// <summary>
	/// Resets the tracked state when the active character changes.
	/// </summary>
	internal static class 좣
	{
		private static ulong _currentCharacterId;

		/// <summary>
		/// Checks for a character change and resets the tracked state.
		/// </summary>
		public static void 줅()
		{
			ulong characterId = 죩.죺();
			if (characterId != _currentCharacterId)
			{
				VitalsStore.Clear();
				죩.죂();
				좧.죮();
				if (_currentCharacterId != 0)
				{
					global::죮.줓.죁();
				}
				if (_currentCharacterId != 0)
				{
					좼.죭();
				}
				if (characterId != 0)
				{
					좭.줅();
					좼.죮(characterId);
				}
				_currentCharacterId = characterId;
			}
		}
	}
}

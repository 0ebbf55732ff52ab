namespace 줅
{
	/// <summary>
	/// Resets the tracked state when the active character changes.
	/// </summary>
	internal static class CharacterChangeWatcher
	{
		private static ulong _currentCharacterId;

		/// <summary>
		/// Checks for a character change and resets the tracked state.
		/// </summary>
		public static void 줅()
		{
			ulong characterId = ClientHub.죺();
			if (characterId != _currentCharacterId)
			{
				VitalsStore.Clear();
				ClientHub.죂();
				SpellbookStore.죮();
				if (_currentCharacterId != 0)
				{
					global::죮.GameStateHub.죁();
				}
				if (_currentCharacterId != 0)
				{
					EventHub.죭();
				}
				if (characterId != 0)
				{
					ExplorerDiscoveryTracker.줅();
					EventHub.죮(characterId);
				}
				_currentCharacterId = characterId;
			}
		}
	}
}

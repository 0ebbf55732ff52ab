namespace FenraVex
{
    /// <summary>
    /// Members take implicit values in declaration order, so NotInDungeon is 0 and is what a
    /// default DungeonState holds. Inserting or reordering members renumbers every later value,
    /// which changes any state stored or compared as a number. Add new members at the end.
    /// </summary>
    internal enum DungeonState
    {
        /// <summary>
        /// Not in a dungeon
        /// </summary>
        NotInDungeon,
        /// <summary>
        /// Init Done and Main Managers are Active
        /// </summary>
        InitDone,
        /// <summary>
        /// Init
        /// </summary>
        Init,
        /// <summary>
        /// Realm Select
        /// </summary>
        RealmSelect,
        /// <summary>
        /// Loading
        /// </summary>
        Loading,
        /// <summary>
        /// Loading Done
        /// </summary>
        LoadingDone,
        /// <summary>
        /// Reset For A New Game (Boss Cleared/XP End)
        /// </summary>
        ResetForNewGame,
        /// <summary>
        /// Generation Started
        /// </summary>
        GenerationStarted,
        /// <summary>
        /// Generation Failed
        /// </summary>
        GenerationFailed,
        /// <summary>
        /// In Nexus Portal
        /// </summary>
        InNexusPortal,
        /// <summary>
        /// In Nexus Portal Instance
        /// </summary>
        InNexusPortalInstance,
        /// <summary>
        /// Ingame
        /// </summary>
        Ingame,
        /// <summary>
        /// Died/XP End
        /// </summary>
        DiedOrXpEnd,
        /// <summary>
        /// Reset For A New Game(Reconnect)
        /// </summary>
        ResetForNewGameReconnect,
        /// <summary>
        /// Exit
        /// </summary>
        Exit,
        /// <summary>
        /// Exited
        /// </summary>
        Exited,
        /// <summary>
        /// Boss is Dead
        /// </summary>
        BossIsDead,
        /// <summary>
        /// Init Unprocessed
        /// </summary>
        InitUnprocessed,
        /// <summary>
        /// Init Processed
        /// </summary>
        InitProcessed,
        /// <summary>
        /// Generation Done
        /// </summary>
        GenerationDone,
        /// <summary>
        /// Generation Done Sent
        /// </summary>
        GenerationDoneSent,
        /// <summary>
        /// Generation Dropped
        /// </summary>
        GenerationDropped,
        /// <summary>
        /// Generation Current Not Set
        /// </summary>
        GenerationCurrentNotSet,
        /// <summary>
        /// Load End
        /// </summary>
        LoadEnd,
        /// <summary>
        /// Loaded
        /// </summary>
        Loaded,
        /// <summary>
        /// Main
        /// </summary>
        Main,
        /// <summary>
        /// Paused
        /// </summary>
        Paused,
        /// <summary>
        /// Resumed
        /// </summary>
        Resumed,
        /// <summary>
        /// Pathable Tiles Error
        /// </summary>
        PathableTilesError,
        /// <summary>
        /// Pathable Tiles Error Sent
        /// </summary>
        PathableTilesErrorSent,
        /// <summary>
        /// Pathable Tiles Done
        /// </summary>
        PathableTilesDone,
        /// <summary>
        /// Portal Connected
        /// </summary>
        PortalConnected,
        /// <summary>
        /// Portal Disconnected
        /// </summary>
        PortalDisconnected,
        /// <summary>
        /// Laggy
        /// </summary>
        Laggy,
        /// <summary>
        /// Laggy End
        /// </summary>
        LaggyEnd,
        /// <summary>
        /// Lag Sent
        /// </summary>
        LagSent,
        /// <summary>
        /// Uses Last Real Detection
        /// </summary>
        UsesLastRealDetection,
        /// <summary>
        /// Blocked
        /// </summary>
        Blocked,
        /// <summary>
        /// Delay
        /// </summary>
        Delay,
        /// <summary>
        /// Unknown XP Gained
        /// </summary>
        UnknownXpGained,
        /// <summary>
        /// XP To Level Has Been Sent
        /// </summary>
        XpToLevelSent,
        /// <summary>
        /// No Concealed Data
        /// </summary>
        NoConcealedData,
        /// <summary>
        /// XP Difference Found
        /// </summary>
        XpDifferenceFound,
        /// <summary>
        /// Level Up Not Processed
        /// </summary>
        LevelUpNotProcessed,
        /// <summary>
        /// Gained Levels Not Found
        /// </summary>
        GainedLevelsNotFound,
        /// <summary>
        /// Level Up End
        /// </summary>
        LevelUpEnd,
        /// <summary>
        /// Boss Dead Check Remaining
        /// </summary>
        BossDeadCheckRemaining,
        /// <summary>
        /// Boss Dead
        /// </summary>
        BossDead,
        /// <summary>
        /// Boss Dead Handled
        /// </summary>
        BossDeadHandled,
        /// <summary>
        /// Waiting For Boss to die or for XP to End
        /// </summary>
        WaitingForBossOrXpEnd,
        /// <summary>
        /// Level Up
        /// </summary>
        LevelUp,
        /// <summary>
        /// Start
        /// </summary>
        Start,
        /// <summary>
        /// First
        /// </summary>
        First,
        /// <summary>
        /// Server Checked
        /// </summary>
        ServerChecked,
        /// <summary>
        /// Status Embed Sent
        /// </summary>
        StatusEmbedSent,
        /// <summary>
        /// Status Embed Error
        /// </summary>
        StatusEmbedError,
        /// <summary>
        /// Saw
        /// </summary>
        Saw,
        /// <summary>
        /// Saved
        /// </summary>
        Saved,
        /// <summary>
        /// Player Dead Or XP Gain End
        /// </summary>
        PlayerDeadOrXpGainEnd,
        /// <summary>
        /// Server Disabled Menu Logging
        /// </summary>
        ServerDisabledMenuLogging,
        /// <summary>
        /// XP Gained Sent
        /// </summary>
        XpGainedSent,
        /// <summary>
        /// Use Closest Dungeon
        /// </summary>
        UseClosestDungeon,
        /// <summary>
        /// XP Gain End Or Death
        /// </summary>
        XpGainEndOrDeath,
        /// <summary>
        /// No XP Gained
        /// </summary>
        NoXpGained,
        /// <summary>
        /// Not Saw
        /// </summary>
        NotSaw,
        /// <summary>
        /// Characters
        /// </summary>
        Characters,
        /// <summary>
        /// First Level
        /// </summary>
        FirstLevel,
        /// <summary>
        /// Norm
        /// </summary>
        Norm,
        /// <summary>
        /// Login
        /// </summary>
        Login,
        /// <summary>
        /// Locked
        /// </summary>
        Locked,
        /// <summary>
        /// Unlock
        /// </summary>
        Unlock,
        /// <summary>
        /// Request Lock
        /// </summary>
        RequestLock,
        /// <summary>
        /// Unlock Leaked
        /// </summary>
        UnlockLeaked,
        /// <summary>
        /// Wait
        /// </summary>
        Wait,
        /// <summary>
        /// Requested
        /// </summary>
        Requested,
        /// <summary>
        /// Stale Lock
        /// </summary>
        StaleLock,
        /// <summary>
        /// Using Last Detection
        /// </summary>
        UsingLastDetection,
        /// <summary>
        /// Detection Failed
        /// </summary>
        DetectionFailed,
        /// <summary>
        /// Fetching Detection
        /// </summary>
        FetchingDetection,
        /// <summary>
        /// Fetching Logs
        /// </summary>
        FetchingLogs,
        /// <summary>
        /// Setting Private VIP
        /// </summary>
        SettingPrivateVip,
        /// <summary>
        /// Found Real Login
        /// </summary>
        FoundRealLogin,
    }
}

using System;
using System.Collections.Generic;

using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace 줅
{
    /// <summary>
    /// Holds one registrar for every event that IDdoEventProvider exposes, and also runs a
    /// first-in, first-out job queue with at most MaxConcurrentJobs tracked tasks. All job state is
    /// guarded by jobLock.
    /// </summary>
    internal class DdoEventProvider : IDdoEventProvider
    {
        /// <summary>
        /// Jobs waiting to start, in arrival order. This field is not readonly because
        /// SetPendingJobs can replace it.
        /// </summary>
        private Queue<죽> pendingJobs = new Queue<죽>();
        /// <summary>
        /// Running jobs keyed by the id of their task. The entry count is what the concurrency cap
        /// is checked against.
        /// </summary>
        private readonly Dictionary<int, 죽> runningJobs = new Dictionary<int, 죽>();
        private readonly object jobLock = new object();

        public DdoEventProvider(IPlugin plugin)
        {
            // The plugin has to be set before any registrar is built, because each CreateEvent
            // call and the chat command registrar read it through 죗().
            this.SetPlugin(plugin);
            chatCommand = new 줁<string, IChatCommand>(plugin, global::죭.ChatCommandRegistry.Register, global::죭.ChatCommandRegistry.Unregister);
            // All event registrars are created eagerly here, so every IDdoEventProvider property
            // is non-null once the constructor returns.
            죗죑();
        }

        internal void 죗죌()
        {
        }

        internal void 죗죑()
        {
            keyDown = this.CreateEvent<HotKeyEventArgs>(죆.줅);
            keyUp = this.CreateEvent<HotKeyEventArgs>(죆.죗);
            bankData = this.CreateEvent<IBankDataMessage>(죆.죮);
            sharedCraftingData = this.CreateEvent<IBankDataMessage>(죆.죛);
            bankTabData = this.CreateEvent<IBankTabDataMessage>(죆.죭);
            bankOperation = this.CreateEvent<IBankOperationMessage>(죆.죁);
            enhancementTreeUpdated = this.CreateEvent<uint>(죆.줐);
            allEnhancementsUpdated = this.CreateEvent(죆.좷);
            destinyTreeUpdated = this.CreateEvent<uint>(죆.좿);
            allDestinyTreesUpdated = this.CreateEvent(죆.죌);
            reaperTreeUpdated = this.CreateEvent<uint>(죆.죑);
            allReaperTreesUpdated = this.CreateEvent(죆.죵);
            login = this.CreateEvent<ulong>(죆.죅);
            objectCreate = this.CreateEvent<ulong>(죆.죰);
            objectDestroy = this.CreateEvent<ulong>(죆.죟);
            objectUpdate = this.CreateEvent<ulong>(죆.줈);
            examineObject = this.CreateEvent<ulong, IPropertyCollection>(죆.죥);
            selectObject = this.CreateEvent<ulong>(죆.죨);
            userInput = this.CreateEvent<uint, ulong>(죆.죲);
            userInputState = this.CreateEvent<uint, InputState, ulong>(죆.좯);
            runScript = this.CreateEvent<ScriptEventArgs>(죆.좠);
            stopScript = this.CreateEvent<ScriptEventArgs>(죆.죀);
            progressStart = this.CreateEvent<string>(죆.좙);
            progressStop = this.CreateEvent<string>(죆.죞);
            worldNameReceived = this.CreateEvent<string>(죆.죣);
            worldPropertiesReceived = this.CreateEvent<IPropertyCollection>(죆.죺);
            worldPropertyReceived = this.CreateEvent<IProperty>(죆.죂);
            dialogAction = this.CreateEvent<byte?>(죆.좵);
            portalActivate = this.CreateEvent<IPortalInfo>(죆.죒);
            portalActivateReadOnly = this.CreateEvent<IPortalInfo>(죆.줖);
            portalClose = this.CreateEvent<IPortalInfo>(죆.좦);
            uiEvent = this.CreateEvent<IUiEvent>(죆.UiEvent);
            chestOpen = this.CreateEvent<ulong>(죆.좨);
            chestClosed = this.CreateEvent<ulong>(죆.줏);
            rewardOpened = this.CreateEvent<ulong>(죆.좼);
            rewardClosed = this.CreateEvent<ulong>(죆.준);
            questShare = this.CreateEvent<uint>(죆.줉);
            dialogEnd = this.CreateEvent(죆.죽);
            dialogScreen = this.CreateEvent<IDialogScreen>(죆.죐);
            airshipInvitation = this.CreateEvent<string>(죆.줁);
            // The party, guild, friends and trade providers receive the plugin and are built after
            // it has been set, so they need the same ordering as the event registrars.
            this.SetPartyEvents(new PartyEventProvider(this.죗()));
            this.SetGuildEvents(new GuildEventProvider(this.죗()));
            this.SetFriendsEvents(new FriendsEventProvider(this.죗()));
            this.SetTradeEvents(new TradeEventProvider(this.죗()));
            hotbarUsage = this.CreateEvent<IHotbarSlot>(죆.죔);
            hotbarChange = this.CreateEvent<HotbarChangeArgs>(죆.줆);
            resurrectAttempt = this.CreateEvent<IConfirmResurrectionMessage>(죆.좛);
            levelup = this.CreateEvent<ILevelupData>(죆.좪);
            openAdvancementDialog = this.CreateEvent<IOpenAdvancementDialog>(죆.죉);
            effectSuppress = this.CreateEvent<int>(죆.좲);
            effectExpress = this.CreateEvent<IEffectExpress>(죆.죻);
            effectUpdateDuration = this.CreateEvent<IEffectUpdateDuration>(죆.줂);
            effectAblativeUse = this.CreateEvent<IEffectAblativeUse>(죆.좚);
            effectDialog = this.CreateEvent<IEffectDialog>(죆.줕);
            mapAreaChange = this.CreateEvent<uint>(죆.줘);
            enterPortalSpace = this.CreateEvent(죆.죸);
            exitPortalSpace = this.CreateEvent(죆.줓);
            auctionList = this.CreateEvent<IAuctionListMessage>(죆.죬);
            bankSearchRequest = this.CreateEvent<IBankSearchMessage>(죆.죋);
            explorerFound = this.CreateEvent<IExplorerDiscovery>(죆.죓);
            logout = this.CreateEvent(죆.좮);
            addAlert = this.CreateEvent<IAddAlert>(죆.좫);
            auctionSearch = this.CreateEvent<IAuctionSearch>(죆.좝);
            allStoryQuestRecords = this.CreateEvent<IReadOnlyCollection<IStoryQuestRecord>>(죆.좬);
            petListing = this.CreateEvent<IReadOnlyCollection<IPet>>(죆.죈);
            questExperienceReport = this.CreateEvent<IQuestExperienceReport>(죆.줄);
            adventureAreaExperienceReport = this.CreateEvent<IAdventureAreaExperienceReport>(죆.줋);
        }

        /// <summary>
        /// Starts at most one pending job per call and returns true when a job was taken, false
        /// when the cap was reached or the queue was empty. Callers can invoke it repeatedly on a
        /// timer; each call either admits one job or reports that nothing could start.
        /// </summary>
        public bool 죗죵()
        {
            죽 job;
            System.Threading.Tasks.Task task;
            lock (jobLock)
            {
                // The cap is checked against running jobs only, so with 20 running no job is
                // dequeued and pending work waits for a later call, even if the queue is long.
                if (runningJobs.Count >= MaxConcurrentJobs)
                {
                    // isAboveLimit counts each stretch of saturation once: the first blocked call
                    // with work waiting increments intervalsExceededJobLimit, and later blocked
                    // calls in the same stretch do not. For example, five consecutive calls
                    // blocked at 20 running with jobs pending add 1, not 5.
                    if (pendingJobs.Count > 0 && !isAboveLimit)
                    {
                        isAboveLimit = true;
                        intervalsExceededJobLimit++;
                    }
                    return false;
                }

                // Any call that finds a free slot ends the saturated stretch, so the next time the
                // cap is hit with work pending it counts as a new interval.
                isAboveLimit = false;
                if (!pendingJobs.TryDequeue(out job))
                {
                    return false;
                }
                // The count includes jobs whose task turns out null or already complete, so it
                // measures jobs dequeued and started, not jobs that were tracked as running.
                totalJobsRun++;
            }

            // The job is started outside the lock so that its start-up work cannot block Enqueue,
            // statistics or completion callbacks that need jobLock.
            task = job.죭();
            // A null or already completed task never enters runningJobs, so it takes no slot and
            // needs no continuation; the call still reports true because a job was consumed.
            if (task == null || task.IsCompleted)
            {
                return true;
            }

            // The job is handed its task id before it is registered, and that id is the key used
            // to remove it from runningJobs when the task finishes.
            job.줅(task.Id);
            lock (jobLock)
            {
                // A slot is claimed here, after the first lock was released, so between the two
                // locks other callers may see one fewer running job than will exist. With
                // concurrent callers the running count can therefore briefly exceed
                // MaxConcurrentJobs.
                runningJobs[task.Id] = job;
                // maxJobsRunning only grows; it records the peak number of jobs that were tracked
                // at the same time.
                if (runningJobs.Count > maxJobsRunning)
                {
                    maxJobsRunning = runningJobs.Count;
                }
            }

            // The continuation passes this as state instead of capturing it, so no closure is
            // allocated per job. ExecuteSynchronously runs the removal on the completing thread
            // where possible. The continuation also runs for faulted or cancelled tasks, so the
            // slot is freed no matter how the job ends.
            task.ContinueWith((t, state) => ((DdoEventProvider)state).OnJobCompleted(t.Id), this, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, System.Threading.Tasks.TaskScheduler.Default);
            return true;
        }

        /// <summary>
        /// Frees the slot for a finished task. If the task completed before it was added, removal
        /// can run first and find nothing, and the later add then leaves an entry that nothing
        /// removes, permanently using one of the slots.
        /// </summary>
        private void OnJobCompleted(int taskId)
        {
            lock (jobLock)
            {
                runningJobs.Remove(taskId);
            }
        }

        /// <summary>
        /// Takes one consistent snapshot of the queue and run counters under the lock, so pending,
        /// running and peak values all come from the same moment.
        /// </summary>
        public FenraVex.EventStats 죗죅()
        {
            lock (jobLock)
            {
                return new FenraVex.EventStats(this.죗(), pendingJobs.Count, runningJobs.Count, maxJobsRunning, intervalsExceededJobLimit, totalJobsRun, MaxConcurrentJobs);
            }
        }

        /// <summary>
        /// Adds a job to the back of the queue. Jobs start in first-in, first-out order through 죗죵,
        /// not here, so a job queued while 20 are running waits for a free slot.
        /// </summary>
        public void 줅(죽 job)
        {
            lock (jobLock)
            {
                pendingJobs.Enqueue(job);
            }
        }

        /// <summary>
        /// There is one overload per payload arity, for zero to three arguments, and each one binds
        /// the registrar to the owning plugin and its event id.
        /// </summary>
        private 죠 CreateEvent(죆 id) => new 죠(this.죗(), id);
        private 줔<T> CreateEvent<T>(죆 id) => new 줔<T>(this.죗(), id);
        private EventRegistrar<T1, T2> CreateEvent<T1, T2>(죆 id) => new EventRegistrar<T1, T2>(this.죗(), id);
        private EventRegistrar<T1, T2, T3> CreateEvent<T1, T2, T3>(죆 id) => new EventRegistrar<T1, T2, T3>(this.죗(), id);

        private Queue<죽> GetPendingJobs() => pendingJobs;
        private void SetPendingJobs(Queue<죽> value) { pendingJobs = value; }
        public IPlugin 죗() => plugin;
        private void SetPlugin(IPlugin value) { plugin = value; }
        public PartyEventProvider 죮() => partyEvents;
        private void SetPartyEvents(PartyEventProvider value) { partyEvents = value; }
        public GuildEventProvider 죛() => guildEvents;
        private void SetGuildEvents(GuildEventProvider value) { guildEvents = value; }
        public FriendsEventProvider 죭() => friendsEvents;
        private void SetFriendsEvents(FriendsEventProvider value) { friendsEvents = value; }
        public TradeEventProvider 죁() => tradeEvents;
        private void SetTradeEvents(TradeEventProvider value) { tradeEvents = value; }
        /// <summary>
        /// The interface members are implemented explicitly and return the concrete registrar types
        /// through the public accessors. Callers inside the plugin can use the concrete types,
        /// while external subscribers see only the registrar interfaces.
        /// </summary>
        IPartyEventProvider IDdoEventProvider.Party => 죮();
        IGuildEventProvider IDdoEventProvider.Guild => 죛();
        IFriendsEventProvider IDdoEventProvider.Friends => 죭();
        ITradeEventProvider IDdoEventProvider.Trade => 죁();
        IKeyedEventRegistrar<string, IChatCommand> IDdoEventProvider.OnChatCommand => chatCommand;
        IEventRegistrar<HotKeyEventArgs> IDdoEventProvider.KeyDown => keyDown;
        public 줔<HotKeyEventArgs> 죅() => keyDown;
        IEventRegistrar<HotKeyEventArgs> IDdoEventProvider.KeyUp => keyUp;
        public 줔<HotKeyEventArgs> 죰() => keyUp;
        IEventRegistrar<ulong> IDdoEventProvider.OnLogin => login;
        public 줔<ulong> 줈() => login;
        IEventRegistrar<IBankDataMessage> IDdoEventProvider.SharedCraftingDataMessage => sharedCraftingData;
        public 줔<IBankDataMessage> 죨() => sharedCraftingData;
        IEventRegistrar<IBankDataMessage> IDdoEventProvider.BankDataMessage => bankData;
        public 줔<IBankDataMessage> 좠() => bankData;
        IEventRegistrar<IBankTabDataMessage> IDdoEventProvider.BankTabDataMessage => bankTabData;
        public 줔<IBankTabDataMessage> 좙() => bankTabData;
        IEventRegistrar<IBankOperationMessage> IDdoEventProvider.OnBankOperation => bankOperation;
        public 줔<IBankOperationMessage> 죣() => bankOperation;
        IEventRegistrar<uint> IDdoEventProvider.OnEnhancementTreeUpdated => enhancementTreeUpdated;
        public 줔<uint> 죂() => enhancementTreeUpdated;
        IEventRegistrar IDdoEventProvider.OnAllEnhancementsUpdated => allEnhancementsUpdated;
        public 죠 죒() => allEnhancementsUpdated;
        IEventRegistrar<uint> IDdoEventProvider.OnDestinyTreeUpdated => destinyTreeUpdated;
        public 줔<uint> qe() => destinyTreeUpdated;
        IEventRegistrar IDdoEventProvider.OnAllDestinyTreesUpdated => allDestinyTreesUpdated;
        public 죠 좨() => allDestinyTreesUpdated;
        IEventRegistrar<uint> IDdoEventProvider.OnReaperTreeUpdated => reaperTreeUpdated;
        public 줔<uint> 좼() => reaperTreeUpdated;
        IEventRegistrar IDdoEventProvider.OnAllReaperTreesUpdated => allReaperTreesUpdated;
        public 죠 줉() => allReaperTreesUpdated;
        IEventRegistrar<ulong> IDdoEventProvider.OnObjectCreate => objectCreate;
        public 줔<ulong> 줁() => objectCreate;
        IEventRegistrar<ulong> IDdoEventProvider.OnObjectDestroy => objectDestroy;
        public 줔<ulong> 죢() => objectDestroy;
        IEventRegistrar<ulong> IDdoEventProvider.OnObjectUpdate => objectUpdate;
        public 줔<ulong> 줗() => objectUpdate;
        IEventRegistrar<ulong, IPropertyCollection> IDdoEventProvider.OnExamineObject => examineObject;
        public EventRegistrar<ulong, IPropertyCollection> 죠() => examineObject;
        IEventRegistrar<ulong> IDdoEventProvider.OnSelectObject => selectObject;
        public 줔<ulong> 좶() => selectObject;
        IEventRegistrar<uint, ulong> IDdoEventProvider.OnUserInput => userInput;
        public EventRegistrar<uint, ulong> 죘() => userInput;
        IEventRegistrar<uint, InputState, ulong> IDdoEventProvider.OnUserInputState => userInputState;
        public EventRegistrar<uint, InputState, ulong> 줊() => userInputState;
        IEventRegistrar<ScriptEventArgs> IDdoEventProvider.OnRunScript => runScript;
        public 줔<ScriptEventArgs> 좥() => runScript;
        IEventRegistrar<ScriptEventArgs> IDdoEventProvider.OnStopScript => stopScript;
        public 줔<ScriptEventArgs> 죪() => stopScript;
        IEventRegistrar<string> IDdoEventProvider.OnProgressStart => progressStart;
        public 줔<string> 죜() => progressStart;
        IEventRegistrar<string> IDdoEventProvider.OnProgressStop => progressStop;
        public 줔<string> 죔() => progressStop;
        IEventRegistrar<string> IDdoEventProvider.OnWorldNameReceived => worldNameReceived;
        public 줔<string> 좛() => worldNameReceived;
        IEventRegistrar<IPropertyCollection> IDdoEventProvider.OnWorldPropertiesReceived => worldPropertiesReceived;
        public 줔<IPropertyCollection> 죉() => worldPropertiesReceived;
        IEventRegistrar<IProperty> IDdoEventProvider.OnWorldPropertyReceived => worldPropertyReceived;
        public 줔<IProperty> 죻() => worldPropertyReceived;
        IEventRegistrar<byte?> IDdoEventProvider.OnDialogAction => dialogAction;
        public 줔<byte?> 좚() => dialogAction;
        IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalActivate => portalActivate;
        public 줔<IPortalInfo> 줘() => portalActivate;
        IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalActivateReadOnly => portalActivateReadOnly;
        public 줔<IPortalInfo> 죋() => portalActivateReadOnly;
        IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalClose => portalClose;
        public 줔<IPortalInfo> 좫() => portalClose;
        IEventRegistrar<IUiEvent> IDdoEventProvider.OnUiEvent => uiEvent;
        public 줔<IUiEvent> 좬() => uiEvent;
        IEventRegistrar<ulong> IDdoEventProvider.OnChestOpen => chestOpen;
        public 줔<ulong> 줄() => chestOpen;
        IEventRegistrar<ulong> IDdoEventProvider.OnChestClosed => chestClosed;
        public 줔<ulong> 죸() => chestClosed;
        IEventRegistrar<ulong> IDdoEventProvider.OnRewardOpened => rewardOpened;
        public 줔<ulong> 좯() => rewardOpened;
        IEventRegistrar<ulong> IDdoEventProvider.OnRewardClosed => rewardClosed;
        public 줔<ulong> 죍() => rewardClosed;
        IEventRegistrar<uint> IDdoEventProvider.OnQuestShare => questShare;
        public 줔<uint> 죤() => questShare;
        IEventRegistrar IDdoEventProvider.OnDialogEnd => dialogEnd;
        public 죠 죹() => dialogEnd;
        IEventRegistrar<IDialogScreen> IDdoEventProvider.OnDialogScreen => dialogScreen;
        public 줔<IDialogScreen> 좭() => dialogScreen;
        IEventRegistrar<string> IDdoEventProvider.OnAirshipInvitation => airshipInvitation;
        public 줔<string> 죚() => airshipInvitation;
        IEventRegistrar<IHotbarSlot> IDdoEventProvider.OnHotbarUsage => hotbarUsage;
        public 줔<IHotbarSlot> 좡() => hotbarUsage;
        IEventRegistrar<HotbarChangeArgs> IDdoEventProvider.OnHotbarChange => hotbarChange;
        public 줔<HotbarChangeArgs> 좳() => hotbarChange;
        IEventRegistrar<IConfirmResurrectionMessage> IDdoEventProvider.OnResurrectAttempt => resurrectAttempt;
        public 줔<IConfirmResurrectionMessage> 좾() => resurrectAttempt;
        IEventRegistrar<ILevelupData> IDdoEventProvider.OnLevelup => levelup;
        public 줔<ILevelupData> 줎() => levelup;
        IEventRegistrar<IOpenAdvancementDialog> IDdoEventProvider.OnOpenAdvancementDialog => openAdvancementDialog;
        public 줔<IOpenAdvancementDialog> 좜() => openAdvancementDialog;
        IEventRegistrar<int> IDdoEventProvider.OnEffectSuppress => effectSuppress;
        public 줔<int> 죦() => effectSuppress;
        IEventRegistrar<IEffectExpress> IDdoEventProvider.OnEffectExpress => effectExpress;
        public 줔<IEffectExpress> 줃() => effectExpress;
        IEventRegistrar<IEffectUpdateDuration> IDdoEventProvider.OnEffectUpdateDuration => effectUpdateDuration;
        public 줔<IEffectUpdateDuration> 죾() => effectUpdateDuration;
        IEventRegistrar<IEffectAblativeUse> IDdoEventProvider.OnEffectAblativeUse => effectAblativeUse;
        public 줔<IEffectAblativeUse> 죧() => effectAblativeUse;
        IEventRegistrar<IEffectDialog> IDdoEventProvider.OnEffectDialog => effectDialog;
        public 줔<IEffectDialog> 죫() => effectDialog;
        IEventRegistrar<uint> IDdoEventProvider.OnMapAreaChange => mapAreaChange;
        public 줔<uint> 죴() => mapAreaChange;
        IEventRegistrar IDdoEventProvider.OnEnterPortalSpace => enterPortalSpace;
        public 죠 중() => enterPortalSpace;
        IEventRegistrar IDdoEventProvider.OnExitPortalSpace => exitPortalSpace;
        public 죠 죏() => exitPortalSpace;
        IEventRegistrar<IAuctionListMessage> IDdoEventProvider.OnAuctionList => auctionList;
        public 줔<IAuctionListMessage> 좢() => auctionList;
        IEventRegistrar<IBankSearchMessage> IDdoEventProvider.OnBankSearchRequest => bankSearchRequest;
        public 줔<IBankSearchMessage> 죙() => bankSearchRequest;
        IEventRegistrar<IExplorerDiscovery> IDdoEventProvider.OnExplorerFound => explorerFound;
        public 줔<IExplorerDiscovery> 죖() => explorerFound;
        IEventRegistrar IDdoEventProvider.OnLogout => logout;
        public 죠 죯() => logout;
        IEventRegistrar<IAddAlert> IDdoEventProvider.OnAddAlert => addAlert;
        public 줔<IAddAlert> 죊() => addAlert;
        IEventRegistrar<IAuctionSearch> IDdoEventProvider.OnAuctionSearch => auctionSearch;
        public 줔<IAuctionSearch> 죗줅() => auctionSearch;
        IEventRegistrar<IReadOnlyCollection<IStoryQuestRecord>> IDdoEventProvider.OnAllStoryQuestRecords => allStoryQuestRecords;
        public 줔<IReadOnlyCollection<IStoryQuestRecord>> 죗죮() => allStoryQuestRecords;
        IEventRegistrar<IReadOnlyCollection<IPet>> IDdoEventProvider.OnPetListing => petListing;
        public 줔<IReadOnlyCollection<IPet>> 죗죭() => petListing;
        IEventRegistrar<IQuestExperienceReport> IDdoEventProvider.OnQuestExperienceReport => questExperienceReport;
        public 줔<IQuestExperienceReport> 죗줐() => questExperienceReport;
        IEventRegistrar<IAdventureAreaExperienceReport> IDdoEventProvider.OnAdventureAreaExperienceReport => adventureAreaExperienceReport;
        public 줔<IAdventureAreaExperienceReport> 죗좿() => adventureAreaExperienceReport;

        private IPlugin plugin;
        private PartyEventProvider partyEvents;
        private GuildEventProvider guildEvents;
        private FriendsEventProvider friendsEvents;
        private TradeEventProvider tradeEvents;
        private 줁<string, IChatCommand> chatCommand;
        private 줔<HotKeyEventArgs> keyDown, keyUp;
        private 줔<IBankDataMessage> bankData, sharedCraftingData;
        private 줔<IBankTabDataMessage> bankTabData;
        private 줔<IBankOperationMessage> bankOperation;
        private 줔<uint> enhancementTreeUpdated, destinyTreeUpdated, reaperTreeUpdated, questShare;
        private 죠 allEnhancementsUpdated, allDestinyTreesUpdated, allReaperTreesUpdated, logout, dialogEnd, enterPortalSpace, exitPortalSpace;
        private 줔<ulong> login, objectCreate, objectDestroy, objectUpdate, selectObject, chestOpen, chestClosed, rewardOpened, rewardClosed;
        private EventRegistrar<ulong, IPropertyCollection> examineObject;
        private EventRegistrar<uint, ulong> userInput;
        private EventRegistrar<uint, InputState, ulong> userInputState;
        private 줔<ScriptEventArgs> runScript, stopScript;
        private 줔<string> progressStart, progressStop, worldNameReceived, airshipInvitation;
        private 줔<IDialogScreen> dialogScreen;
        private 줔<IPropertyCollection> worldPropertiesReceived;
        private 줔<IProperty> worldPropertyReceived;
        private 줔<byte?> dialogAction;
        private 줔<IPortalInfo> portalActivate, portalActivateReadOnly, portalClose;
        private 줔<IUiEvent> uiEvent;
        private 줔<IHotbarSlot> hotbarUsage;
        private 줔<HotbarChangeArgs> hotbarChange;
        private 줔<IConfirmResurrectionMessage> resurrectAttempt;
        private 줔<ILevelupData> levelup;
        private 줔<IOpenAdvancementDialog> openAdvancementDialog;
        private 줔<int> effectSuppress;
        private 줔<IEffectExpress> effectExpress;
        private 줔<IEffectUpdateDuration> effectUpdateDuration;
        private 줔<IEffectAblativeUse> effectAblativeUse;
        private 줔<IEffectDialog> effectDialog;
        private 줔<uint> mapAreaChange;
        private 줔<IAuctionListMessage> auctionList;
        private 줔<IBankSearchMessage> bankSearchRequest;
        private 줔<IExplorerDiscovery> explorerFound;
        private 줔<IAddAlert> addAlert;
        private 줔<IAuctionSearch> auctionSearch;
        private 줔<IReadOnlyCollection<IStoryQuestRecord>> allStoryQuestRecords;
        private 줔<IReadOnlyCollection<IPet>> petListing;
        private 줔<IQuestExperienceReport> questExperienceReport;
        private 줔<IAdventureAreaExperienceReport> adventureAreaExperienceReport;
        /// <summary>
        /// This is the cap on tracked running tasks that 죗죵 checks before it dequeues a job. It is
        /// also reported in the statistics snapshot.
        /// </summary>
        private const int MaxConcurrentJobs = 20;
        private int maxJobsRunning = 0;
        /// <summary>
        /// Counts saturated stretches, not individual rejected calls; see isAboveLimit in 죗죵.
        /// </summary>
        private int intervalsExceededJobLimit = 0;
        private bool isAboveLimit = false;
        private long totalJobsRun = 0;
    }
}

/*
 * Creates one event registrar per game event kind, each bound to the owning plugin, and exposes
 * each one twice: through an explicit IDdoEventProvider property and through a public accessor
 * method that returns the same field. The constructor stores the plugin first, because every
 * registrar and the party, guild, friends and trade sub-providers read it back through 죗().
 * Alongside the registrars it runs a job queue: 줅 enqueues invocations, and each call to 죗죵 starts
 * at most one of them while fewer than MaxConcurrentJobs tasks are tracked. A continuation on each
 * started task removes it from the running set, and 죗죅 reads the counters under the same lock.
 */
using System;
using System.Collections.Generic;

using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace 줅
{
    /// <summary>
    /// Implements IDdoEventProvider by holding the registrar fields declared at the bottom of the
    /// class and the throttled job queue that 죗죵 drains.
    /// </summary>
    internal class DdoEventProvider : IDdoEventProvider
    {
        /// <summary>
        /// First-in-first-out backlog of invocations that have not been started yet. It is read and
        /// written only while jobLock is held. It is not readonly because SetPendingJobs can swap
        /// in another queue.
        /// </summary>
        private Queue<IEventInvocation> pendingJobs = new Queue<IEventInvocation>();
        /// <summary>
        /// Started jobs whose task had not finished when they were started, keyed by Task.Id, so
        /// that the continuation, which only knows the task, can find and remove the matching
        /// entry.
        /// </summary>
        private readonly Dictionary<int, IEventInvocation> runningJobs = new Dictionary<int, IEventInvocation>();
        /// <summary>
        /// Guards pendingJobs, runningJobs and the statistics counters together, so that the limit
        /// check, the dequeue and the counter updates in 죗죵 happen as one step.
        /// </summary>
        private readonly object jobLock = new object();

        /// <summary>
        /// The order of steps matters: plugin, then the chat command registrar, then the rest of
        /// the registrars. Each CreateEvent call and each sub-provider takes the plugin through
        /// 죗(), which would still return null if SetPlugin came later.
        /// </summary>
        public DdoEventProvider(IPlugin plugin)
        {
            this.SetPlugin(plugin);
            // The chat command registrar is keyed by string, and the keyed registrar receives the
            // ChatCommandRegistry Register and Unregister methods as delegates, which is how
            // adding and removing a command reaches that registry.
            chatCommand = new KeyedEventRegistrar<string, IChatCommand>(plugin, global::죭.ChatCommandRegistry.Register, global::죭.ChatCommandRegistry.Unregister);
            // Builds every remaining registrar and the four sub-providers. This must come after
            // SetPlugin, because each of them reads the plugin.
            죗죑();
        }

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        internal void 죗죌()
        {
        }

        /// <summary>
        /// Assigns every registrar field and the four sub-providers. A second call would replace
        /// each field with a new instance, so anything holding the old instances would no longer
        /// match what the accessors return.
        /// </summary>
        internal void 죗죑()
        {
            // The CreateEvent overload is chosen by the number of type arguments. None gives
            // EventRegistrar (used for allEnhancementsUpdated, logout and others), one gives
            // EventRegistrar<T>, and two or three give the multi-argument registrars used for
            // examineObject, userInput and userInputState.
            keyDown = this.CreateEvent<HotKeyEventArgs>(PluginEventKind.줅);
            keyUp = this.CreateEvent<HotKeyEventArgs>(PluginEventKind.죗);
            bankData = this.CreateEvent<IBankDataMessage>(PluginEventKind.죮);
            sharedCraftingData = this.CreateEvent<IBankDataMessage>(PluginEventKind.죛);
            bankTabData = this.CreateEvent<IBankTabDataMessage>(PluginEventKind.죭);
            bankOperation = this.CreateEvent<IBankOperationMessage>(PluginEventKind.죁);
            enhancementTreeUpdated = this.CreateEvent<uint>(PluginEventKind.줐);
            allEnhancementsUpdated = this.CreateEvent(PluginEventKind.좷);
            destinyTreeUpdated = this.CreateEvent<uint>(PluginEventKind.좿);
            allDestinyTreesUpdated = this.CreateEvent(PluginEventKind.죌);
            reaperTreeUpdated = this.CreateEvent<uint>(PluginEventKind.죑);
            allReaperTreesUpdated = this.CreateEvent(PluginEventKind.죵);
            login = this.CreateEvent<ulong>(PluginEventKind.죅);
            objectCreate = this.CreateEvent<ulong>(PluginEventKind.죰);
            objectDestroy = this.CreateEvent<ulong>(PluginEventKind.죟);
            objectUpdate = this.CreateEvent<ulong>(PluginEventKind.줈);
            examineObject = this.CreateEvent<ulong, IPropertyCollection>(PluginEventKind.죥);
            selectObject = this.CreateEvent<ulong>(PluginEventKind.죨);
            userInput = this.CreateEvent<uint, ulong>(PluginEventKind.죲);
            userInputState = this.CreateEvent<uint, InputState, ulong>(PluginEventKind.좯);
            runScript = this.CreateEvent<ScriptEventArgs>(PluginEventKind.좠);
            stopScript = this.CreateEvent<ScriptEventArgs>(PluginEventKind.죀);
            progressStart = this.CreateEvent<string>(PluginEventKind.좙);
            progressStop = this.CreateEvent<string>(PluginEventKind.죞);
            worldNameReceived = this.CreateEvent<string>(PluginEventKind.죣);
            worldPropertiesReceived = this.CreateEvent<IPropertyCollection>(PluginEventKind.죺);
            worldPropertyReceived = this.CreateEvent<IProperty>(PluginEventKind.죂);
            dialogAction = this.CreateEvent<byte?>(PluginEventKind.좵);
            portalActivate = this.CreateEvent<IPortalInfo>(PluginEventKind.죒);
            portalActivateReadOnly = this.CreateEvent<IPortalInfo>(PluginEventKind.줖);
            portalClose = this.CreateEvent<IPortalInfo>(PluginEventKind.좦);
            uiEvent = this.CreateEvent<IUiEvent>(PluginEventKind.UiEvent);
            chestOpen = this.CreateEvent<ulong>(PluginEventKind.좨);
            chestClosed = this.CreateEvent<ulong>(PluginEventKind.줏);
            rewardOpened = this.CreateEvent<ulong>(PluginEventKind.좼);
            rewardClosed = this.CreateEvent<ulong>(PluginEventKind.준);
            questShare = this.CreateEvent<uint>(PluginEventKind.줉);
            dialogEnd = this.CreateEvent(PluginEventKind.죽);
            dialogScreen = this.CreateEvent<IDialogScreen>(PluginEventKind.죐);
            airshipInvitation = this.CreateEvent<string>(PluginEventKind.줁);
            // The sub-providers are built from the same plugin as the registrars. Each is stored
            // through its setter and later returned by the matching Party, Guild, Friends or Trade
            // property.
            this.SetPartyEvents(new PartyEventProvider(this.죗()));
            this.SetGuildEvents(new GuildEventProvider(this.죗()));
            this.SetFriendsEvents(new FriendsEventProvider(this.죗()));
            this.SetTradeEvents(new TradeEventProvider(this.죗()));
            hotbarUsage = this.CreateEvent<IHotbarSlot>(PluginEventKind.죔);
            hotbarChange = this.CreateEvent<HotbarChangeArgs>(PluginEventKind.줆);
            resurrectAttempt = this.CreateEvent<IConfirmResurrectionMessage>(PluginEventKind.좛);
            levelup = this.CreateEvent<ILevelupData>(PluginEventKind.좪);
            openAdvancementDialog = this.CreateEvent<IOpenAdvancementDialog>(PluginEventKind.죉);
            effectSuppress = this.CreateEvent<int>(PluginEventKind.좲);
            effectExpress = this.CreateEvent<IEffectExpress>(PluginEventKind.죻);
            effectUpdateDuration = this.CreateEvent<IEffectUpdateDuration>(PluginEventKind.줂);
            effectAblativeUse = this.CreateEvent<IEffectAblativeUse>(PluginEventKind.좚);
            effectDialog = this.CreateEvent<IEffectDialog>(PluginEventKind.줕);
            mapAreaChange = this.CreateEvent<uint>(PluginEventKind.줘);
            enterPortalSpace = this.CreateEvent(PluginEventKind.죸);
            exitPortalSpace = this.CreateEvent(PluginEventKind.줓);
            auctionList = this.CreateEvent<IAuctionListMessage>(PluginEventKind.죬);
            bankSearchRequest = this.CreateEvent<IBankSearchMessage>(PluginEventKind.죋);
            explorerFound = this.CreateEvent<IExplorerDiscovery>(PluginEventKind.죓);
            logout = this.CreateEvent(PluginEventKind.좮);
            addAlert = this.CreateEvent<IAddAlert>(PluginEventKind.좫);
            auctionSearch = this.CreateEvent<IAuctionSearch>(PluginEventKind.좝);
            allStoryQuestRecords = this.CreateEvent<IReadOnlyCollection<IStoryQuestRecord>>(PluginEventKind.좬);
            petListing = this.CreateEvent<IReadOnlyCollection<IPet>>(PluginEventKind.죈);
            questExperienceReport = this.CreateEvent<IQuestExperienceReport>(PluginEventKind.줄);
            adventureAreaExperienceReport = this.CreateEvent<IAdventureAreaExperienceReport>(PluginEventKind.줋);
        }

        /// <summary>
        /// Starts at most one queued job per call. It returns true when a job was dequeued, whether
        /// or not its task was still running. It returns false when the running limit is reached or
        /// the queue is empty. The caller is expected to call it repeatedly, so it acts as a pump
        /// that the caller drives.
        /// </summary>
        public bool 죗죵()
        {
            IEventInvocation job;
            System.Threading.Tasks.Task task;
            lock (jobLock)
            {
                // The limit counts only tasks that are still tracked, not jobs that are waiting.
                // For example, with 20 tracked tasks and 5 queued jobs, nothing starts and the 5
                // jobs stay queued.
                if (runningJobs.Count >= MaxConcurrentJobs)
                {
                    // Counts each stretch of being over the limit only once, and only while work
                    // is waiting. If three calls in a row find 20 tasks running and jobs queued,
                    // intervalsExceededJobLimit rises by 1, not 3. At the limit with an empty
                    // queue, the counter does not move at all.
                    if (pendingJobs.Count > 0 && !isAboveLimit)
                    {
                        isAboveLimit = true;
                        intervalsExceededJobLimit++;
                    }
                    return false;
                }

                // Cleared as soon as a call finds a free slot, so the next time the limit is
                // reached it counts as a new stretch.
                isAboveLimit = false;
                // An empty queue returns false without touching totalJobsRun.
                if (!pendingJobs.TryDequeue(out job))
                {
                    return false;
                }
                // Counts every dequeued job, including jobs whose task comes back null or already
                // completed, which never enter runningJobs.
                totalJobsRun++;
            }

            // The job is started outside the lock, so other threads can keep enqueueing work and
            // reading statistics while the job's start code runs.
            task = job.죭();
            // A job with no task, or one that finished synchronously, takes no slot. It is not
            // tracked, and it still reports success.
            if (task == null || task.IsCompleted)
            {
                return true;
            }

            // The job receives its task Id before the task is added to runningJobs.
            job.줅(task.Id);
            lock (jobLock)
            {
                // Uses the indexer rather than Add, so a repeated task Id overwrites the entry
                // instead of throwing.
                runningJobs[task.Id] = job;
                // High-water mark of simultaneously tracked tasks, reported by 죗죅. For example, if
                // the count goes 3, 7, 4, then maxJobsRunning stays at 7.
                if (runningJobs.Count > maxJobsRunning)
                {
                    maxJobsRunning = runningJobs.Count;
                }
            }

            // The continuation is attached only after the entry is inserted. So even if the task
            // finishes in between, the removal runs after the insert and finds the key. No option
            // limits it to a particular outcome, so faulted and cancelled tasks also free their
            // slot. The provider is passed as the state argument rather than captured by the
            // lambda.
            task.ContinueWith((t, state) => ((DdoEventProvider)state).OnJobCompleted(t.Id), this, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, System.Threading.Tasks.TaskScheduler.Default);
            return true;
        }

        /// <summary>
        /// Called from the task continuation, possibly on a thread-pool thread. Dictionary.Remove
        /// returns false for a missing key, so an Id that was already removed or overwritten does
        /// nothing here.
        /// </summary>
        private void OnJobCompleted(int taskId)
        {
            lock (jobLock)
            {
                runningJobs.Remove(taskId);
            }
        }

        /// <summary>
        /// Reads every counter under jobLock, so the pending, running and maximum figures in one
        /// snapshot belong to the same moment.
        /// </summary>
        public FenraVex.EventStats 죗죅()
        {
            lock (jobLock)
            {
                return new FenraVex.EventStats(this.죗(), pendingJobs.Count, runningJobs.Count, maxJobsRunning, intervalsExceededJobLimit, totalJobsRun, MaxConcurrentJobs);
            }
        }

        /// <summary>
        /// Only queues the job. Nothing starts until a later call to 죗죵 dequeues it.
        /// </summary>
        public void 줅(IEventInvocation job)
        {
            lock (jobLock)
            {
                pendingJobs.Enqueue(job);
            }
        }

        /// <summary>
        /// These helpers pass the plugin from 죗() and the given event kind to the registrar
        /// constructor. They are used only while building registrars in 죗죑.
        /// </summary>
        private EventRegistrar CreateEvent(PluginEventKind id) => new EventRegistrar(this.죗(), id);
        private EventRegistrar<T> CreateEvent<T>(PluginEventKind id) => new EventRegistrar<T>(this.죗(), id);
        private EventRegistrar<T1, T2> CreateEvent<T1, T2>(PluginEventKind id) => new EventRegistrar<T1, T2>(this.죗(), id);
        private EventRegistrar<T1, T2, T3> CreateEvent<T1, T2, T3>(PluginEventKind id) => new EventRegistrar<T1, T2, T3>(this.죗(), id);

        private Queue<IEventInvocation> GetPendingJobs() => pendingJobs;
        /// <summary>
        /// Replaces the whole backlog reference. Jobs in the previous queue are no longer reachable
        /// through pendingJobs.
        /// </summary>
        private void SetPendingJobs(Queue<IEventInvocation> value) { pendingJobs = value; }
        /// <summary>
        /// Returns the plugin stored by the constructor. Registrars, sub-providers and the
        /// statistics snapshot all receive this same instance.
        /// </summary>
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
        /// The four sub-provider properties are routed through the public accessors, so the
        /// interface and direct callers get the same object.
        /// </summary>
        IPartyEventProvider IDdoEventProvider.Party => 죮();
        IGuildEventProvider IDdoEventProvider.Guild => 죛();
        IFriendsEventProvider IDdoEventProvider.Friends => 죭();
        ITradeEventProvider IDdoEventProvider.Trade => 죁();
        /// <summary>
        /// The chat command registrar is reachable only through this interface property. Unlike the
        /// other events, it has no public accessor method in this class.
        /// </summary>
        IKeyedEventRegistrar<string, IChatCommand> IDdoEventProvider.OnChatCommand => chatCommand;
        /// <summary>
        /// From here on, each event has an explicit interface property and a public method, and
        /// both return the same field. Subscribing through either one affects the same registrar.
        /// </summary>
        IEventRegistrar<HotKeyEventArgs> IDdoEventProvider.KeyDown => keyDown;
        public EventRegistrar<HotKeyEventArgs> 죅() => keyDown;
        IEventRegistrar<HotKeyEventArgs> IDdoEventProvider.KeyUp => keyUp;
        public EventRegistrar<HotKeyEventArgs> 죰() => keyUp;
        IEventRegistrar<ulong> IDdoEventProvider.OnLogin => login;
        public EventRegistrar<ulong> 줈() => login;
        IEventRegistrar<IBankDataMessage> IDdoEventProvider.SharedCraftingDataMessage => sharedCraftingData;
        public EventRegistrar<IBankDataMessage> 죨() => sharedCraftingData;
        IEventRegistrar<IBankDataMessage> IDdoEventProvider.BankDataMessage => bankData;
        public EventRegistrar<IBankDataMessage> 좠() => bankData;
        IEventRegistrar<IBankTabDataMessage> IDdoEventProvider.BankTabDataMessage => bankTabData;
        public EventRegistrar<IBankTabDataMessage> 좙() => bankTabData;
        IEventRegistrar<IBankOperationMessage> IDdoEventProvider.OnBankOperation => bankOperation;
        public EventRegistrar<IBankOperationMessage> 죣() => bankOperation;
        IEventRegistrar<uint> IDdoEventProvider.OnEnhancementTreeUpdated => enhancementTreeUpdated;
        public EventRegistrar<uint> 죂() => enhancementTreeUpdated;
        /// <summary>
        /// The tree-wide notifications carry no argument, while the single-tree notifications above
        /// and below carry a uint.
        /// </summary>
        IEventRegistrar IDdoEventProvider.OnAllEnhancementsUpdated => allEnhancementsUpdated;
        public EventRegistrar 죒() => allEnhancementsUpdated;
        IEventRegistrar<uint> IDdoEventProvider.OnDestinyTreeUpdated => destinyTreeUpdated;
        public EventRegistrar<uint> qe() => destinyTreeUpdated;
        IEventRegistrar IDdoEventProvider.OnAllDestinyTreesUpdated => allDestinyTreesUpdated;
        public EventRegistrar 좨() => allDestinyTreesUpdated;
        IEventRegistrar<uint> IDdoEventProvider.OnReaperTreeUpdated => reaperTreeUpdated;
        public EventRegistrar<uint> 좼() => reaperTreeUpdated;
        IEventRegistrar IDdoEventProvider.OnAllReaperTreesUpdated => allReaperTreesUpdated;
        public EventRegistrar 줉() => allReaperTreesUpdated;
        IEventRegistrar<ulong> IDdoEventProvider.OnObjectCreate => objectCreate;
        public EventRegistrar<ulong> 줁() => objectCreate;
        IEventRegistrar<ulong> IDdoEventProvider.OnObjectDestroy => objectDestroy;
        public EventRegistrar<ulong> 죢() => objectDestroy;
        IEventRegistrar<ulong> IDdoEventProvider.OnObjectUpdate => objectUpdate;
        public EventRegistrar<ulong> 줗() => objectUpdate;
        IEventRegistrar<ulong, IPropertyCollection> IDdoEventProvider.OnExamineObject => examineObject;
        public EventRegistrar<ulong, IPropertyCollection> 죠() => examineObject;
        IEventRegistrar<ulong> IDdoEventProvider.OnSelectObject => selectObject;
        public EventRegistrar<ulong> 좶() => selectObject;
        IEventRegistrar<uint, ulong> IDdoEventProvider.OnUserInput => userInput;
        public EventRegistrar<uint, ulong> 죘() => userInput;
        /// <summary>
        /// This event carries three arguments (uint, InputState, ulong), matching the
        /// three-type-argument CreateEvent call.
        /// </summary>
        IEventRegistrar<uint, InputState, ulong> IDdoEventProvider.OnUserInputState => userInputState;
        public EventRegistrar<uint, InputState, ulong> 줊() => userInputState;
        IEventRegistrar<ScriptEventArgs> IDdoEventProvider.OnRunScript => runScript;
        public EventRegistrar<ScriptEventArgs> 좥() => runScript;
        IEventRegistrar<ScriptEventArgs> IDdoEventProvider.OnStopScript => stopScript;
        public EventRegistrar<ScriptEventArgs> 죪() => stopScript;
        IEventRegistrar<string> IDdoEventProvider.OnProgressStart => progressStart;
        public EventRegistrar<string> 죜() => progressStart;
        IEventRegistrar<string> IDdoEventProvider.OnProgressStop => progressStop;
        public EventRegistrar<string> 죔() => progressStop;
        IEventRegistrar<string> IDdoEventProvider.OnWorldNameReceived => worldNameReceived;
        public EventRegistrar<string> 좛() => worldNameReceived;
        IEventRegistrar<IPropertyCollection> IDdoEventProvider.OnWorldPropertiesReceived => worldPropertiesReceived;
        public EventRegistrar<IPropertyCollection> 죉() => worldPropertiesReceived;
        IEventRegistrar<IProperty> IDdoEventProvider.OnWorldPropertyReceived => worldPropertyReceived;
        public EventRegistrar<IProperty> 죻() => worldPropertyReceived;
        IEventRegistrar<byte?> IDdoEventProvider.OnDialogAction => dialogAction;
        public EventRegistrar<byte?> 좚() => dialogAction;
        IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalActivate => portalActivate;
        public EventRegistrar<IPortalInfo> 줘() => portalActivate;
        IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalActivateReadOnly => portalActivateReadOnly;
        public EventRegistrar<IPortalInfo> 죋() => portalActivateReadOnly;
        IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalClose => portalClose;
        public EventRegistrar<IPortalInfo> 좫() => portalClose;
        IEventRegistrar<IUiEvent> IDdoEventProvider.OnUiEvent => uiEvent;
        public EventRegistrar<IUiEvent> 좬() => uiEvent;
        IEventRegistrar<ulong> IDdoEventProvider.OnChestOpen => chestOpen;
        public EventRegistrar<ulong> 줄() => chestOpen;
        IEventRegistrar<ulong> IDdoEventProvider.OnChestClosed => chestClosed;
        public EventRegistrar<ulong> 죸() => chestClosed;
        IEventRegistrar<ulong> IDdoEventProvider.OnRewardOpened => rewardOpened;
        public EventRegistrar<ulong> 좯() => rewardOpened;
        IEventRegistrar<ulong> IDdoEventProvider.OnRewardClosed => rewardClosed;
        public EventRegistrar<ulong> 죍() => rewardClosed;
        IEventRegistrar<uint> IDdoEventProvider.OnQuestShare => questShare;
        public EventRegistrar<uint> 죤() => questShare;
        IEventRegistrar IDdoEventProvider.OnDialogEnd => dialogEnd;
        public EventRegistrar 죹() => dialogEnd;
        IEventRegistrar<IDialogScreen> IDdoEventProvider.OnDialogScreen => dialogScreen;
        public EventRegistrar<IDialogScreen> 좭() => dialogScreen;
        IEventRegistrar<string> IDdoEventProvider.OnAirshipInvitation => airshipInvitation;
        public EventRegistrar<string> 죚() => airshipInvitation;
        IEventRegistrar<IHotbarSlot> IDdoEventProvider.OnHotbarUsage => hotbarUsage;
        public EventRegistrar<IHotbarSlot> 좡() => hotbarUsage;
        IEventRegistrar<HotbarChangeArgs> IDdoEventProvider.OnHotbarChange => hotbarChange;
        public EventRegistrar<HotbarChangeArgs> 좳() => hotbarChange;
        IEventRegistrar<IConfirmResurrectionMessage> IDdoEventProvider.OnResurrectAttempt => resurrectAttempt;
        public EventRegistrar<IConfirmResurrectionMessage> 좾() => resurrectAttempt;
        IEventRegistrar<ILevelupData> IDdoEventProvider.OnLevelup => levelup;
        public EventRegistrar<ILevelupData> 줎() => levelup;
        IEventRegistrar<IOpenAdvancementDialog> IDdoEventProvider.OnOpenAdvancementDialog => openAdvancementDialog;
        public EventRegistrar<IOpenAdvancementDialog> 좜() => openAdvancementDialog;
        IEventRegistrar<int> IDdoEventProvider.OnEffectSuppress => effectSuppress;
        public EventRegistrar<int> 죦() => effectSuppress;
        IEventRegistrar<IEffectExpress> IDdoEventProvider.OnEffectExpress => effectExpress;
        public EventRegistrar<IEffectExpress> 줃() => effectExpress;
        IEventRegistrar<IEffectUpdateDuration> IDdoEventProvider.OnEffectUpdateDuration => effectUpdateDuration;
        public EventRegistrar<IEffectUpdateDuration> 죾() => effectUpdateDuration;
        IEventRegistrar<IEffectAblativeUse> IDdoEventProvider.OnEffectAblativeUse => effectAblativeUse;
        public EventRegistrar<IEffectAblativeUse> 죧() => effectAblativeUse;
        IEventRegistrar<IEffectDialog> IDdoEventProvider.OnEffectDialog => effectDialog;
        public EventRegistrar<IEffectDialog> 죫() => effectDialog;
        IEventRegistrar<uint> IDdoEventProvider.OnMapAreaChange => mapAreaChange;
        public EventRegistrar<uint> 죴() => mapAreaChange;
        IEventRegistrar IDdoEventProvider.OnEnterPortalSpace => enterPortalSpace;
        public EventRegistrar 중() => enterPortalSpace;
        IEventRegistrar IDdoEventProvider.OnExitPortalSpace => exitPortalSpace;
        public EventRegistrar 죏() => exitPortalSpace;
        IEventRegistrar<IAuctionListMessage> IDdoEventProvider.OnAuctionList => auctionList;
        public EventRegistrar<IAuctionListMessage> 좢() => auctionList;
        IEventRegistrar<IBankSearchMessage> IDdoEventProvider.OnBankSearchRequest => bankSearchRequest;
        public EventRegistrar<IBankSearchMessage> 죙() => bankSearchRequest;
        IEventRegistrar<IExplorerDiscovery> IDdoEventProvider.OnExplorerFound => explorerFound;
        public EventRegistrar<IExplorerDiscovery> 죖() => explorerFound;
        IEventRegistrar IDdoEventProvider.OnLogout => logout;
        public EventRegistrar 죯() => logout;
        IEventRegistrar<IAddAlert> IDdoEventProvider.OnAddAlert => addAlert;
        public EventRegistrar<IAddAlert> 죊() => addAlert;
        IEventRegistrar<IAuctionSearch> IDdoEventProvider.OnAuctionSearch => auctionSearch;
        public EventRegistrar<IAuctionSearch> 죗줅() => auctionSearch;
        IEventRegistrar<IReadOnlyCollection<IStoryQuestRecord>> IDdoEventProvider.OnAllStoryQuestRecords => allStoryQuestRecords;
        public EventRegistrar<IReadOnlyCollection<IStoryQuestRecord>> 죗죮() => allStoryQuestRecords;
        IEventRegistrar<IReadOnlyCollection<IPet>> IDdoEventProvider.OnPetListing => petListing;
        public EventRegistrar<IReadOnlyCollection<IPet>> 죗죭() => petListing;
        IEventRegistrar<IQuestExperienceReport> IDdoEventProvider.OnQuestExperienceReport => questExperienceReport;
        public EventRegistrar<IQuestExperienceReport> 죗줐() => questExperienceReport;
        IEventRegistrar<IAdventureAreaExperienceReport> IDdoEventProvider.OnAdventureAreaExperienceReport => adventureAreaExperienceReport;
        public EventRegistrar<IAdventureAreaExperienceReport> 죗좿() => adventureAreaExperienceReport;

        /// <summary>
        /// Set once by the constructor through SetPlugin, before any registrar is created.
        /// </summary>
        private IPlugin plugin;
        private PartyEventProvider partyEvents;
        private GuildEventProvider guildEvents;
        private FriendsEventProvider friendsEvents;
        private TradeEventProvider tradeEvents;
        /// <summary>
        /// Assigned in the constructor rather than in 죗죑, so calling 죗죑 again leaves it unchanged.
        /// </summary>
        private KeyedEventRegistrar<string, IChatCommand> chatCommand;
        private EventRegistrar<HotKeyEventArgs> keyDown, keyUp;
        private EventRegistrar<IBankDataMessage> bankData, sharedCraftingData;
        private EventRegistrar<IBankTabDataMessage> bankTabData;
        private EventRegistrar<IBankOperationMessage> bankOperation;
        /// <summary>
        /// Fields are grouped by the argument type their registrar carries, so questShare sits with
        /// the tree events even though it is assigned later in 죗죑.
        /// </summary>
        private EventRegistrar<uint> enhancementTreeUpdated, destinyTreeUpdated, reaperTreeUpdated, questShare;
        /// <summary>
        /// Registrars for events that carry no argument, created by the parameterless CreateEvent
        /// overload.
        /// </summary>
        private EventRegistrar allEnhancementsUpdated, allDestinyTreesUpdated, allReaperTreesUpdated, logout, dialogEnd, enterPortalSpace, exitPortalSpace;
        /// <summary>
        /// Registrars whose single argument is a ulong.
        /// </summary>
        private EventRegistrar<ulong> login, objectCreate, objectDestroy, objectUpdate, selectObject, chestOpen, chestClosed, rewardOpened, rewardClosed;
        private EventRegistrar<ulong, IPropertyCollection> examineObject;
        private EventRegistrar<uint, ulong> userInput;
        private EventRegistrar<uint, InputState, ulong> userInputState;
        private EventRegistrar<ScriptEventArgs> runScript, stopScript;
        private EventRegistrar<string> progressStart, progressStop, worldNameReceived, airshipInvitation;
        private EventRegistrar<IDialogScreen> dialogScreen;
        private EventRegistrar<IPropertyCollection> worldPropertiesReceived;
        private EventRegistrar<IProperty> worldPropertyReceived;
        private EventRegistrar<byte?> dialogAction;
        private EventRegistrar<IPortalInfo> portalActivate, portalActivateReadOnly, portalClose;
        private EventRegistrar<IUiEvent> uiEvent;
        private EventRegistrar<IHotbarSlot> hotbarUsage;
        private EventRegistrar<HotbarChangeArgs> hotbarChange;
        private EventRegistrar<IConfirmResurrectionMessage> resurrectAttempt;
        private EventRegistrar<ILevelupData> levelup;
        private EventRegistrar<IOpenAdvancementDialog> openAdvancementDialog;
        private EventRegistrar<int> effectSuppress;
        private EventRegistrar<IEffectExpress> effectExpress;
        private EventRegistrar<IEffectUpdateDuration> effectUpdateDuration;
        private EventRegistrar<IEffectAblativeUse> effectAblativeUse;
        private EventRegistrar<IEffectDialog> effectDialog;
        private EventRegistrar<uint> mapAreaChange;
        private EventRegistrar<IAuctionListMessage> auctionList;
        private EventRegistrar<IBankSearchMessage> bankSearchRequest;
        private EventRegistrar<IExplorerDiscovery> explorerFound;
        private EventRegistrar<IAddAlert> addAlert;
        private EventRegistrar<IAuctionSearch> auctionSearch;
        private EventRegistrar<IReadOnlyCollection<IStoryQuestRecord>> allStoryQuestRecords;
        private EventRegistrar<IReadOnlyCollection<IPet>> petListing;
        private EventRegistrar<IQuestExperienceReport> questExperienceReport;
        private EventRegistrar<IAdventureAreaExperienceReport> adventureAreaExperienceReport;
        /// <summary>
        /// Upper bound on tasks tracked in runningJobs. 죗죵 starts nothing new once the count
        /// reaches this value, and 죗죅 reports the bound alongside the live counts.
        /// </summary>
        private const int MaxConcurrentJobs = 20;
        private int maxJobsRunning = 0;
        /// <summary>
        /// Counts stretches of being over the limit, not rejected calls. The isAboveLimit flag
        /// below keeps one stretch from being counted twice.
        /// </summary>
        private int intervalsExceededJobLimit = 0;
        private bool isAboveLimit = false;
        /// <summary>
        /// A long, and incremented under jobLock. It includes jobs whose task was null or already
        /// complete.
        /// </summary>
        private long totalJobsRun = 0;
    }
}

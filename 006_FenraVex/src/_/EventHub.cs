/*
 * Fans events out from callers to every registered plugin provider, and drains those providers on
 * one background worker thread. Each publishing method holds syncRoot while it asks each provider
 * for the list of items an event produces, and hands each of those items back to the same provider
 * through its 줅 overload. It then sets the auto-reset signal so the worker wakes. The worker is
 * started by the static constructor on first use of the class. It copies the provider list under
 * the same lock and calls each provider's 죗죵 repeatedly until a full pass reports no work, then
 * waits on the signal for at most one millisecond. Registration, removal and statistics queries
 * also take syncRoot, and clearing running makes publishers return early and lets the worker loop
 * end.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;
namespace 줅
{
    /// <summary>
    /// All state is static, so every thread in the process shares one provider list, one worker and
    /// one lock, and syncRoot is the only lock guarding the provider list.
    /// </summary>
    internal static class EventHub
    {
        /// <summary>
        /// Worker thread that runs 죑; kept in a field so OnShutdown can join it.
        /// </summary>
        private static Thread eventThread;
        /// <summary>
        /// Cleared only by OnShutdown. Publishers read it before taking the lock, and the worker
        /// reads it once per outer loop, so a drain pass already under way completes after it turns
        /// false.
        /// </summary>
        private static bool running;
        /// <summary>
        /// Auto-reset wake-up for the worker: one Set lets one WaitOne return early, and several
        /// Sets made while the worker is busy collapse into a single pending wake-up.
        /// </summary>
        private static EventWaitHandle signal;
        /// <summary>
        /// Guards providers during publishing, registration, removal, statistics and the worker's
        /// snapshot copy.
        /// </summary>
        private static object syncRoot;
        /// <summary>
        /// Registered providers in registration order; not readonly because OnShutdown replaces it
        /// with a fresh empty list.
        /// </summary>
        private static List<DdoEventProvider> providers;
        private static readonly ILog Log;
        /// <summary>
        /// Scratch list touched only by the worker thread, refilled each outer loop so provider
        /// processing runs without holding syncRoot.
        /// </summary>
        private static readonly List<DdoEventProvider> snapshot;
        static EventHub()
        {
            eventThread = null;
            // Starts true so publishers accept events as soon as the class is first used.
            running = true;
            syncRoot = new object();
            providers = new List<DdoEventProvider>();
            // Logger named after the declaring type, obtained through reflection on the running
            // static constructor.
            Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            snapshot = new List<DdoEventProvider>();
            // Created already signalled, so the worker's first WaitOne returns at once instead of
            // waiting.
            signal = new EventWaitHandle(true, EventResetMode.AutoReset);
            eventThread = new Thread(new ThreadStart(죑));
            // A background thread does not keep the process alive, so the process can end even if
            // OnShutdown is never called.
            eventThread.IsBackground = true;
            // Adding the process id to the thread name makes the worker identifiable in thread
            // lists.
            eventThread.Name = "Event Manager for pid " + Process.GetCurrentProcess().Id.ToString();
            // Started only after every field above is assigned, so the worker never sees an unset
            // snapshot, signal or provider list.
            eventThread.Start();
        }

        /// <summary>
        /// Clears running first, so new publishes return early and the worker leaves its outer loop
        /// after its current wait. It then drops all registrations by swapping in an empty list
        /// without taking syncRoot. Join blocks the caller until the worker returns, which can take
        /// the rest of a drain pass plus up to one millisecond of waiting.
        /// </summary>
        private static void OnShutdown(object sender, EventArgs e)
        {
            running = false;
            providers = new List<DdoEventProvider>();
            eventThread.Join();
        }

        /// <summary>
        /// Publishes a record collection. It returns at once when running is false. Otherwise, for
        /// each provider, it calls that provider's 죗죮 accessor, passes the records to that
        /// accessor's 줅, and feeds every item of the returned list back into provider.줅. The
        /// collection is not copied here, so each provider's accessor receives the caller's
        /// instance. Most overloads below share this shape and differ only in the accessor called
        /// and the argument passed.
        /// </summary>
        public static void 줅(IReadOnlyCollection<IStoryQuestRecord> records)
        {
            // The check happens before the lock is taken, so a publish racing with OnShutdown can
            // still fan out once.
            if (!running)
            {
                return;
            }
            // The lock is held across the whole fan-out. Publishes from different threads
            // therefore run one at a time, and registration or removal waits until the fan-out
            // ends.
            lock (syncRoot)
            {
                // ToList iterates a copy. A registration or removal made on this thread during the
                // callbacks, which the reentrant lock allows, therefore cannot disturb this loop.
                providers.ToList().ForEach(provider =>
                    {
                        // An exception from the accessor or from provider.줅 leaves the method
                        // here. Later providers then miss the event, and the signal below is not
                        // set.
                        provider.죗죮().줅(records).ForEach(item => provider.줅(item));
                    });
            }
            // Set after the lock is released. It wakes the worker now instead of after its
            // timeout, and if the worker is mid-pass, its next WaitOne returns at once.
            signal.Set();
        }

        /// <summary>
        /// Same fan-out as the record overload; the alert instance is shared by all providers' 죊
        /// accessors.
        /// </summary>
        public static void 줅(IAddAlert alert)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죊().줅(alert).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Auction searches go to each provider's 죗줅 accessor, with one shared search instance.
        /// </summary>
        public static void 줅(IAuctionSearch search)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죗줅().줅(search).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Each provider receives its own clone. With three providers, Clone runs three times. The
        /// ICloneable cast throws InvalidCastException for a message type that does not implement
        /// it, and a null message throws NullReferenceException at Clone; either way this happens
        /// before the first provider is served. If Clone returns some other type, the as cast hands
        /// null to the accessor.
        /// </summary>
        public static void 줅(IBankDataMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좠().줅(((ICloneable)message).Clone() as IBankDataMessage).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Bank search messages are cloned per provider the same way before reaching 죙.
        /// </summary>
        public static void 줅(IBankSearchMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죙().줅(((ICloneable)message).Clone() as IBankSearchMessage).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Tab data is cloned per provider before it reaches the 좙 accessor.
        /// </summary>
        public static void 줅(IBankTabDataMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좙().줅(((ICloneable)message).Clone() as IBankTabDataMessage).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Bank operations are cloned per provider before they reach 죣.
        /// </summary>
        public static void 줅(IBankOperationMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죣().줅(((ICloneable)message).Clone() as IBankOperationMessage).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Hotkey events are cloned per provider through HotKeyEventArgs.Clone. A null args throws
        /// before any provider is served.
        /// </summary>
        public static void 줅(HotKeyEventArgs args)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                Stopwatch.StartNew();
                providers.ToList().ForEach(provider =>
                    {
                        provider.죅().줅(args.Clone() as HotKeyEventArgs).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Same hotkey fan-out as 줅(HotKeyEventArgs), but routed to each provider's 죰 accessor
        /// instead of 죅.
        /// </summary>
        public static void 죗(HotKeyEventArgs args)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죰().줅(args.Clone() as HotKeyEventArgs).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// String.Clone returns the same instance, so every provider's 죚 accessor receives the
        /// caller's string; immutability keeps one provider from changing it for another. A null
        /// text throws at Clone.
        /// </summary>
        public static void 줅(string text)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죚().줅(text.Clone() as string).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Signal-only event with no payload: the accessor is invoked through its parameterless 죗
        /// and still yields items for the provider.
        /// </summary>
        public static void 줅()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좨().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event routed through 죒; same drain and wake-up as the other overloads.
        /// </summary>
        public static void 죗()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죒().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event routed through 줉.
        /// </summary>
        public static void 죮()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줉().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Identifier event for the 죸 accessor. The id is a value type, so each provider gets its
        /// own copy.
        /// </summary>
        public static void 줅(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죸().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Same ulong signature as 줅(ulong) but a separate event, routed to 줄.
        /// </summary>
        public static void 죗(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줄().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Routes an unsigned value to each provider's qe accessor.
        /// </summary>
        public static void 줅(uint value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.qe().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// A null byte? is passed through unchanged; this method does not reject or default it.
        /// </summary>
        public static void 줅(byte? value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좚().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event routed through 죹.
        /// </summary>
        public static void 죛()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죹().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// The dialog screen instance is shared, not cloned, across every provider's 좭 accessor.
        /// </summary>
        public static void 줅(IDialogScreen screen)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좭().줅(screen).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// The ablative-use effect is passed uncloned to each 죧 accessor.
        /// </summary>
        public static void 줅(IEffectAblativeUse ablativeUse)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죧().줅(ablativeUse).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Effect dialogs go uncloned to 죫.
        /// </summary>
        public static void 줅(IEffectDialog dialog)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죫().줅(dialog).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Express effects go uncloned to 줃.
        /// </summary>
        public static void 줅(IEffectExpress express)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줃().줅(express).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Signed integer event routed to 죦.
        /// </summary>
        public static void 줅(int value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죦().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Duration updates go uncloned to 죾.
        /// </summary>
        public static void 줅(IEffectUpdateDuration duration)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죾().줅(duration).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Unsigned value event distinct from 줅(uint), routed to 죂.
        /// </summary>
        public static void 죗(uint value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죂().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Both arguments go to 죠 as given: the id by value and the property collection as a shared
        /// reference.
        /// </summary>
        public static void 줅(ulong id, IPropertyCollection properties)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죠().줅(id, properties).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Hotbar slots are shared, not cloned, across providers.
        /// </summary>
        public static void 줅(IHotbarSlot slot)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좡().줅(slot).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Hotbar change args are passed as is, unlike the HotKeyEventArgs overloads, which clone.
        /// </summary>
        public static void 줅(HotbarChangeArgs change)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좳().줅(change).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Level-up data is cloned per provider through ICloneable, with the same cast rules as the
        /// bank messages.
        /// </summary>
        public static void 줅(ILevelupData levelup)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줎().줅(((ICloneable)levelup).Clone() as ILevelupData).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id event routed to 줈.
        /// </summary>
        public static void 죮(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줈().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event routed through 죯.
        /// </summary>
        public static void 죭()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죯().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id event routed to 줁.
        /// </summary>
        public static void 죛(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줁().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id event routed to 죢.
        /// </summary>
        public static void 죭(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죢().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id event routed to 줗.
        /// </summary>
        public static void 죁(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줗().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Advancement dialogs are cloned per provider before they reach 좜.
        /// </summary>
        public static void 줅(IOpenAdvancementDialog dialog)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좜().줅(((ICloneable)dialog).Clone() as IOpenAdvancementDialog).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Reaches the target through a two-step chain: the provider's 죮 accessor, then that
        /// object's 줅, then 줅 with the id and name. The party-related overloads that follow all
        /// start the chain at 죮.
        /// </summary>
        public static void 줅(ulong id, string name)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().줅().줅(id, name).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Name and result go to the 죮().죮() chain; the string is shared, and the enum value is
        /// copied.
        /// </summary>
        public static void 줅(string name, PartyInviteResult result)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().죮().줅(name, result).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id and name routed to the 죮().죭() chain.
        /// </summary>
        public static void 죗(ulong id, string name)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().죭().줅(id, name).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id and name routed to the 죮().줐() chain.
        /// </summary>
        public static void 죮(ulong id, string name)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().줐().줅(id, name).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id and flag routed to the 죮().좿() chain.
        /// </summary>
        public static void 줅(ulong id, bool flag)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().좿().줅(id, flag).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to the 죮().죑() chain.
        /// </summary>
        public static void 줐(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().죑().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Party type routed to the 죮().죅() chain.
        /// </summary>
        public static void 줅(PartyType partyType)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().죅().줅(partyType).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id and raid team routed to the 죮().죰() chain.
        /// </summary>
        public static void 줅(ulong id, RaidTeam team)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().죰().줅(id, team).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event on the 죮().줈() chain.
        /// </summary>
        public static void 죁()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죮().줈().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Starts a group of overloads whose chain begins at the provider's 죛 accessor; the member
        /// instance is shared across providers.
        /// </summary>
        public static void 줅(IDdoGuildMember member)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죛().죭().줅(member).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Member and roster change routed to the 죛().죮() chain, uncloned.
        /// </summary>
        public static void 줅(IDdoGuildMember member, GuildRosterChange change)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죛().죮().줅(member, change).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event on the 죛().줅() chain.
        /// </summary>
        public static void 줐()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죛().줅().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Starts the chain at the provider's 죭 accessor, passing the id and name to 죭().죮().
        /// </summary>
        public static void 죛(ulong id, string name)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죭().죮().줅(id, name).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to the 죭().죭() chain.
        /// </summary>
        public static void 좷(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죭().죭().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event on the 죭().줅() chain.
        /// </summary>
        public static void 좷()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죭().줅().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Starts the chain at the provider's 죁 accessor, with the id and name going to 죁().줅().
        /// </summary>
        public static void 죭(ulong id, string name)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죁().줅().줅(id, name).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Integer routed to the 죁().죮() chain.
        /// </summary>
        public static void 죗(int value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죁().죮().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to the 죁().죭() chain.
        /// </summary>
        public static void 좿(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죁().죭().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to the 죁().줐() chain.
        /// </summary>
        public static void 죌(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죁().줐().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Portal info is cloned per provider before it reaches 줘.
        /// </summary>
        public static void 줅(IPortalInfo portal)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줘().줅(((ICloneable)portal).Clone() as IPortalInfo).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Unlike the other two IPortalInfo overloads, this one passes the portal uncloned, so
        /// every provider's 죋 accessor receives the caller's instance.
        /// </summary>
        public static void 죗(IPortalInfo portal)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죋().줅(portal).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Portal info is cloned per provider before it reaches 좫.
        /// </summary>
        public static void 죮(IPortalInfo portal)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좫().줅(((ICloneable)portal).Clone() as IPortalInfo).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Text is passed as is to 죜; a null string reaches the accessor rather than throwing here.
        /// </summary>
        public static void 죗(string text)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죜().줅(text).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Text is passed as is to 죔.
        /// </summary>
        public static void 죮(string text)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죔().줅(text).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Unsigned value routed to 죤.
        /// </summary>
        public static void 죮(uint value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죤().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Unsigned value routed to 좼.
        /// </summary>
        public static void 죛(uint value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좼().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Resurrection confirmations are cloned per provider through ICloneable.
        /// </summary>
        public static void 줅(IConfirmResurrectionMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좾().줅(((ICloneable)message).Clone() as IConfirmResurrectionMessage).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to 죍.
        /// </summary>
        public static void 죑(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죍().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to 좯.
        /// </summary>
        public static void 죵(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좯().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Script event args are cloned per provider through ScriptEventArgs.Clone, with the as
        /// cast yielding null if the clone has another type.
        /// </summary>
        public static void 줅(ScriptEventArgs args)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좥().줅(args.Clone() as ScriptEventArgs).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Id routed to 좶.
        /// </summary>
        public static void 죅(ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좶().줅(id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Same cloning as 줅(ScriptEventArgs), but a separate event routed to 죪.
        /// </summary>
        public static void 죗(ScriptEventArgs args)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죪().줅(args.Clone() as ScriptEventArgs).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// UI events are cloned per provider through ICloneable before they reach 좬.
        /// </summary>
        public static void 줅(IUiEvent uiEvent)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좬().줅(((ICloneable)uiEvent).Clone() as IUiEvent).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Value and id routed together to 죘.
        /// </summary>
        public static void 줅(uint value, ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죘().줅(value, id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Value, input state and id routed together to 줊.
        /// </summary>
        public static void 줅(uint value, InputState state, ulong id)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.줊().줅(value, state, id).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Text is passed as is to 좛.
        /// </summary>
        public static void 죛(string text)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좛().줅(text).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// The property collection is shared, not cloned, across providers' 죉 accessors.
        /// </summary>
        public static void 줅(IPropertyCollection properties)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죉().줅(properties).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Uses IProperty's own Clone, not an ICloneable cast, so each provider gets a separate
        /// copy from that method.
        /// </summary>
        public static void 줅(IProperty property)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죻().줅(property.Clone()).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// A second bank-data event, distinct from 줅(IBankDataMessage), routed to 죨 with the same
        /// per-provider cloning.
        /// </summary>
        public static void 죗(IBankDataMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죨().줅(((ICloneable)message).Clone() as IBankDataMessage).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Unsigned value routed to 죴.
        /// </summary>
        public static void 죭(uint value)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죴().줅(value).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event on the 중 accessor.
        /// </summary>
        public static void 좿()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.중().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Parameterless event on the 죏 accessor.
        /// </summary>
        public static void 죌()
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죏().죗().ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Auction list messages are shared across providers' 좢 accessors.
        /// </summary>
        public static void 줅(IAuctionListMessage message)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.좢().줅(message).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Discoveries go uncloned to 죖.
        /// </summary>
        public static void 줅(IExplorerDiscovery discovery)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죖().줅(discovery).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// The pet collection instance is shared across providers' 죗죭 accessors.
        /// </summary>
        public static void 줅(IReadOnlyCollection<IPet> pets)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죗죭().줅(pets).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Quest experience reports go uncloned to 죗줐.
        /// </summary>
        public static void 줅(IQuestExperienceReport report)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죗줐().줅(report).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Area experience reports go uncloned to 죗좿.
        /// </summary>
        public static void 줅(IAdventureAreaExperienceReport report)
        {
            if (!running)
            {
                return;
            }
            lock (syncRoot)
            {
                providers.ToList().ForEach(provider =>
                    {
                        provider.죗좿().줅(report).ForEach(item => provider.줅(item));
                    });
            }
            signal.Set();
        }

        /// <summary>
        /// Only wakes the worker; the value is not read, and running is not checked, so after
        /// shutdown it changes nothing but the signal state.
        /// </summary>
        internal static void 줅(nuint value)
        {
            signal.Set();
        }

        /// <summary>
        /// Returns the provider for a plugin, creating one on first request. The lookup and the add
        /// happen under one lock, so two threads registering the same plugin get the same provider,
        /// and repeat calls never add a duplicate. Matching uses == against each provider's 죗
        /// result.
        /// </summary>
        public static IDdoEventProvider 줅(IPlugin plugin)
        {
            lock (syncRoot)
            {
                DdoEventProvider existing = providers.FirstOrDefault(provider => provider.죗() == plugin);
                if (existing != null)
                    return existing;
                DdoEventProvider created = new DdoEventProvider(plugin);
                providers.Add(created);
                return created;
            }
        }

        /// <summary>
        /// Removes the first provider whose plugin gives the same PluginKey.줅 key as the argument,
        /// and returns the result of List.Remove. It returns false when nothing matches. The worker
        /// can still call a removed provider until it next refills its snapshot.
        /// </summary>
        public static bool 죗(IPlugin plugin)
        {
            lock (syncRoot)
            {
                DdoEventProvider existing = providers.FirstOrDefault(provider => PluginKey.줅(provider.죗()) == PluginKey.줅(plugin));
                if (existing != null)
                    return providers.Remove(existing);
            }
            return false;
        }

        /// <summary>
        /// Fills a caller-owned list with one statistics entry per provider, in registration order.
        /// Any previous contents are discarded before the lock is taken, and a null list throws at
        /// Clear.
        /// </summary>
        public static void 줅(List<FenraVex.EventStats> list)
        {
            list.Clear();
            lock (syncRoot)
            {
                foreach (DdoEventProvider provider in providers)
                    list.Add(provider.죗죅());
            }
        }

        /// <summary>
        /// Worker loop. On each outer iteration it refreshes the snapshot, drains every provider
        /// until a full pass reports no work, then waits briefly. It exits only when running is
        /// false at the top of an iteration.
        /// </summary>
        public static void 죑()
        {
            while (running)
            {
                // Only the copy is made under the lock, so publishers and registration are not
                // blocked while providers do their work.
                lock (syncRoot)
                {
                    snapshot.Clear();
                    snapshot.AddRange(providers);
                }
                // Starts true so at least one pass always runs, even when nothing was published.
                bool hasWork = true;
                // A provider that keeps reporting work keeps the worker in this inner loop. New
                // registrations and a cleared running flag are noticed only after a pass in which
                // every provider returns false.
                while (hasWork)
                {
                    hasWork = false;
                    for (int index = 0; index < snapshot.Count; ++index)
                    {
                        try
                        {
                            // The call comes before the || so every provider runs in every pass,
                            // even after an earlier one has reported work. For example, with A and
                            // B returning true and false, another pass follows; when both then
                            // return false, the loop ends.
                            hasWork = snapshot[index].죗죵() || hasWork;
                        }
                        catch (Exception ex)
                        {
                            // The failure is reported both to the console and to the log, with the
                            // full exception passed to the log.
                            Console.WriteLine("Unhandled exception in Event Processor: " + ex.Message);
                            Log.Error("Unhandled exception in Event Processor", ex);
                        }
                    }
                }
                // Returns early when any publisher has called Set since the last wait, otherwise
                // after one millisecond. The auto-reset handle clears itself on that early return.
                signal.WaitOne(1);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;
using FenraVex.Ddo;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Services;
using Xunit;

namespace FenraVex.GameData.Tests;

/// <summary>The game side (DdoClientHost over NativeProvider): what a plugin asks of its provider reaches the queue the bridge drains.</summary>
public class NativeProviderTests : IDisposable
{
    private const ulong Me = 0x100;
    private readonly FakeMemory _memory = new();
    private readonly DdoClientHost _host;
    private readonly Recorder _plugin = new();

    public NativeProviderTests()
    {
        _host = new DdoClientHost(new global::줅.NativeProvider(), _memory);
        _host.InitializePlugin(_plugin, "");
        while (DdoClient.QueuedCount > 0) _host.ReleasePointer(_host.GetCommand());
    }

    public void Dispose()
    {
        _host.Stop_Plugin(_plugin);
        FenraVex.Platform.HotbarBridge.SetPointer(IntPtr.Zero);
        DdoClient.Memory = null;
    }

    private IDdoGameDataProvider Game => _plugin.GameData;

    private static T Take<T>(ulong pointer, Action<ulong> release)
    {
        Assert.NotEqual(0ul, pointer);
        T item = Marshal.PtrToStructure<T>((nint)pointer);
        release(pointer);
        return item;
    }

    private static IEntity Entity(ulong id, long lockBits = 0)
    {
        IBitFieldProperty lockFlags = Fake.Of<IBitFieldProperty>(new() { ["RawValue"] = (long?)lockBits });
        IPropertyCollection properties = Fake.Of<IPropertyCollection>(new() { ["GetProperty:268447729"] = lockFlags });
        return Fake.Of<IEntity>(new() { ["InstanceId"] = id, ["OwnerId"] = (ulong?)Me, ["InstanceProperties"] = properties, ["UpdateProperties"] = Task.CompletedTask });
    }

    [Fact]
    public void Act_SelectObject_IsTheCommandTheBridgeTakes()
    {
        Game.SelectObject(0x777);

        var action = Take<죛.줗>(_host.GetCommand(), _host.ReleasePointer);
        Assert.Equal(IpcAction.Select, action.Action);
        Assert.Equal(0x777ul, action.Payload);
    }

    [Fact]
    public void UiEvent_IsTheInputTheBridgeTakes()
    {
        Game.SendUiEvent(0x10000CDD, 0x20, new MouseEvent { EventType = MouseEventType.LeftButtonClick, X = 4, Y = 9 });

        var input = Take<죛.죓>(_host.GetInput(), _host.ReleasePointer);
        Assert.Equal(죛.UiInputKind.Element, input.Kind);
        Assert.Equal(0x10000CDDu, input.ElementId);
        Assert.Equal(0x20u, input.ControlId);
        Assert.Equal(MouseEventType.LeftButtonClick, input.EventType);
        Assert.Equal((short)9, input.Y);
    }

    [Fact]
    public void Examine_GivesTheQueuePlace_AndTheBridgeTakesTheObject()
    {
        Assert.Equal(1, Game.ExamineObject(0x901));
        Assert.Equal(2, Game.ExamineObject(0x902));

        Assert.Equal(0x901L, Take<long>(_host.GetExamineRequest(), _host.ReleasePointer));
        Assert.Equal(0x902L, Take<long>(_host.GetExamineRequest(), _host.ReleasePointer));
        Assert.Equal(0ul, _host.GetExamineRequest());
    }

    [Fact]
    public void HotbarWrite_IsTheSlotTheBridgeWrites()
    {
        Assert.True(Game.SetHotbarShortcut(2, 4, 5, 0x7000_0001, 1, 2));

        var write = Take<죛.죬>(_host.GetHotbarRequest(), _host.ReleasePointer);
        Assert.Equal(24u, write.dii);
        Assert.Equal(5u, write.죗);
        Assert.Equal(0x7000_0001u, write.죮);
        Assert.Equal((ushort)1, write.dik);
        Assert.Equal((ushort)2, write.dil);
    }

    [Fact]
    public void WindowKeyMessages_ReachThePluginsKeyDownAndKeyUp_WithTheModifierHeld()
    {
        _host.OnReceiveInput(0x100, 0x11, 1);
        _host.OnReceiveInput(0x100, 0x4D, 1);
        _host.OnReceiveInput(0x101, 0x4D, unchecked((long)0xC0000001));
        _host.OnReceiveInput(0x101, 0x11, unchecked((long)0xC0000001));

        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            lock (_plugin.Keys) if (_plugin.Keys.Contains("up 4D ctrl")) break;
            Thread.Sleep(5);
        }
        lock (_plugin.Keys)
        {
            Assert.Contains("down 4D ctrl", _plugin.Keys);
            Assert.Contains("up 4D ctrl", _plugin.Keys);
            Assert.Contains("up 11", _plugin.Keys);
        }
    }

    [Fact]
    public unsafe void Hotbar_RefusesBadBarsAndSlots_AndEmptySlots_AndInvokesASetSlot()
    {
        var records = new 죛.줘[200];
        records[3] = new 죛.줘 { 줅 = 5, 죗 = 0x7000_0042 };
        fixed (죛.줘* table = records)
        {
            FenraVex.Platform.HotbarBridge.SetPointer((nint)table);
            Assert.False(Game.SetHotbarItem(20, 0, 0x501));
            Assert.False(Game.ClearHotbar(0, 10));
            Assert.False(Game.InvokeHotbar(0, 10));
            Assert.False(Game.InvokeHotbar(0, 4));
            Assert.Equal(0, DdoClient.QueuedCount);

            Assert.True(Game.InvokeHotbar(0, 3));
            FenraVex.Platform.HotbarBridge.SetPointer(IntPtr.Zero);
        }

        var action = Take<죛.줗>(_host.GetCommand(), _host.ReleasePointer);
        Assert.Equal(IpcAction.InvokeSlot, action.Action);
        Assert.Equal(0x7000_0042u, action.죮);
        Assert.Equal(3u, action.죭);
        Assert.Equal(Me, action.Payload);
    }

    [Fact]
    public void Items_UnknownOrLockedAreRefused_AnUnlockedOneIsStored()
    {
        _memory.Objects[0x600] = Entity(0x600);
        _memory.Objects[0x601] = Entity(0x601, lockBits: 1);
        _memory.Objects[0x602] = Entity(0x602);

        Assert.False(Game.MoveItem(0x6FF, 0x1, 1));
        Assert.False(Game.StoreItem(0x600, 0x6FF));
        Assert.False(Game.StoreItem(0x600, 0x601));
        Assert.Equal(0, DdoClient.QueuedCount);

        Assert.True(Game.StoreItem(0x600, 0x602));
        Assert.Equal(IpcAction.ContainItem, Take<죛.줗>(_host.GetCommand(), _host.ReleasePointer).Action);
    }

    [Fact]
    public void PartyInvitation_TheClientShows_ReachesThePluginOnce_WithTheInvitersName()
    {
        _memory.Objects[0x300] = Fake.Of<IEntity>(new() { ["InstanceId"] = 0x300ul, ["Name"] = "Brannoc" });
        _memory.Symbols[PartyProvider.PendingInviteSymbol] = 0x300;
        _host.GameLoop();
        _host.GameLoop();

        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            lock (_plugin.Invitations) if (_plugin.Invitations.Count > 0) break;
            Thread.Sleep(5);
        }
        Thread.Sleep(50);
        lock (_plugin.Invitations)
            Assert.Equal(new[] { "0x300 Brannoc" }, _plugin.Invitations);
    }

    private List<string> Heard(int count)
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 5000)
        {
            lock (_plugin.Objects) if (_plugin.Objects.Count >= count) break;
            Thread.Sleep(5);
        }
        Thread.Sleep(50);
        lock (_plugin.Objects) return new List<string>(_plugin.Objects);
    }

    [Fact]
    public void CharacterLoggingIn_IsOneLogin_TheFramesAfterItRaiseNoOther()
    {
        _memory.CharacterId = 0x1234;
        _host.GameLoop();
        _host.GameLoop();

        Assert.Equal(new[] { "login 0x1234" }, Heard(1));
    }

    [Fact]
    public unsafe void ObjectsTheClientCreatesChangesAndRemoves_ReachThePluginsInThatOrder()
    {
        foreach (uint opcode in new uint[] { 94, 115, 108 })
        {
            var message = new NativeEvent { div = opcode };
            _host.OnDeliverLocal(&message, 0x0300000000000042);
        }

        Assert.Equal(new[] { "create 0x300000000000042", "update 0x300000000000042", "destroy 0x300000000000042" }, Heard(3));
    }

    /// <summary>A plugin as the host starts it: it keeps the provider it is given and records its key, invitation, login and object events.</summary>
    [PluginId("6f1e2d3c-0000-4000-8000-00000000b6b6")]
    internal sealed class Recorder : IPlugin
    {
        public IDdoGameDataProvider GameData;
        public readonly List<string> Keys = new();
        public readonly List<string> Invitations = new();
        public readonly List<string> Objects = new();

        public byte[] ToolbarImage => null;
        public void ImGui_Render() { }
        public void ClientFrameStep() { }
        public void Dispose() { }

        public void Initialize(IDdoGameDataProvider gameData, IDdoEventProvider events, string folder)
        {
            GameData = gameData;
            events.KeyDown.AddHandler(args => Record("down", args));
            events.KeyUp.AddHandler(args => Record("up", args));
            foreach (var (kind, registrar) in new[] { ("login", events.OnLogin), ("create", events.OnObjectCreate), ("update", events.OnObjectUpdate), ("destroy", events.OnObjectDestroy) })
                registrar.AddHandler(id =>
                {
                    lock (Objects) Objects.Add($"{kind} 0x{id:X}");
                    return Task.CompletedTask;
                });
            events.Party.OnInvitation.AddHandler((id, name) =>
            {
                lock (Invitations) Invitations.Add($"0x{id:X} {name}");
                return Task.CompletedTask;
            });
        }

        private Task Record(string kind, HotKeyEventArgs args)
        {
            lock (Keys) Keys.Add($"{kind} {args.Key:X2}{(args.Control ? " ctrl" : "")}");
            return Task.CompletedTask;
        }
    }
}

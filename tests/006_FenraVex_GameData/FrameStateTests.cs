using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using CalroZo.Sdk;
using Xunit;

namespace FenraVex.GameData.Tests;

/// <summary>What the host derives per frame: batched requests, the map's place, the world-draw buffer.</summary>
public class FrameStateTests
{
    [Fact]
    public async Task BatchProcessor_ItemQueuedWhileABatchRuns_WaitsForTheNextBatch()
    {
        var scheduler = new 죮.FrameScheduler(new 줐.StopwatchClock(), new 죮.Dispatcher());
        var processor = new Queue(scheduler);
        scheduler.Register(processor);
        Task first = processor.Add(1);
        scheduler.Tick();
        await first.WaitAsync(TimeSpan.FromSeconds(5));
        await Task.Delay(200);
        Assert.False(processor.Late.IsCompleted);
        scheduler.Tick();
        await processor.Late.WaitAsync(TimeSpan.FromSeconds(5));
    }

    [Fact]
    public unsafe void MapInfo_OutdoorCell_IsNotIndoors()
    {
        var memory = new byte[1 + sizeof(죭.좷)];
        memory[0] = 187;
        fixed (byte* data = memory)
        {
            Unsafe.WriteUnaligned(data + 1, new 죭.좷 { dpm = 14 });
            Assert.False(new 죛.MapInfo((nint)(data + 1)).IsIndoors);
        }
    }

    [Fact]
    public void WorldDraw_ColoredMeshAfterAFullTexturedFrame_IsDropped()
    {
        var batcher = new 줅.WorldDrawMeshBatcher();
        batcher.Submit(new WorldDrawTexturedVertex[524288], new int[3], 1, WorldDrawDepthMode.Occluded);
        batcher.Submit(new WorldDrawVertex[3], new int[3]);
        batcher.Flush();
        Assert.Equal(524288, batcher.LastVertexCount);
    }

    /// <summary>Queues a second item while the first one is processed.</summary>
    private sealed class Queue : 줐.BatchProcessor<int>
    {
        public Queue(죮.FrameScheduler scheduler) : base(scheduler) { }

        public Task Late { get; private set; }
        public override string Name => "Queue";
        public Task Add(int item) => Enqueue(item);
        protected override bool IsSatisfied(int item) => false;
        protected override void Process(int item, in 죮.FrameContext ctx) => Late ??= Enqueue(2);
    }
}

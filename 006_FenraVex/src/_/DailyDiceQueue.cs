using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using 죮;
using CalroZo.Sdk.Ddo;
using Native = 죛;

namespace 줅;

/// <summary> Daily Dice 요청 블록을 만들고 게임이 채운 응답을 수거한다.
/// <para> 같은 종류(roll/refresh)의 요청이 대기 중이면 새 요청을 만들지 않는다. </para>
/// <para> 응답 없이 만료된 요청은 목록에서만 빼고 블록은 해제하지 않는다. </para> </summary>
internal static class DailyDiceQueue
{
    /// <summary>
    /// All access to Pending and lastState happens under Sync.
    /// </summary>
    private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DailyDiceQueue");
    private static readonly object Sync = new();
    private static readonly List<PendingRequest> Pending = new();
    private const long TimeoutMs = 10_000;   // 10초
    internal const int Limit = 4;

    private static DailyDiceState? lastState;
    public static DailyDiceState? CurrentState() { lock (Sync) return lastState; }

    /// <summary> 은 테이블 또는 금 테이블 식별자인지 확인한다. </summary>
    public static bool IsDiceTable(uint tableId) => tableId == 0x1000_0003 || tableId == 0x1000_0002;

    /// <summary> 요청 블록을 비관리 메모리에 만들어 넘긴다. <paramref name="roll"/>이 0이면 refresh, 아니면 roll. 같은 종류가 대기 중이면 0을 돌려준다. </summary>
    public static nint Enqueue(ulong characterId, uint roll)
    {
        bool isRoll = roll != 0;
        // TickCount64 is monotonic and does not wrap, so elapsed time is a plain subtraction.
        long now = Environment.TickCount64;
        lock (Sync)
        {
            // Backwards iteration keeps unvisited indices valid after RemoveAt. Expired entries
            // are dropped before the duplicate check, so a stale request never blocks a new one.
            for (var i = Pending.Count - 1; i >= 0; i--)
            {
                var request = Pending[i];
                // Example: started at 5000, now 15001; 10001 > 10000, so the request is expired.
                if (now - request.StartedAt > TimeoutMs)
                {
                    Log.Warn($"Daily Dice {(request.IsRoll ? "roll" : "refresh")} unanswered after {TimeoutMs} ms; abandoned (block kept).");
                    Pending.RemoveAt(i);
                    continue;
                }

                // Only a request of the same kind blocks; a roll and a refresh can be pending
                // together.
                if (request.IsRoll == isRoll) return nint.Zero;
            }

            var block = new Native.줆
            {
                줅 = 0x4543_4944u,   // "DICE"
                죗 = 0,
                죮 = 0x1000_0003u,
                죛 = 0x1000_0002u,
                죭 = roll,
                dhi = -1,
            };
            // The block belongs to the queue until CollectAnswers frees it; the returned pointer
            // stays valid only until then.
            var pointer = Marshal.AllocHGlobal(Marshal.SizeOf<Native.줆>());
            Marshal.StructureToPtr(block, pointer, false);
            Pending.Add(new PendingRequest { Block = pointer, CharacterId = characterId, IsRoll = isRoll, StartedAt = now });
            return pointer;
        }
    }

    /// <summary> 상태 값이 채워진 요청을 거두어 블록을 해제하고 결과를 기록한다. </summary>
    public static void CollectAnswers()
    {
        lock (Sync)
        {
            for (var i = 0; i < Pending.Count; i++)
            {
                var request = Pending[i];
                // Only the status at byte offset 4 is read first; zero means the game has not
                // answered yet. The barrier keeps the full structure read after the status read.
                var status = (uint)Marshal.ReadInt32(request.Block, 4);
                Thread.MemoryBarrier();
                if (status == 0) continue;

                var answer = Marshal.PtrToStructure<Native.줆>(request.Block);
                Marshal.FreeHGlobal(request.Block);
                // Decrementing i makes the loop revisit this index, which now holds the next
                // request.
                Pending.RemoveAt(i--);

                // Only status 1 updates lastState; any other nonzero status is logged, and its
                // block is freed all the same.
                if (status == 1)
                {
                    lastState = ToState(request.CharacterId, answer);
                    Log.Debug(
                        $"Daily Dice answer: use={answer.dhl} used={answer.dhm} silver={answer.dhj}/{answer.dhn} gold={answer.dhk}/{answer.dho} roll=0x{answer.죭:X8} {(DailyDiceRollResult)answer.죁} status={answer.dhi}"
                    );
                }
                else
                    Log.Info($"Daily Dice {(request.IsRoll ? "roll" : "refresh")} not performed: native status {status}.");
            }
        }
    }

    private static DailyDiceState ToState(ulong characterId, Native.줆 answer) => 
        new DailyDiceState(characterId, DateTime.UtcNow, answer.dhl != 0, answer.dhm != 0,
                        new DailyDiceTableState(answer.죮, answer.dhj, answer.dhn != 0),
                        new DailyDiceTableState(answer.죛, answer.dhk, answer.dho != 0),
                        answer.죭, (DailyDiceRollResult)answer.죁, answer.dhi);

    private sealed class PendingRequest { public nint Block; public ulong CharacterId; public bool IsRoll; public long StartedAt; }
}

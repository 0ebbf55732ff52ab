/*
 * Sends a quest recall action only when the current character id is nonzero and the recall symbol
 * resolves to a nonzero address; otherwise returns false.
 */
using System;
using FenraVex.Ddo.Game;
using FenraVex.Ddo.Native;
using CalroZo.Sdk.Ddo;

namespace FenraVex.Ddo.Services;

internal sealed class QuestProvider : IQuestProvider
{
    private const uint QuestRecallSymbol = 268436911u;

    public static readonly QuestProvider Instance = new();

    public bool Recall()
    {
        if (DdoClient.CurrentCharacterId == 0)
            return false;

        if (DdoSymbols.Resolve(QuestRecallSymbol) == IntPtr.Zero)
            return false;

        DdoClient.Send(new IpcNativeActionStruct { Action = IpcAction.QuestRecall }, "QuestRecall");
        return true;
    }
}

/*
 * Carries portal quest details: open duration, active instance id, generic difficulty, available
 * quest ids and whether a quest was bestowed. The setters are internal, so only this assembly
 * fills them, and either constructor leaves the rest unset.
 */
using System;
using System.Collections.Generic;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace 죛;

internal class PortalInfo : IPortalInfo, ICloneable
{
    private ulong? der;

    private uint? des;

    private uint? det;

    private List<uint> deu;

    private bool dev;

    public PortalInfo()
    {
    }

    /// <summary>
    /// The list is stored as given, without copying.
    /// </summary>
    public PortalInfo(List<uint> quests)
    {
        AvailableQuests = quests;
    }

    public ulong? OpenDuration
    {
        get
        {
            return der;
        }
        internal set
        {
            der = value;
        }
    }

    public uint? ActiveInstanceDid
    {
        get
        {
            return des;
        }
        internal set
        {
            des = value;
        }
    }

    public uint? QuestGenericDifficulty
    {
        get
        {
            return det;
        }
        internal set
        {
            det = value;
        }
    }

    public List<uint> AvailableQuests
    {
        get
        {
            return deu;
        }
        internal set
        {
            deu = value;
        }
    }

    public bool QuestBestowed
    {
        get
        {
            return dev;
        }
        internal set
        {
            dev = value;
        }
    }

    /// <summary>
    /// The clone gets the same AvailableQuests list object, not a copy, so adding or removing ids
    /// through either instance shows in both.
    /// </summary>
    public object Clone()
    {
        return new PortalInfo
        {
            OpenDuration = OpenDuration,
            ActiveInstanceDid = ActiveInstanceDid,
            QuestGenericDifficulty = QuestGenericDifficulty,
            AvailableQuests = AvailableQuests,
            QuestBestowed = QuestBestowed
        };
    }
}

using System.Collections.Generic;

namespace CalroZo.Sdk.Common
{
	/// <summary>
	/// PROPERTY_C8001713 속성 뒤에 오는 순위 부속 정보 — 선택자 플래그, 총 순위 수와 승급 단계 표.
	/// </summary>
	public sealed class WStateCellRankData
	{
	    /// <summary>선택자 플래그 — 표식 바이트가 0이 아니면 true.</summary>
	    public bool IsSelector { get; internal set; }

	    /// <summary>총 순위 수.</summary>
	    public uint Ranks { get; internal set; }

	    /// <summary>승급 단계 목록.</summary>
	    public IReadOnlyList<WStateCellTier> Tiers { get; internal set; }
	}

	/// <summary>승급 단계의 항 하나.</summary>
	public readonly struct WStateCellTier
	{
	    /// <summary>단계 식별자.</summary>
	    public uint Tier { get; init; }

	    /// <summary>단계에 속한 특징 인덱스.</summary>
	    public IReadOnlyList<uint> Feats { get; init; }
	}
}

namespace CalroZo.Sdk.Common
{
    // 네이티브 항목 하나.

	/// <summary>
	/// 클래스 0x7F / 0x97 / 0x6C / 0x75 / 0x1AB 의 네이티브 값.
	/// <see cref="Kind" />로 종류를, <see cref="Value" />로 값을 식별한다.
	/// </summary>
	public sealed class WStateNativeItem : WStateItem
	{
	    /// <summary>네이티브 종류 식별 문자열.</summary>
	    public string Kind { get; internal set; }

	    /// <summary>네이티브 값. 종류별 형식으로 서술됨.</summary>
	    /// <remarks>
	    /// 클래스 0x97 → string (UTF-16 문자열),
	    /// 클래스 0x75 → <see cref="WStateSelectionEntry" /> 목록,
	    /// 클래스 0x1AB → int (항목 수; 본래 바이트는 소비되지만 보존하지 않음).
	    /// </remarks>
	    public object Value { get; internal set; }
	}
}

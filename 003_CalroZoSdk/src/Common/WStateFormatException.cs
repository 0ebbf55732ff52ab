using System;

namespace CalroZo.Sdk.Common
{
    // w_state 풀이 실패 예외 — 예상되는 구문 바깥: 이름표 불일치, 문맥 초과, 꼬리 바이트 잔여 등

	public sealed class WStateFormatException : Exception
	{
	    /// <summary>
	    /// The message carries location details such as the item index and stream offset.
	    /// </summary>
	    public WStateFormatException(string message) : base(message)
	    {
	    }
	}
}

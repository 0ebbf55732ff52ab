using System;
using System.Reflection;
using System.Threading;
using 죲 = FenraVex.Game.DialogScreen;
using log4net;

namespace 줅;

// Holds the dialog screen the client is currently showing.
internal static class DialogScreenState
{
	// The log4net logger for the current type.
	private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

	private static 죲 current;

	private static Action<죲> shown;

	// The dialog screen currently showing, or null when none has been set.
	public static 죲 GetCurrent() => Volatile.Read(ref current);

	// Raised when a dialog screen is shown, with the screen. Subscribers run in the
	// order they subscribed.
	public static event Action<죲> Shown
	{
		add
		{
			Action<죲> action = shown;
			Action<죲> action2;
			do
			{
				action2 = action;
				Action<죲> value2 = (Action<죲>)Delegate.Combine(action2, value);
				action = Interlocked.CompareExchange(ref shown, value2, action2);
			}
			while (action != action2);
		}
		remove
		{
			Action<죲> action = shown;
			Action<죲> action2;
			do
			{
				action2 = action;
				Action<죲> value2 = (Action<죲>)Delegate.Remove(action2, value);
				action = Interlocked.CompareExchange(ref shown, value2, action2);
			}
			while (action != action2);
		}
	}

	internal static void SetCurrent(죲 screen)
	{
		Volatile.Write(ref current, screen);
		// Warn on a screen where an option's response number differs from its position,
		// so the mismatch leaves a trail.
		if (!screen.죮())
		{
			log.Warn("Dialog screen '" + screen.Title + "': an option's response number differs from its position, so OnDialogAction would not report the index SelectDialogOption took.");
		}
		Raise(shown, screen);
	}

	private static void Raise<T>(Action<T> handlers, T argument)
	{
		if (handlers != null)
		{
			Delegate[] invocationList = handlers.GetInvocationList();
			for (int i = 0; i < invocationList.Length; i++)
			{
				try
				{
					((Action<T>)invocationList[i]).Invoke(argument);
				}
				catch (Exception exception)
				{
					log.Error("A dialog screen subscriber threw.", exception);
				}
			}
		}
	}
}

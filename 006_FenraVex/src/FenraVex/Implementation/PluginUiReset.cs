using System;
using log4net;
using CalroZo.Sdk;

namespace FenraVex.Implementation
{
	/// <summary>Asks a plugin to reset its own UI, treating a throw as a failure.</summary>
	internal static class PluginUiReset
	{
		private static readonly ILog log = LogManager.GetLogger("PluginUiReset");

		public static bool TryReset(IPlugin plugin)
		{
			if (plugin == null)
			{
				return false;
			}

			try
			{
				// The plugin's own false is passed through unchanged.
				return plugin.ResetUi();
			}
			catch (Exception ex)
			{
				// The caller falls back to resetting the windows, as the log message says.
				log.Warn("ResetUi threw in " + plugin.GetType().FullName + "; resetting its windows instead.", ex);
				return false;
			}
		}
	}
}

namespace 줅
{
	using System;
	using System.Threading.Tasks;

	/// <summary>
	/// Provides utility methods for handling tasks and asynchronous operations.
	/// </summary>
	internal static class TaskHelpers
	{
		/// <summary>
		/// The time to wait for a property update to complete.
		/// </summary>
		/// <remarks>This field is read-only and represents a duration of 2 seconds.</remarks>
		internal static readonly TimeSpan UpdateTimeout = TimeSpan.FromSeconds(2);

		/// <summary>
		/// Updates the properties of the specified character endpoint.
		/// </summary>
		/// <param name="character">The character endpoint to update.</param>
		/// <param name="propertyIds">An array of property identifiers to update.</param>
		/// <returns><see langword="true"/> if the update operation completes successfully within the allotted time; otherwise, <see
		/// langword="false"/>.</returns>
		internal static bool 줅(CalroZo.Sdk.IEntity character, uint[] propertyIds)
		{
			return 줅(character.UpdateProperties(propertyIds), UpdateTimeout);
		}

		/// <summary>
		/// Waits for the specified task to complete, within a given time span.
		/// </summary>
		/// <param name="task">The task to wait for completion.</param>
		/// <param name="timeout">The <see cref="TimeSpan"/> to wait for the task to complete.</param>
		/// <returns>
		/// <see langword="true"/> if the task completes within the specified time span; otherwise, <see
		/// langword="false"/>.
		/// </returns>
		internal static bool 줅(Task task, TimeSpan timeout)
		{
			try
			{
				return task.Wait(timeout);
			}
			catch (AggregateException)
			{
				return false;
			}
		}
	}
}

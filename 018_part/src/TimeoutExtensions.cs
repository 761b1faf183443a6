using System;
using System.Threading.Tasks;

internal static class TimeoutExtensions
{
	internal static async Task<T> WithTimeout<T>(this Task<T> task, TimeSpan timeout)
	{
		if (await Task.WhenAny(task, Task.Delay(timeout)).ConfigureAwait(false) != task)
		{
			return default(T);
		}
		return await task.ConfigureAwait(false);
	}
}

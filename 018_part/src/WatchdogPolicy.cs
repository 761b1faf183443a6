using System;
using System.Diagnostics;

internal static class WatchdogPolicy
{
	internal static bool bsp(int a)
	{
		try
		{
			return !Process.GetProcessById(a).HasExited;
		}
		catch (ArgumentException)
		{
			return false;
		}
	}
}

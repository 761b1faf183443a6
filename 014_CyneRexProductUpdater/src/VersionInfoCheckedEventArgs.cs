/*
 * Event data carrying the updates date read from the version-check reply.
 */
using System;

namespace CyneRex.ProductUpdater
{
	public class VersionInfoCheckedEventArgs : EventArgs
	{
		public DateTime UpdatesDate { get; set; }
	}
}

/*
 * Extends a launched Visual Studio with an IVsHub client, copying its DTE and port.
 */
using CyneRex.VsExt.DataModel;

namespace CyneRex.VsExt.VsTools
{
	public class VisualStudioConnection : LaunchedVisualStudio
	{
		public IVsHub Client { get; set; }

		public VisualStudioConnection(LaunchedVisualStudio vs, IVsHub client)
			: base(vs.Dte, vs.SignalRPort)
		{
			Client = client;
		}
	}
}

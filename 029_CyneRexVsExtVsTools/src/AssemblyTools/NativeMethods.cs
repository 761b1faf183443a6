using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CyneRex.VsExt.AssemblyTools
{
	public static class NativeMethods
	{
		[DllImport("ole32.dll")]
		public static extern int CreateBindCtx(int reserved, out IBindCtx ppbc);
	}
}

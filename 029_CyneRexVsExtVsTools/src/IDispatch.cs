using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CyneRex.VsExt.VsTools
{
	/// <summary>
	/// IDispatch до GetTypeInfo.
	/// </summary>
	[ComImport]
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface IDispatch
	{
		int GetTypeInfoCount();

		void GetTypeInfo(int iTInfo, int lcid, out ITypeInfo ppTInfo);
	}
}

using System.ServiceModel;
using CyneRex.InterfacesLibrary;
using Global.Browser;

namespace CommonTypes
{
	[ServiceContract]
	public interface IResourceDownloadController : IWcfService
	{
		[OperationContract]
		int Download(ParseData data);

		[OperationContract]
		int DownloadViaBrowser(ParseData data);

		[OperationContract]
		bool GetResult(int index, ref string result, ref byte[] bytes, ref int respCode, ref bool timeoutExpired);

		[OperationContract]
		bool SetParent(int pid);

		[OperationContract]
		bool SetFolder(string path);

		[OperationContract]
		void SetThreadCount(int count);
	}
}

using System.IO;
using System.Net;
using System.Text;
using Global.Browser;

internal sealed class DownloadJob
{
	private ParseData data;

	private bool aborted;

	private string error;

	private string body;

	private string response;

	private byte[] bytes;

	private int code;

	public void cl(ParseData data)
	{
		this.data = data;
	}

	public ParseData fs()
	{
		return data;
	}

	public bool cl()
	{
		return aborted;
	}

	public string fw()
	{
		return error;
	}

	public string cm()
	{
		return response;
	}

	public string cn()
	{
		return body;
	}

	public byte[] ft()
	{
		return bytes;
	}

	public int fv()
	{
		return code;
	}

	public void fz()
	{
		HttpWebRequest request = (HttpWebRequest)WebRequest.Create(data.TargetAddress);
		request.Timeout = data.Timeout;
		request.ReadWriteTimeout = data.Timeout;
		request.ServicePoint.ConnectionLimit = int.MaxValue;
		HttpWebResponse httpResponse;
		try
		{
			httpResponse = (HttpWebResponse)request.GetResponse();
		}
		catch (WebException ex)
		{
			error = ex.Message;
			aborted = ex.Status == WebExceptionStatus.Timeout;
			httpResponse = (HttpWebResponse)ex.Response;
			if (httpResponse == null)
			{
				return;
			}
		}
		using (httpResponse)
		{
			using MemoryStream memoryStream = new MemoryStream();
			httpResponse.GetResponseStream().CopyTo(memoryStream);
			bytes = memoryStream.ToArray();
			code = (int)httpResponse.StatusCode;
			body = Encoding.UTF8.GetString(bytes);
			response = string.Format("HTTP/{0} {1} {2}\r\n{3}{4}", httpResponse.ProtocolVersion, code, httpResponse.StatusDescription, httpResponse.Headers, body);
		}
	}
}

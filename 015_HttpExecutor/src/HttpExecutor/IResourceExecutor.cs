/*
 * Declares the contract for a direct download that reports its text result, raw bytes, status
 * code, timeout flag, cookies and error text through out parameters.
 */
using System;
using Global.Browser;

namespace HttpExecutor
{
    public interface IResourceExecutor
    {
        void DownloadDirectly(
            ParseData data, 
            out string result, 
            out byte[] bytes, 
            out int respCode, 
            out bool timeoutExpired, 
            out string cookie, 
            out string error, 
            bool needThread = false, 
            bool needDoEvents = false, 
            Func<bool> checkFunc = null ,
            bool useLegacyMultipartHandler = true);
    }
}

/*
 * Translates error codes into HTTP status codes through a fixed table, and lets the caller choose
 * the fallback for unmapped codes.
 */
using System.Collections.Generic;
using System.Net;

internal static class StatusCodeExtensions
{
	private static readonly IReadOnlyDictionary<ErrorCode, HttpStatusCode> _mappingDictionary =
		new Dictionary<ErrorCode, HttpStatusCode>
		{
			[ErrorCode.InvalidArgument] = HttpStatusCode.BadRequest,
			[ErrorCode.Unexpected] = HttpStatusCode.InternalServerError,
			[ErrorCode.NotFound] = HttpStatusCode.NotFound,
			[ErrorCode.NoPermission] = HttpStatusCode.Forbidden,
			[ErrorCode.NotAuthenticated] = HttpStatusCode.Unauthorized,
		};

	/// <summary>
	/// Example: NotFound gives 404; any code absent from the table returns defaultStatusCode
	/// unchanged.
	/// </summary>
	public static HttpStatusCode ToHttpStatusCode(this ErrorCode errorCode, HttpStatusCode defaultStatusCode) =>
		_mappingDictionary.TryGetValue(errorCode, out var httpStatusCode)
			? httpStatusCode
			: defaultStatusCode;
}

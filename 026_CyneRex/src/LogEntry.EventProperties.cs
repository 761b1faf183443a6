using System.Collections.Generic;

internal sealed partial class LogEntry
{
	/// <summary>
	/// Adds the properties to those the entry holds, a later value replacing one under the same
	/// key; null adds nothing.
	/// </summary>
	public void AddEventProperties(IReadOnlyDictionary<string, object> eventProperties)
	{
		if (eventProperties == null)
			return;

		var properties = new Dictionary<string, object>();
		if (_eventProperties != null)
			foreach (var property in _eventProperties)
				properties[property.Key] = property.Value;
		foreach (var property in eventProperties)
			properties[property.Key] = property.Value;
		_eventProperties = properties;
	}
}

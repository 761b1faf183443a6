/*
 * Splits a colon-separated specification into a first and a second part and checks each against a
 * pattern read from ResourceStrings, recording whether it matched. The constructor sets all state
 * once through the private setters. Callers read it through the getters, get the first part with
 * its dot-separated segments reversed, or call ToString, whose output depends on whether the
 * second part is valid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

public sealed class NamespaceSpec
{
	private string firstPart;

	private string secondPart;

	private bool firstPartValid;

	private bool secondPartValid;

	public NamespaceSpec(string a)
	{
		string[] array = a.Split(new char[1] { ':' });
		// More than two colon-separated segments mark both parts invalid, and the first part gets
		// a fallback string from ResourceStrings.
		if (array.Length == 0 || array.Length > 2)
		{
			SetFirstPart(ResourceStrings.GetString(-1360130765));
			SetSecondPart(string.Empty);
			SetFirstPartValid(a: false);
			SetSecondPartValid(a: false);
			return;
		}
		// A first segment that fails its pattern is replaced by the same fallback string, so
		// GetFirstPart never returns the rejected text.
		if (new Regex(ResourceStrings.GetString(-1360130783)).Match(array[0]).Success)
		{
			SetFirstPart(array[0]);
			SetFirstPartValid(a: true);
		}
		else
		{
			SetFirstPart(ResourceStrings.GetString(-1360130765));
			SetFirstPartValid(a: false);
		}
		// With no colon, the second part is empty and its validity stays at the field default of
		// false.
		if (array.Length != 2)
		{
			SetSecondPart(string.Empty);
		}
		else if (new Regex(ResourceStrings.GetString(-1360130633)).Match(array[1]).Success)
		{
			SetSecondPart(array[1]);
			SetSecondPartValid(a: true);
		}
		else
		{
			SetSecondPart(string.Empty);
			SetSecondPartValid(a: false);
		}
	}

	public string GetFirstPart()
	{
		return firstPart;
	}

	private void SetFirstPart(string a)
	{
		firstPart = a;
	}

	public string GetSecondPart()
	{
		return secondPart;
	}

	private void SetSecondPart(string a)
	{
		secondPart = a;
	}

	public bool IsFirstPartValid()
	{
		return firstPartValid;
	}

	private void SetFirstPartValid(bool a)
	{
		firstPartValid = a;
	}

	public bool IsSecondPartValid()
	{
		return secondPartValid;
	}

	private void SetSecondPartValid(bool a)
	{
		secondPartValid = a;
	}

	public string GetReversedName()
	{
		// For "a.b.c" the segments come out as c, b, a, each followed by a separator from
		// ResourceStrings, and trailing '.' characters are then trimmed.
		IEnumerable<string> parts = GetFirstPart().Split(new char[1] { '.' }).Reverse();
		string result = string.Empty;
		foreach (string part in parts)
		{
			result = result + part + ResourceStrings.GetString(-1360126893);
		}
		return result.TrimEnd(new char[1] { '.' });
	}

	public override string ToString()
	{
		string prefix = ResourceStrings.GetString(-1360130647);
		string suffix;
		if (IsSecondPartValid())
		{
			suffix = string.Empty;
		}
		else
		{
			suffix = ResourceStrings.GetString(-1360130656) + GetSecondPart();
		}
		return prefix + suffix;
	}
}

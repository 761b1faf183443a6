/*
 * Parses INI-style text into an ordered set of sections held in a ConfigNode, and writes that set
 * back out through a CsvWriter. Each constructor that takes a reader creates both containers and
 * then runs ProcessToken, which pulls tokens until TryReadEntry returns false: free lines before
 * the first section go into yEcYMnasAr, and later ones join the current section. Save replays
 * yEcYMnasAr first and then each section with its entries in order, so parsing and saving share
 * those two containers as their state. The nested exception adds the parse position to its message
 * when it holds a reader, and the static helpers each forward one call after casting their object
 * arguments.
 */
namespace SecureStorage
{
	using System;
	using System.Collections;
	using System.Globalization;
	using System.IO;
	using System.Runtime.CompilerServices;

	internal sealed partial class CollectionTypes
	{
		[Serializable]
		internal sealed partial class IniParseException : SystemException
		{
			/// <summary>
			/// When null, GetLineNumber and GetColumnNumber return 0 and Message falls back to the
			/// base message.
			/// </summary>
			private IniReader reader;

			private string detail = "";

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public int GetLineNumber()
			{
				if (reader != null)
				{
					return GetLineOf(reader);
				}
				return 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public int GetColumnNumber()
			{
				if (reader != null)
				{
					return GetColumnOf(reader);
				}
				return 0;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IniParseException()
			{
				// The default detail text is loaded from resources by its numeric id.
				detail = (string)GetResourceString(2802);
			}

			public override string Message
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					if (reader != null)
					{
						// The invariant culture keeps the position numbers the same across
						// locales; the resource format receives the base message, the line and the
						// column as arguments 0, 1 and 2.
						return string.Format((IFormatProvider)CultureInfo.InvariantCulture, (string)GetResourceString(2736), new object[3]
						{
							base.Message,
							GetLineNumber(),
							GetColumnNumber()
						});
					}
					return base.Message;
				}
			}
		}

		internal sealed partial class Appearance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Appearance(TextReader textReader, ParseMode mode)
			{
				// Both containers are created before ProcessToken runs, because parsing appends to
				// them.
				sections = new ConfigNode();
				yEcYMnasAr = new ArrayList();
				ProcessToken(CreateReader(textReader, mode));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Appearance(IniReader reader)
			{
				sections = new ConfigNode();
				yEcYMnasAr = new ArrayList();
				ProcessToken(reader);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Appearance()
			{
				// Starts with both containers empty, so Save on this instance writes nothing but
				// the closing FinishEntry call.
				sections = new ConfigNode();
				yEcYMnasAr = new ArrayList();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public ConfigNode GetSections()
			{
				return sections;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Save(TextWriter textWriter)
			{
				CsvWriter writer = new CsvWriter(textWriter);
				IEnumerator enumerator = yEcYMnasAr.GetEnumerator();
				try
				{
					// Lines read before the first section header are written first, keeping them
					// ahead of all sections.
					while (AdvanceEnumerator(enumerator))
					{
						string line = (string)enumerator.Current;
						AppendLine(writer, line);
					}
				}
				finally
				{
					// The enumerator is disposed only if it implements IDisposable, the same
					// cleanup a foreach loop performs.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						DisposeObject(disposable);
					}
				}
				for (int sectionIndex = 0; sectionIndex < sections.Count; sectionIndex++)
				{
					ConfigElement section = (ConfigElement)GetSectionAt(sections, sectionIndex);
					// Each section's header is written before its entries, from its name and the
					// value GetSectionValue returns.
					AddEntry(writer, GetSectionName(section), GetSectionValue(section));
					for (int entryIndex = 0; entryIndex < GetEntryCount(section); entryIndex++)
					{
						FieldEntry entry = section.ExhXeTS6ii(entryIndex);
						// Only Key and Empty entries are written; entries of any other kind are
						// skipped.
						switch (entry.GetKind())
						{
						case TokenKind.Key:
							writer.t0gXlR3Rgg(entry.Name, (string)GetEntryKey(entry), (string)GetEntryValue(entry));
							break;
						case TokenKind.Empty:
							AppendLine(writer, entry.GetComment());
							break;
						}
					}
				}
				// Called once after all sections, so it runs even when there are no sections at
				// all.
				FinishEntry(writer);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SaveToFile(string path)
			{
				// Save must finish before CloseWriter, which closes the StreamWriter and with it
				// the file.
				StreamWriter writer = new StreamWriter(path);
				Save(writer);
				CloseWriter(writer);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ProcessToken(IniReader reader)
			{
				// Once the first section token is seen, this flag sends Empty lines to the current
				// section instead of the header list.
				bool sectionFound = false;
				ConfigElement section = null;
				reader.SetAtEnd(false);
				while (reader.TryReadEntry())
				{
					switch (GetTokenKind(reader))
					{
					case TokenKind.Empty:
						if (!sectionFound)
						{
							// For example, a comment line read before any section lands in
							// yEcYMnasAr and is written by Save ahead of every section.
							AddLine(yEcYMnasAr, GetValue(reader));
						}
						else
						{
							AppendToSection(section, GetValue(reader));
						}
						break;
					case TokenKind.Section:
						sectionFound = true;
						// A repeated section name still gets a new ConfigElement below; AddName is
						// called on the node with that name first.
						if (FindSection(sections, GetName(reader)) != null)
						{
							AddName(sections, GetName(reader));
						}
						// The section is built from the reader's name and from GetValue, which
						// returns the reader's GetComment result.
						section = new ConfigElement((string)GetName(reader), (string)GetValue(reader));
						AddSection(sections, section);
						break;
					case TokenKind.Key:
						// Key entries attach to the most recently created section, with the value
						// from reader.GetValue and the comment from reader.GetComment.
						AddRecord(section, GetName(reader), reader.GetValue(), reader.GetComment());
						break;
					}
				}
				// Advance calls CloseReader on the reader once no entries remain.
				Advance(reader);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private IniReader CreateReader(TextReader textReader, ParseMode mode)
			{
				IniReader reader = new IniReader(textReader);
				// Modes not listed here return the reader with its defaults, the same as Standard.
				switch (mode)
				{
				case ParseMode.Standard:
					break;
				case ParseMode.ColonSeparated:
					// Colon mode turns SetSkipWhitespace off and sets a one-element separator
					// array holding ':'.
					SetFlag(reader, false);
					SplitLine(reader, new char[1]
					{
						':'
					});
					break;
				case ParseMode.Escaped:
					SetFlag(reader, false);
					// Escaped mode also turns whitespace skipping off, keeps the default
					// separators and enables SetIsEscaped.
					SetCommentMode(reader, true);
					break;
				}
				return reader;
			}

			/// <summary>
			/// The helpers below cast their object arguments to the expected types, so an argument
			/// of the wrong type throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AppendLine(object writer, object line)
			{
				((CsvWriter)writer).XJRXwwZtiM((string)line);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AdvanceEnumerator(object enumerator)
			{
				return ((IEnumerator)enumerator).MoveNext();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object disposable)
			{
				((IDisposable)disposable).Dispose();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionAt(object node, int index)
			{
				return ((ConfigNode)node).gx33I0bUfd(index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionName(object section)
			{
				return ((ConfigElement)section).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSectionValue(object section)
			{
				return ((ConfigElement)section).gVy3m8KZtG();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddEntry(object writer, object name, object comment)
			{
				((CsvWriter)writer).ppWXWhmKnG((string)name, (string)comment);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEntryKey(object entry)
			{
				// GetEntryKey returns the entry's GetValue result and GetEntryValue its GetComment
				// result; Save passes them in that order after entry.Name.
				return ((FieldEntry)entry).GetValue();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetEntryValue(object entry)
			{
				return ((FieldEntry)entry).GetComment();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetEntryCount(object section)
			{
				return ((ConfigElement)section).Fip3lZe4g2();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FinishEntry(object writer)
			{
				((CsvWriter)writer).DxLX1fKVri();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseWriter(object writer)
			{
				((TextWriter)writer).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static TokenKind GetTokenKind(object reader)
			{
				return ((IniReader)reader).GetTokenKind();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetValue(object reader)
			{
				// Returns the reader's GetComment result; ProcessToken uses it both as the text of
				// Empty lines and as a section's value.
				return ((IniReader)reader).GetComment();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int AddLine(object list, object line)
			{
				// Returns the index at which ArrayList.Add stored the line; ProcessToken ignores
				// it.
				return ((ArrayList)list).Add(line);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AppendToSection(object section, object line)
			{
				((ConfigElement)section).Ae7XPgW8O8((string)line);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetName(object reader)
			{
				return ((IniReader)reader).Name;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FindSection(object node, object name)
			{
				return ((ConfigNode)node).wt93J26867((string)name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddName(object node, object name)
			{
				((ConfigNode)node).JIDXrTkO07((string)name);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddSection(object node, object section)
			{
				((ConfigNode)node).eORXc8b9QX((ConfigElement)section);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AddRecord(object section, object name, object value, object comment)
			{
				((ConfigElement)section).KgGXZkD94F((string)name, (string)value, (string)comment);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Advance(object reader)
			{
				((IniReader)reader).CloseReader();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetFlag(object reader, bool value)
			{
				((IniReader)reader).SetSkipWhitespace(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SplitLine(object reader, object separators)
			{
				((IniReader)reader).SetSeparators((char[])separators);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SetCommentMode(object reader, bool value)
			{
				((IniReader)reader).SetIsEscaped(value);
			}
		}
	}
}

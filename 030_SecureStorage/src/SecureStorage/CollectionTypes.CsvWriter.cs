/*
 * Two helpers live here: a writer that emits a sectioned key-value text format to a TextWriter,
 * and a dictionary that remembers insertion order. The writer tracks a WriterState: Start becomes
 * BeforeFirstSection on a blank or comment line, and becomes Section once a header is written; key
 * lines are refused until a section exists. Every line goes through WriteLine, which appends the
 * terminator set in the constructor. The dictionary keeps each entry twice, in a Hashtable for
 * lookup by key and in an ArrayList of DictionaryEntry for position, and its setters update both
 * so they stay in step.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace SecureStorage
{
	internal sealed partial class CollectionTypes
	{
		internal partial class CsvWriter : IDisposable
		{
			public bool QuoteValues
			{
				set
				{
					U0jkkpXEkD = value;
				}
			}

			public WriterState State
			{
				get
				{
					return V9BkSJ5fDC;
				}
			}

			public char CommentChar
			{
				get
				{
					return tFNkdEUKE4;
				}
				set
				{
					tFNkdEUKE4 = value;
				}
			}

			public char AssignmentChar
			{
				get
				{
					return Nb2k0pWTYj;
				}
				set
				{
					Nb2k0pWTYj = value;
				}
			}

			public Stream BaseStream
			{
				get
				{
					return zVykQ6NAEJ;
				}
			}

			/// <summary>
			/// Defaults are ';' for comments and '=' for assignment. BaseStream is captured only
			/// when the writer is a StreamWriter and stays null otherwise.
			/// </summary>
			public CsvWriter(TextWriter writer)
			{
				tFNkdEUKE4 = ';';
				Nb2k0pWTYj = '=';
				NrYksSb8AK = GetResourceString(3284);
				hOXkJhFVXJ = new StringBuilder();
				ccqkLIjslk = writer;
				StreamWriter streamWriter = writer as StreamWriter;
				if (streamWriter != null)
				{
					zVykQ6NAEJ = streamWriter.BaseStream;
				}
			}

			public void Close()
			{
				ccqkLIjslk.Close();
				// After this every write method throws through ThrowIfClosed.
				V9BkSJ5fDC = WriterState.Closed;
			}

			public void Flush()
			{
				ccqkLIjslk.Flush();
			}

			public override string ToString()
			{
				return ccqkLIjslk.ToString();
			}

			public void WriteSection(string name)
			{
				ThrowIfClosed();
				V9BkSJ5fDC = WriterState.Section;
				WriteLine(GetResourceString(3292) + name + GetResourceString(3298));
			}

			public void WriteSection(string name, string comment)
			{
				ThrowIfClosed();
				V9BkSJ5fDC = WriterState.Section;
				WriteLine(GetResourceString(3292) + name + GetResourceString(3298) + FormatComment(comment));
			}

			public void WriteKey(string key, string value)
			{
				// Throws in Start or BeforeFirstSection, so WriteSection must come before any key.
				ValidateKeyWrite();
				// With defaults, key "a" and value "b" give "a", the 320 string, "=", the 320
				// string, "b", then the line terminator.
				WriteLine(key + GetResourceString(320) + Nb2k0pWTYj + GetResourceString(320) + FormatValue(value));
			}

			public void WriteKey(string key, string value, string comment)
			{
				ValidateKeyWrite();
				WriteLine(key + GetResourceString(320) + Nb2k0pWTYj + GetResourceString(320) + FormatValue(value) + FormatComment(comment));
			}

			public void WriteEmpty()
			{
				ThrowIfClosed();
				if (V9BkSJ5fDC == WriterState.Start)
				{
					V9BkSJ5fDC = WriterState.BeforeFirstSection;
				}
				WriteLine("");
			}

			public void WriteEmpty(string comment)
			{
				ThrowIfClosed();
				if (V9BkSJ5fDC == WriterState.Start)
				{
					V9BkSJ5fDC = WriterState.BeforeFirstSection;
				}
				// A null comment writes a blank line instead of a bare comment char.
				if (comment == null)
				{
					WriteLine("");
				}
				else
				{
					WriteLine(tFNkdEUKE4 + GetResourceString(320) + comment);
				}
			}

			public void Dispose()
			{
				Dispose(true);
			}

			protected virtual void Dispose(bool disposing)
			{
				// The flag makes repeated Dispose calls do nothing.
				if (Uw8kEF4PkY)
				{
					return;
				}
				// The writer and captured stream are closed only on explicit disposal, not from
				// the finalizer.
				if (disposing)
				{
					ccqkLIjslk.Close();
					if (zVykQ6NAEJ != null)
					{
						zVykQ6NAEJ.Close();
					}
				}
				Uw8kEF4PkY = true;
				if (disposing)
				{
					GC.SuppressFinalize(this);
				}
			}

			~CsvWriter()
			{
				Dispose(false);
			}

			private string FormatValue(string value)
			{
				if (U0jkkpXEkD)
				{
					// Quotes are added before RemoveInvalidChars runs, so the removal also sees
					// them.
					return RemoveInvalidChars("\"" + value + "\"");
				}
				return RemoveInvalidChars(value);
			}

			private void ValidateKeyWrite()
			{
				ThrowIfClosed();
				switch (V9BkSJ5fDC)
				{
				case WriterState.Start:
				case WriterState.BeforeFirstSection:
					throw new InvalidOperationException(GetResourceString(3304));
				case WriterState.Closed:
					throw new InvalidOperationException(GetResourceString(3366));
				case WriterState.Section:
					return;
				}
			}

			private void ThrowIfClosed()
			{
				if (V9BkSJ5fDC == WriterState.Closed)
				{
					throw new InvalidOperationException(GetResourceString(3366));
				}
			}

			private string FormatComment(string comment)
			{
				if (comment == null)
				{
					// An empty result lets callers append the comment part unconditionally.
					return "";
				}
				return GetResourceString(320) + tFNkdEUKE4 + GetResourceString(320) + comment;
			}

			private void Write(string text)
			{
				// Each write is prefixed with the builder's current content.
				ccqkLIjslk.Write(hOXkJhFVXJ.ToString() + text);
			}

			private void WriteLine(string text)
			{
				Write(text + NrYksSb8AK);
			}

			private string RemoveInvalidChars(string value)
			{
				// Strips every occurrence of the 3410 resource string.
				return value.Replace(GetResourceString(3410), "");
			}

			private static string GetResourceString(int index)
			{
				return (string)Strings.StringTable.AiEZN7enS(index);
			}
		}

		internal sealed partial class OrderedDictionary : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// Key-to-value lookup.
			/// </summary>
			private Hashtable hashIndex;

			/// <summary>
			/// DictionaryEntry items in insertion order; Count comes from here.
			/// </summary>
			private ArrayList orderedEntries;

			public int Count
			{
				get
				{
					return orderedEntries.Count;
				}
			}

			public bool IsFixedSize
			{
				get
				{
					return false;
				}
			}

			public bool IsReadOnly
			{
				get
				{
					return false;
				}
			}

			public bool IsSynchronized
			{
				get
				{
					return false;
				}
			}

			public object this[int index]
			{
				get
				{
					return ((DictionaryEntry)GetListItem(orderedEntries, index)).Value;
				}
				set
				{
					// Both stores are left untouched when the index is outside 0 to Count-1.
					if (index < 0 || index >= Count)
					{
						throw new ArgumentOutOfRangeException((string)GetResourceString(3416));
					}
					DictionaryEntry entry = (DictionaryEntry)GetListItem(orderedEntries, index);
					object key = entry.Key;
					SetListItem(orderedEntries, index, new DictionaryEntry(key, value));
					// The key is unchanged, so only its value changes and the entry keeps its
					// position.
					SetHashItem(hashIndex, key, value);
				}
			}

			public object this[object key]
			{
				get
				{
					return GetHashItem(hashIndex, key);
				}
				set
				{
					// An unknown key goes through Add, which places it last in the order.
					if (!HashContains(hashIndex, key))
					{
						Add(key, value);
						return;
					}
					SetHashItem(hashIndex, key, value);
					// Replacing in place keeps the entry's original position.
					SetListItem(orderedEntries, IndexOfKey(key), new DictionaryEntry(key, value));
				}
			}

			public ICollection Keys
			{
				get
				{
					// A new list is built each call, so later changes to the dictionary do not
					// show in it.
					ArrayList keys = new ArrayList();
					for (int i = 0; i < orderedEntries.Count; i++)
					{
						ListAdd(keys, ((DictionaryEntry)GetListItem(orderedEntries, i)).Key);
					}
					return keys;
				}
			}
		}
	}
}

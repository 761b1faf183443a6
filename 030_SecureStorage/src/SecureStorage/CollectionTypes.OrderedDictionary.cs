/*
 * Keeps key/value pairs in insertion order by pairing a Hashtable used for key lookups with an
 * ArrayList of DictionaryEntry items that records order. Every method that changes the dictionary
 * updates both stores so they stay in step. Contains goes through the hash, while Values,
 * IndexOfKey and the three enumerators walk the list, so they report entries in the order they
 * were added or inserted. OrderedDictionaryEnumerator reads that same list by position rather than
 * a copy. ConfigurationLoader is a separate set of fields with no behavior in this part.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace SecureStorage
{
    internal sealed partial class CollectionTypes
    {
        internal sealed partial class OrderedDictionary :
            IDictionary,
            ICollection,
            IEnumerable
        {
            /// <summary>
            /// Builds a new ArrayList on each call by walking orderedEntries, so values come out in
            /// insertion order; after Add("b", 2) then Add("a", 1) the result is [2, 1]. The
            /// returned list is separate from the dictionary, so adding to it or removing from it
            /// leaves the dictionary unchanged.
            /// </summary>
            public ICollection Values
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    ArrayList values = new ArrayList();
                    for (int i = 0; i < ListCount(this.orderedEntries); i++)
                    {
                        ListAdd(values, ((DictionaryEntry)GetListItem(
                            this.orderedEntries,
                            i)).Value);
                    }
                    return values;
                }
            }
            /// <summary>
            /// Returns the instance itself, so callers that lock on SyncRoot lock on the dictionary
            /// object; no method shown here takes that lock.
            /// </summary>
            public object SyncRoot
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return this; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Add(object key, object value)
            {
                // The hash is updated first because Hashtable.Add throws on a duplicate or null
                // key; the exception then stops the method before the list is touched, so a
                // rejected key leaves both stores unchanged.
                HashAdd(
                    this.hashIndex,
                    key,
                    value);
                ListAdd(
                    this.orderedEntries,
                    new DictionaryEntry(key, value));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Clear()
            {
                // Both stores must be cleared together; clearing only one would leave Contains and
                // enumeration disagreeing about what is stored.
                this.hashIndex.Clear();
                ListClear(this.orderedEntries);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool Contains(object key)
            {
                // Looks only at keys, through the hash, so it does not scan the list.
                return (HashContains(
                    this.hashIndex,
                    key));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyTo(Array array, int index)
            {
                // Copies from the Hashtable, not the ordered list, so entries land in the array in
                // hash order rather than insertion order; the enumerators give insertion order.
                this.hashIndex.CopyTo(array, index);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void CopyEntriesTo(DictionaryEntry[] array, int index)
            {
                // Also copies from the hash, so the DictionaryEntry array is in hash order, not
                // insertion order.
                HashCopyTo(
                    this.hashIndex,
                    array,
                    index);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Insert2(int index, object k, object v)
            {
                // Accepts index equal to Count, which appends at the end; with 3 entries, 0
                // through 3 pass and 4 throws. The message text comes from the string table
                // through GetResourceString.
                if (index < 0 || index > this.Count)
                    throw (new ArgumentOutOfRangeException(
                        (string)GetResourceString(3416)));
                // Adding to the hash before inserting into the list means a duplicate key throws
                // with the list still unchanged, keeping both stores the same size.
                HashAdd(this.hashIndex, k, v);
                ListInsert(
                    this.orderedEntries,
                    index,
                    new DictionaryEntry(k, v));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Remove(object k)
            {
                // A missing key is not an error: Hashtable.Remove does nothing for it and
                // IndexOfKey then returns -1, so the list is left alone.
                this.hashIndex.Remove(k);
                // Finding the position is a linear scan of the list, so Remove costs time in
                // proportion to the number of entries.
                int index = this.IndexOfKey(k);
                if (index >= 0)
                    this.orderedEntries.RemoveAt(index);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void RemoveAt2(int index)
            {
                // Compares against Count before any store is changed, so an index past the end
                // throws with both stores intact.
                if (index >= this.Count)
                    throw (new ArgumentOutOfRangeException(
                        (string)GetResourceString(3416)));
                // The key is read from the list at index before that slot is removed; reading it
                // afterwards would pick up the next entry's key and remove the wrong hash entry.
                HashRemove(
                    this.hashIndex,
                    ((DictionaryEntry)GetListItem(
                        this.orderedEntries,
                        index)).Key);
                ListRemoveAt(
                    this.orderedEntries,
                    index);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public IEnumerator GetOrderedEnumerator()
            {
                // Passes the live list, not a copy, so the enumerator sees later changes to the
                // dictionary.
                return (new CollectionTypes.OrderedDictionaryEnumerator(this.orderedEntries));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            IDictionaryEnumerator IDictionary.GetEnumerator()
            {
                return (new OrderedDictionaryEnumerator(orderedEntries));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            IEnumerator IEnumerable.GetEnumerator()
            {
                return (new OrderedDictionaryEnumerator(orderedEntries));
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private int IndexOfKey(object key)
            {
                // Scans in order and returns the first slot whose stored key's Equals matches.
                // Because HashAdd rejects duplicate keys, at most one slot can match; -1 means the
                // key is absent.
                for (int i = 0; i < ListCount(this.orderedEntries); i++)
                {
                    DictionaryEntry entry = (DictionaryEntry)GetListItem(
                        this.orderedEntries,
                        i);
                    if (entry.Key.Equals(key))
                        return (i);
                }
                return (-1);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OrderedDictionary()
            {
                // Both stores are created here because every other member dereferences them
                // without a null check.
                this.hashIndex = (new Hashtable());
                this.orderedEntries = (new ArrayList());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetListItem(object list, int index)
            {
                // The parameter is typed object and cast here, so passing anything but an
                // ArrayList throws InvalidCastException; the other static helpers cast the same
                // way.
                return (((ArrayList)list)[index]);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int id)
            {
                // Looks up display text in the string table by numeric id; this is how Insert2 and
                // RemoveAt2 get their exception messages.
                return (Strings.StringTable.GetString(id));
            }

            /// <summary>
            /// The ArrayList indexer only replaces an existing slot; it throws for an index outside
            /// 0 through Count minus one rather than growing the list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetListItem(
                object list,
                int index,
                object value)
            {
                ((ArrayList)list)[index] = value;
            }

            /// <summary>
            /// Unlike HashAdd, the indexer adds a missing key or replaces the value of an existing
            /// one without throwing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetHashItem(
                object table,
                object key,
                object value)
            {
                ((Hashtable)table)[key] = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetHashItem(object table, object key)
            {
                // The Hashtable indexer returns null for a missing key instead of throwing, so a
                // null result cannot tell a missing key from a stored null.
                return (((Hashtable)table)[key]);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool HashContains(object table, object key)
            {
                return (((Hashtable)table).Contains(key));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ListAdd(object list, object value)
            {
                // Returns the index at which the item was appended, which is the list's Count
                // before the call.
                return (((ArrayList)list).Add(value));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ListCount(object list)
            {
                return (((ArrayList)list).Count);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void HashAdd(
                object table,
                object key,
                object value)
            {
                ((Hashtable)table).Add(key, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ListClear(object list)
            {
                ((ArrayList)list).Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void HashCopyTo(
                object table,
                object array,
                int index)
            {
                ((Hashtable)table).CopyTo((Array)array, index);
            }

            /// <summary>
            /// Shifts the item at index and every later item up one slot.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ListInsert(
                object list,
                int index,
                object value)
            {
                ((ArrayList)list).Insert(index, value);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void HashRemove(object table, object key)
            {
                ((Hashtable)table).Remove(key);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ListRemoveAt(object list, int index)
            {
                ((ArrayList)list).RemoveAt(index);
            }
        }

        internal sealed class OrderedDictionaryEnumerator :
            IDictionaryEnumerator,
            IEnumerator
        {
            /// <summary>
            /// Minus one means before the first entry; Current and Entry throw until MoveNext has
            /// moved it to a valid slot.
            /// </summary>
            private int position;
            /// <summary>
            /// The same ArrayList the dictionary holds, assigned by reference, so the enumerator
            /// reads entries as they are at each call.
            /// </summary>
            private ArrayList entries;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal OrderedDictionaryEnumerator(ArrayList list)
            {
                // Starting at -1 lets the first MoveNext land on slot 0.
                this.position = -1;
                this.entries = list;
            }
            object System.Collections.IEnumerator.Current
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    // Throws both before the first MoveNext and after MoveNext has returned false.
                    if ((this.position < 0) ||
                        (this.position >= ListCountOf(this.entries)))
                        throw (new InvalidOperationException());
                    return (ListItemAt(
                        this.entries,
                        this.position));
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DictionaryEntry GetCurrentEntry()
            {
                if ((this.position < 0) ||
                    (this.position >= this.entries.Count))
                    throw (new InvalidOperationException());
                // Entries are stored as DictionaryEntry, so this cast matches what Add and Insert2
                // put in the list.
                return ((DictionaryEntry)this.entries[this.position]);
            }
            public DictionaryEntry Entry
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (GetCurrentEntry()); }
            }
            /// <summary>
            /// Goes through Entry, so the same range check applies and Key throws outside a valid
            /// position.
            /// </summary>
            public object Key
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (Entry.Key); }
            }
            public object Value
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (Entry.Value); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool MoveNext()
            {
                // Increments on every call, even past the end; with 2 entries, calls return true
                // at 0, true at 1, false at 2, and false again at 3. Because the list is read
                // live, an entry appended during enumeration is reached by later calls.
                this.position++;
                if (this.position >= ListCountOf(this.entries))
                    return (false);
                return (true);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Reset()
            {
                // Puts the enumerator back before the first entry, so the next MoveNext starts
                // again at slot 0.
                this.position = -1;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ListCountOf(object list)
            {
                return (((ArrayList)list).Count);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ListItemAt(object list, int index)
            {
                return (((ArrayList)list)[index]);
            }
        }

        internal sealed partial class ConfigurationLoader
        {
            /// <summary>
            /// No code in this part reads or sets these fields, so each bool, string, int, DateTime
            /// and Color field keeps its type default until assigned: false, null, 0,
            /// DateTime.MinValue or Color.Empty.
            /// </summary>
            public bool OptionFlag01;
            public bool IsPrimaryEnabled;
            public bool OptionFlag03;
            public bool IsProtected;
            public bool OptionFlag05;
            public string OptionText01;
            public string OptionText02;
            public string OptionText03;
            public string OptionText04;
            public bool OptionFlag06;
            public string OptionText05;
            public bool OptionFlag07;
            public bool OptionFlag08;
            public bool OptionFlag09;
            public bool IsServerEnabled;
            public bool OptionFlag11;
            public bool IsAutoSyncEnabled;
            public bool OptionFlag13;
            public bool IsLoggingEnabled;
            public bool OptionFlag15;
            public bool OptionFlag16;
            public bool OptionFlag17;
            public bool OptionFlag18;
            public bool OptionFlag19;
            public bool OptionFlag20;
            public bool OptionFlag21;
            public bool IsCacheEnabled;
            public bool IsCompressionEnabled;
            public bool OptionFlag24;
            public bool OptionFlag25;
            public bool OptionFlag26;
            public bool OptionFlag27;
            public bool OptionFlag28;
            public bool IsEncryptionEnabled;
            public bool OptionFlag30;
            public int OptionNumber01;
            public bool OptionFlag31;
            public bool IsRetryEnabled;
            public string ConfigPath;
            public string ConfigFolder;
            public string ApiKey;
            public bool OptionFlag33;
            public bool OptionFlag34;
            public bool OptionFlag35;
            public bool OptionFlag36;
            public bool OptionFlag37;
            public bool IsLocaleSet;
            public bool IsUnicodeEnabled;
            public bool IsDebugMode;
            internal CollectionTypes.ByteEncryptor ChartStyleSetting;
            public string ClientId;
            public string ClientSecret;
            public string AccessToken;
            public string Label;
            public string OptionText13;
            public string OptionText14;
            public string OptionText15;
            public string OptionText16;
            public bool IsProxyEnabled;
            public bool IsTlsEnabled;
            public bool OptionFlag43;
            public bool IsCertificateValidated;
            public bool IsStrictMode;
            public bool IsFirstRun;
            public bool OptionFlag47;
            public DateTime LastUpdated;
            public string OptionText17;
            public bool OptionFlag48;
            public bool IsActive;
            public bool AllowOffline;
            public bool AllowTrial;
            public bool AllowExport;
            public bool OptionFlag53;
            public bool OptionFlag54;
            public int OptionNumber02;
            public int OptionNumber03;
            public bool OptionFlag55;
            public Versioning.Revision Revision;
            public int OptionNumber04;
            public int OptionNumber05;
            public int Level;
            public int Priority;
            public bool IsCustomPath;
            public string OptionText18;
            public string Comment;
            public bool IsHidden;
            public bool IsReadOnly3;
            public bool IsTemporary;
            public string FilePath;
            public string FileExtension;
            public string BackupPath;
            public string ArchivePath;
            public string ExportFormat;
            public string ImportFormat;
            public Color PrimaryColor;
            public Color AccentColor;
            public bool IsDefault;
            public bool IsEnabled2;
            /// <summary>
            /// A byte array field, so it stays null until assigned rather than holding an empty
            /// array.
            /// </summary>
            public byte[] Checksum;
            public bool AllowLegacy;
            public bool IsCompressed;
            public CollectionTypes.Appearance BorderStyleSetting;
            public string Label2;
            public bool IsExpired;
            public DateTime CreatedAt;
            public bool IsReadOnly2;
            public Versioning.Revision Edition;
            public int OptionNumber06;
            /// <summary>
            /// Null until assigned, not an empty table, so code reading it must create or assign a
            /// Hashtable first.
            /// </summary>
            public Hashtable Attributes;
            public bool OptionFlag66;
            internal byte[] OptionData02;
        }
    }
}

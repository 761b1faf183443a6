/*
 * Reads INI-style text one line at a time and exposes the current token through accessors: its
 * kind, name, value and comment, plus the line and column position. An IniReader wraps a
 * TextReader, either a StreamReader opened from a path or one the caller supplies. TryReadEntry
 * reads a single line while the state is neither EndOfFile nor Closed. MoveNextEntry builds on it
 * to skip forward to the next section, and TryReadKeyValue builds on it to step through the keys
 * of the current section. IniParseException can record a reader's line and column when it is
 * serialized, and FieldEntry holds one parsed kind, name, value and comment.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;


namespace SecureStorage
{
    internal sealed partial class CollectionTypes
    {
        internal sealed partial class IniParseException : SystemException
        {
            /// <summary>
            /// Calls the base implementation first so the standard exception fields are stored.
            /// Only when the reader field is non-null does it add that reader's current line and
            /// column, under names looked up in the string table.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                base.GetObjectData(info, context);
                if (reader != null)
                {
                    info.AddValue((string)GetResourceString(2848), reader.GetLineNumber());
                    info.AddValue((string)GetResourceString(2872), reader.GetColumnNumber());
                }
            }

            /// <summary>
            /// Takes an untyped argument and casts it, so passing anything other than an IniReader
            /// throws InvalidCastException, and passing null throws NullReferenceException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetColumnOf(object source)
            {
                return ((IniReader)source).GetColumnNumber();
            }

            /// <summary>
            /// Uses the same cast as GetColumnOf, so a non-IniReader argument throws
            /// InvalidCastException and a null argument throws NullReferenceException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetLineOf(object source)
            {
                return ((IniReader)source).GetLineNumber();
            }

            /// <summary>
            /// Casts the argument to Exception before reading Message, so any other type throws
            /// InvalidCastException.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetExceptionMessage(object exception)
            {
                return ((Exception)exception).Message;
            }

            /// <summary>
            /// All user-visible text in this file comes through here: the serialization field names
            /// and the SetSeparators error message. Each is looked up by numeric id in
            /// Strings.StringTable.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int id)
            {
                return Strings.StringTable.GetString(id);
            }
        }

        internal partial class IniReader : IDisposable
        {
            /// <summary>
            /// Starts at 1 in both constructors, so positions are 1-based; GetLineNumber and
            /// GetObjectData report it as is.
            /// </summary>
            private int lineNumber;

            /// <summary>
            /// Starts at 1 in both constructors and is reported by GetColumnNumber and
            /// GetObjectData.
            /// </summary>
            private int columnNumber;

            /// <summary>
            /// Starts as Empty. MoveNextEntry and TryReadKeyValue inspect it after every
            /// TryReadEntry call to decide whether to stop.
            /// </summary>
            private TokenKind tokenKind;

            /// <summary>
            /// The reader owns this object, even one supplied by the caller: CloseReader and
            /// Dispose both close it.
            /// </summary>
            private TextReader reader;

            private bool atEnd;

            /// <summary>
            /// Name builds a new string from this builder on every call, so repeated calls allocate
            /// each time.
            /// </summary>
            private StringBuilder nameBuilder;

            private StringBuilder valueBuilder;

            private StringBuilder commentBuilder;

            /// <summary>
            /// Starts as Initial. TryReadEntry sets it to Interactive, and CloseReader sets it to
            /// Closed. Once it is EndOfFile or Closed, TryReadEntry stops reading and returns
            /// false.
            /// </summary>
            private ReaderState state;

            /// <summary>
            /// Separates "no comment" from "empty comment". When it is false, GetComment returns
            /// null even if commentBuilder holds text.
            /// </summary>
            private bool hasComment;

            /// <summary>
            /// Set by the first Dispose call so that later calls, including the one from the
            /// finalizer, do nothing.
            /// </summary>
            private bool isDisposed;

            private bool isEscaped;

            private bool skipWhitespace;

            /// <summary>
            /// Both constructors set this to a single ';'.
            /// </summary>
            private char[] commentDelimiters;

            /// <summary>
            /// Both constructors set this to a single '='. SetSeparators can replace it with any
            /// non-empty array.
            /// </summary>
            private char[] separators;

            public string Name
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return nameBuilder.ToString();
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public string GetValue()
            {
                return valueBuilder.ToString();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public TokenKind GetTokenKind()
            {
                return tokenKind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public string GetComment()
            {

                return (hasComment) ? commentBuilder.ToString() : (string)null;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public int GetLineNumber()
            {
                return lineNumber;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public int GetColumnNumber()
            {
                return columnNumber;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetAtEnd()
            {
                return atEnd;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetAtEnd(bool value)
            {
                atEnd = value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public ReaderState GetState()
            {
                return state;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetIsEscaped()
            {
                return isEscaped;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetIsEscaped(bool value)
            {
                isEscaped = value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public bool GetSkipWhitespace()
            {
                return skipWhitespace;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetSkipWhitespace(bool value)
            {
                skipWhitespace = value;
            }

            /// <summary>
            /// Field setup matches the TextReader constructor, only in a different order.
            /// StreamReader opens the file immediately, so a missing or inaccessible path throws
            /// here rather than on the first read.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IniReader(string filePath)
            {
                lineNumber = 1;
                columnNumber = 1;
                tokenKind = TokenKind.Empty;
                skipWhitespace = true;
                commentDelimiters = new char[1]
                {
                    ';'
                };
                state = ReaderState.Initial;
                nameBuilder = new StringBuilder();
                valueBuilder = new StringBuilder();
                commentBuilder = new StringBuilder();
                separators = new char[1]
                {
                    '='
                };
                reader = new StreamReader(filePath);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IniReader(TextReader textReader)
            {
                lineNumber = 1;
                columnNumber = 1;
                tokenKind = TokenKind.Empty;
                commentDelimiters = new char[1] { ';' };
                state = ReaderState.Initial;
                nameBuilder = new StringBuilder();
                valueBuilder = new StringBuilder();
                commentBuilder = new StringBuilder();
                separators = new char[1] { '=' };
                skipWhitespace = true;
                reader = textReader;
            }

            /// <summary>
            /// Returns false without touching the reader once the state is EndOfFile or Closed.
            /// Otherwise it marks the state Interactive and returns whatever ReadNextLine reports,
            /// so calling it after CloseReader just returns false.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool TryReadEntry()
            {
                bool result = false;

                if (state != ReaderState.EndOfFile && state != ReaderState.Closed)
                {
                    state = ReaderState.Interactive;
                    result = ReadNextLine();
                }

                return result;
            }

            /// <summary>
            /// Keeps reading until the current token is a Section or a read fails. It returns true
            /// only when stopped on a section. For example, given the lines "a=1", "; note", "[s]",
            /// it consumes all three and returns true with tokenKind Section.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool MoveNextEntry()
            {
                bool result = false;

                while (true)
                {
                    result = TryReadEntry();
                    if (tokenKind == TokenKind.Section || !result)
                    {
                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// Stops on the first Key token and returns true. On a Section it returns false even
            /// though the read succeeded, which ends a loop over one section's keys. By then the
            /// section line has been consumed and tokenKind remains Section. For example, "x=1"
            /// then "[t]" gives true, then false.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public bool TryReadKeyValue()
            {
                bool result = false;
                while (true)
                {
                    result = TryReadEntry();

                    if (tokenKind == TokenKind.Section)
                    {
                        result = false;
                        break;
                    }

                    if (tokenKind == TokenKind.Key || !result)
                    {
                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// ResetState runs first, and then the state is set to Closed so every later
            /// TryReadEntry returns false. The isDisposed flag is left unchanged, so a later
            /// Dispose closes the reader again.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void CloseReader()
            {
                ResetState();
                state = ReaderState.Closed;
                if (reader != null)
                {
                    reader.Close();
                }
            }

            /// <summary>
            /// The public disposal entry point passes true so that the finalizer is suppressed
            /// after the reader is closed.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                Dispose(true);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public char[] GetCommentDelimiters()
            {
                return new char[0];
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetCommentDelimiters(char[] delimiters)
            {
            }

            /// <summary>
            /// Returns a copy, so changes a caller makes to the array do not affect the reader.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public char[] GetSeparators()
            {
                char[] array = new char[separators.Length];
                Array.Copy(separators, 0, array, 0, separators.Length);
                return array;
            }

            /// <summary>
            /// An empty array throws ArgumentException, and null throws NullReferenceException when
            /// Length is read. The caller's array is stored without copying, so later edits to it
            /// change the separators the reader holds.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void SetSeparators(char[] value)
            {
                if (value.Length < 1)
                {
                    throw new ArgumentException((string)IniParseException.GetResourceString(2900));
                }
                separators = value;
            }

            /// <summary>
            /// The reader is closed on both paths, explicit and finalizer. Only the explicit path
            /// (disposing true) calls GC.SuppressFinalize. The isDisposed guard makes any second
            /// call a no-op.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected virtual void Dispose(bool disposing)
            {
                if (!isDisposed)
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    isDisposed = true;

                    if (disposing)
                    {
                        GC.SuppressFinalize(this);
                    }
                }
            }

            /// <summary>
            /// Runs only if Dispose was never called, because Dispose(true) suppresses
            /// finalization. It passes false so that SuppressFinalize is skipped.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            ~IniReader()
            {
                Dispose(false);
            }
        }

        /// <summary>
        /// Holds one parsed item. The field initializers give the defaults (kind Empty, key and
        /// value empty strings, comment null), but the only constructor overwrites all four with
        /// its arguments.
        /// </summary>
        internal class FieldEntry
        {
            private TokenKind kind = TokenKind.Empty;

            private string key = "";

            private string value = "";

            private string comment;

            public string Name
            {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                get
                {
                    return key;
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public TokenKind GetKind()
            {
                return kind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetKind(TokenKind newKind)
            {
                kind = newKind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public string GetValue()
            {
                return value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetValue(string newValue)
            {
                value = newValue;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public string GetComment()
            {
                return comment;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [System.Runtime.CompilerServices.SpecialName]
            public void SetComment(string newComment)
            {
                comment = newComment;
            }

            /// <summary>
            /// Stores the arguments as given, null included. Name returns the name argument, and
            /// the setters can replace everything except the name afterwards.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal FieldEntry(string name, string value, TokenKind kind, string comment)
            {
                key = name;
                this.value = value;
                this.kind = kind;
                this.comment = comment;
            }
        }
    }
}

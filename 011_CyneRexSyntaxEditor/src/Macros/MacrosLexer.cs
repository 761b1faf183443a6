/*
 * Splits macro text into tokens for an Actipro syntax editor, one token per GetNextToken call. It
 * uses static name tables plus instance flags that carry context from one token to the next. "{-"
 * and "-}" bracket a macro, and "{name}" forms a key. A dot after a keyword or after the android
 * key token hands the following name to a later call. A character that matches nothing is pushed
 * back and reported as no match.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Lexing.Implementation;
using System.Collections;
using System.Collections.Generic;

namespace CyneRex.SyntaxEditor.Macros
{
		internal class MacrosLexer : MergableLexerBase
		{
				/// <summary>
				/// These tables are static, so every instance shares them; the first constructor to
				/// find all three empty fills them.
				/// </summary>
				public static Hashtable Keys = new Hashtable();
				public static Hashtable AndroidKeys = new Hashtable();
				public static Dictionary<string, int> Keywords = new Dictionary<string, int>();
				/// <summary>
				/// fieldParse and androidKeyParse are set by a dot and consumed by the next call;
				/// wasKeyWord and wasAndroidKey are recomputed after every read, so they describe
				/// only the previous token.
				/// </summary>
				private bool fieldParse;
				private bool androidKeyParse;
				/// <summary>
				/// Set only by "{-"; whitespace and operator tokens clear it, so a keyword must
				/// follow "{-" directly.
				/// </summary>
				private bool wasMacrosStart;
				private bool wasKeyWord;
				private bool wasAndroidKey;
				/// <summary>
				/// When false, ParseIdentifier lowercases text before the keyword lookup; ParseKey
				/// ignores this setting.
				/// </summary>
				private bool caseSensitive;

				private LexicalStateCollection lexicalStates;
				public MacrosLexer(bool isCaseSensitive)
				{
						caseSensitive = isCaseSensitive;
						LexicalStateIdProviderCore = new MacrosLexicalStateId();
						TokenIdProviderCore = new MacrosTokenId();
						ProgrammaticLexicalState defaultLexicalState;

						// Ids 28–38 go to Keywords, 41–61 to Keys and 63 to AndroidKeys, each
						// keyed by the name GetKey returns for that id.
						if (Keywords.Count == 0 && Keys.Count == 0 && AndroidKeys.Count == 0)
						{
								for (int id = TokenIdProviderCore.MinId; id <= TokenIdProviderCore.MaxId; id++)
								{
										if (id > 27 && id < 39) Keywords.Add(TokenIdProviderCore.GetKey(id), id);
										if (id > 40 && id < 62) Keys.Add(TokenIdProviderCore.GetKey(id), id);
										if (id == 63) AndroidKeys.Add(TokenIdProviderCore.GetKey(id), id);
								}
						}
						// The only state, id 1, matching MacrosLexicalStateId.Default.
						defaultLexicalState = new ProgrammaticLexicalState(1, "Default");

						this.lexicalStates = new LexicalStateCollection(this) { defaultLexicalState };
						base.DefaultLexicalStateCore = defaultLexicalState;
				}

				public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions()
				{
						return this.lexicalStates.GetAllLexicalStateTransitions();
				}

				public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState)
				{
						try
						{
								int tokenKey;
								char ch = reader.Read();
								// A dot on the previous call stepped back and set one of these
								// flags, so ch is that dot again and it becomes part of the field
								// or android key token.
								if (fieldParse || androidKeyParse)
								{
										tokenKey = MacrosTokenId.Identifier;
										if (fieldParse)
										{
												tokenKey = ParseField(reader, ch);
												fieldParse = false;
										}
										if (androidKeyParse)
										{
												tokenKey = ParseAndroidKey(reader, ch);
												androidKeyParse = false;
										}
								}
								else if (char.IsLetter(ch) || ch == '_' || ch == '/')
								{
										tokenKey = ParseIdentifier(reader, ch, wasMacrosStart);
								}
								else if (char.IsWhiteSpace(ch) && ch != '\n')
								{
										// Whitespace runs merge into one token but stop before a
										// newline, which gets its own LineTerminator token.
										while (reader.Peek() != '\n' && char.IsWhiteSpace(reader.Peek()))
										{
												reader.Read();
										}
										tokenKey = MacrosTokenId.Whitespace;
										wasMacrosStart = false;
								}
								else
								{
										// -2 means no match; any path leaving it unchanged ends
										// with one character pushed back.
										tokenKey = -2;
										switch (ch)
										{
												case '.':
														char next = reader.Peek();
														// After a keyword, ".name" sets fieldParse and
														// returns no match for now; after the android key
														// token it sets androidKeyParse; any other dot
														// before a name gets the Comma id.
														if (next != '-' && next != '.' && next != 0)
														{
																if (wasKeyWord && (char.IsLetter(next) || char.IsDigit(next) || next == '_'))
																{
																		fieldParse = true;
																}
																else if (wasAndroidKey && (char.IsLetter(next) || char.IsDigit(next) || next == '_'))
																{
																		androidKeyParse = true;
																}
																else
																{
																		tokenKey = MacrosTokenId.Comma;
																}
														}
														else
														{
																wasMacrosStart = wasAndroidKey = wasKeyWord = false;
														}
														break;

												case ',':
														tokenKey = MacrosTokenId.Comma;
														wasMacrosStart = false;
														break;

												case '(':
														tokenKey = MacrosTokenId.OpenParenthesis;
														wasMacrosStart = false;
														break;

												case ')':
														tokenKey = MacrosTokenId.CloseParenthesis;
														wasMacrosStart = false;
														break;

												case ';':
														tokenKey = MacrosTokenId.SemiColon;
														wasMacrosStart = false;
														break;

												case '\n':
														tokenKey = MacrosTokenId.LineTerminator;
														wasMacrosStart = false;
														break;

												case '{':
														tokenKey = MacrosTokenId.OpenCurlyBrace;
														// "{-" opens a macro and arms keyword matching; "{"
														// plus a letter goes to ParseKey.
														if (reader.Peek() == '-')
														{
																reader.Read();
																tokenKey = MacrosTokenId.MacrosStart;
																wasMacrosStart = true;
														}
														else
														{
																if (char.IsLetter(reader.Peek()))
																{
																		reader.Read();
																		tokenKey = ParseKey(reader);
																}
																wasMacrosStart = false;
														}
														break;
												case '}':
														tokenKey = MacrosTokenId.CloseCurlyBrace;
														wasMacrosStart = false;
														break;

												case '=':
														if (reader.Peek() == '=')
														{
																reader.Read();
																tokenKey = MacrosTokenId.Equality;
														}
														else
														{
																tokenKey = MacrosTokenId.Assignment;
														}
														wasMacrosStart = false;
														break;

												// A '!' not followed by '=' stays -2.
												case '!':
														if (reader.Peek() == '=')
														{
																reader.Read();
																tokenKey = MacrosTokenId.Inequality;
														}
														wasMacrosStart = false;
														break;

												case '+':
														tokenKey = MacrosTokenId.Addition;
														wasMacrosStart = false;
														break;

												case '-':
														tokenKey = MacrosTokenId.Subtraction;
														// "-}" becomes one MacrosEnd token; a lone '-' is
														// Subtraction.
														if (reader.Peek() == '}')
														{
																reader.Read();
																tokenKey = MacrosTokenId.MacrosEnd;
																wasMacrosStart = false;
														}
														wasMacrosStart = false;
														break;

												case '*':
														tokenKey = MacrosTokenId.Multiplication;
														wasMacrosStart = false;
														break;

												default:
														if (ch >= '0' && ch <= '9')
														{
																tokenKey = ParseNumber(reader, ch);
																wasMacrosStart = false;
														}
														wasMacrosStart = false;
														break;
										}
								}
								// A following dot reads these to choose between field and android
								// key parsing.
								wasKeyWord = tokenKey > 27 && tokenKey < 39 ? true : false;
								wasAndroidKey = tokenKey == MacrosTokenId.AndroidKeys;

								if (tokenKey != -2)
								{
										return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(lexicalState, tokenKey));
								}
								reader.ReadReverse();
								return new MergableLexerResult(MatchType.NoMatch, null);
						}
						finally
						{
								// Reaching the end clears these two flags, so a later pass does
								// not start in keyword context.
								if (reader.IsAtEnd)
								{
										wasMacrosStart = false;
										wasKeyWord = false;
								}
						}

				}

				/// <summary>
				/// ch is the dot, and the first Read consumes the name character the dot case
				/// already checked. The name ends at "-}", which is left for MacrosEnd, or at the
				/// end of text, giving Variable. A '-' not before '}' is stepped back over and
				/// gives -2. Any other character rewinds to just after the nearest earlier dot,
				/// then skips forward to the next '-' or the end, also giving -2. Example:
				/// ".field-}" yields Variable for ".field".
				/// </summary>
				protected int ParseField(ITextBufferReader reader, char ch)
				{
						reader.Read();
						if (char.IsWhiteSpace(ch))
								return MacrosTokenId.Whitespace;

						while (!reader.IsAtEnd)
						{
								char current = reader.Read();
								if (char.IsLetterOrDigit(current) || current == '_')
								{
										continue;
								}
								if (current == '-')
								{
										if (reader.Peek() == '}')
										{
												reader.ReadReverse();
												break;
										}
										reader.ReadReverse();
										return -2;
								}
								while (reader.PeekReverse() != '.' && !reader.IsAtStart)
								{
										reader.ReadReverse();
								}
								while (!reader.IsAtEnd && reader.Peek() != '-')
								{
										reader.Read();
								}
								return -2;
						}
						wasKeyWord = false;
						return MacrosTokenId.Variable;
				}

				/// <summary>
				/// ch is the dot; reading stops after a '}', which is then included, or before any
				/// other non-name character, and the result is always id 64.
				/// </summary>
				protected int ParseAndroidKey(ITextBufferReader reader, char ch)
				{
						reader.Read();
						if (char.IsWhiteSpace(ch))
								return MacrosTokenId.Whitespace;

						while (!reader.IsAtEnd)
						{
								char current = reader.Read();
								if (current == '}')
								{
										break;
								}
								if (!char.IsLetterOrDigit(current) && current != '_')
								{
										reader.ReadReverse();
										break;
								}
						}
						wasAndroidKey = false;
						return 64;
				}

				/// <summary>
				/// '{' and the first letter are already read, so start is that letter and the brace
				/// stays out of the lookup. An android key name returns before its dot, letting
				/// ".name}" go to ParseAndroidKey next. A Keys match swallows a directly following
				/// '}'. Lookups are case sensitive.
				/// </summary>
				protected int ParseKey(ITextBufferReader reader)
				{
						int start = reader.Offset - 1;
						while (!reader.IsAtEnd || reader.Peek() == '}')
						{
								char current = reader.Read();
								if (!char.IsLetterOrDigit(current) && current != '_')
								{
										reader.ReadReverse();
										break;
								}
						}
						if (reader.GetSubstring(start, reader.Offset - start) == TokenIdProviderCore.GetKey(MacrosTokenId.AndroidKeys))
						{
								return MacrosTokenId.AndroidKeys;
						}

						object keyFound = Keys[reader.GetSubstring(start, reader.Offset - start)];
						if (keyFound != null)
						{
								if (reader.Peek() == '}')
								{
										reader.Read();
								}
								return (int)keyFound;
						}

						return MacrosTokenId.Identifier;
				}

				/// <summary>
				/// start is the position of ch, which is already read. A name can be a keyword only
				/// if it starts with a letter or '/' and comes right after "{-". In the
				/// case-insensitive mode it is lowercased first, so only lowercase Keywords entries
				/// can match.
				/// </summary>
				protected virtual int ParseIdentifier(ITextBufferReader reader, char ch, bool macrosStart)
				{
						int start = reader.Offset - 1;

						while (!reader.IsAtEnd)
						{
								char current = reader.Read();
								if (!char.IsLetterOrDigit(current) && current != '_' && current != '/')
								{
										reader.ReadReverse();
										break;
								}
						}
						if (char.IsLetter(ch) || ch == '/')
						{
								string keyWord = reader.GetSubstring(start, reader.Offset - start);

								if (!caseSensitive)
								{
										keyWord = keyWord.ToLowerInvariant();
								}

								if (Keywords.TryGetValue(keyWord, out int value) && macrosStart)
								{
										return value;
								}
						}
						return MacrosTokenId.Identifier;
				}

				/// <summary>
				/// char.IsNumber also accepts non-ASCII digits, and there is no decimal part:
				/// "12.5" yields Number "12", and the dot is lexed separately.
				/// </summary>
				protected virtual int ParseNumber(ITextBufferReader reader, char ch)
				{
						while (char.IsNumber(reader.Peek()))
						{
								reader.Read();
						}
						return MacrosTokenId.Number;
				}
		}
}

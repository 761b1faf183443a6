/*
 * Defines a SyntaxEditor language for macro text that registers a lexer, token tagger and token id
 * service, and serves as its own completion provider and text-change sink. When the user types
 * ".", "-" or "{", NotifyDocumentTextChanged reads tokens backwards from the caret and, if the
 * preceding token fits, opens a completion session. The member list after a keyword and dot comes
 * from the OnGetMemberList event. The other lists are built from the lexer's Keywords, Keys and
 * AndroidKeys tables, with display text from the registered token id service. UseKeys and
 * UseAndroidKeys decide whether key lists appear, and MenuImageList supplies icons by fixed index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using ActiproSoftware.Text.Utility;

namespace CyneRex.SyntaxEditor.Macros
{
    /// <summary>
    /// Carries the keyword text found before the dot to OnGetMemberList handlers; it is empty when
    /// the token before the dot was not a keyword.
    /// </summary>
    public class GetMemberListArgs
    {
        public String Keyword { get; set; }

        public GetMemberListArgs()
        {
            Keyword = string.Empty;
        }
        public GetMemberListArgs(string keyword)
        {
            Keyword = keyword;
        }
    }

    /// <summary>
    /// One entry from a member-list handler: Name is shown in the list and inserted with a postfix,
    /// and Description becomes the item's tooltip only when it is not blank.
    /// </summary>
    public class MacrosMemberInfo
    {
        public String Name { get; set; }
        public String Description { get; set; }

        public MacrosMemberInfo()
        {
            Name = string.Empty;
            Description = string.Empty;
        }

        public MacrosMemberInfo(String name, String description)
        {
            Name = name;
            Description = description;
        }
    }

    public class MacrosSyntaxLanguage : SyntaxLanguage, ICompletionProvider, IOrderable, IEditorDocumentTextChangeEventSink
    {
        /// <summary>
        /// Used both as the base language key and as the name in Orderings.
        /// </summary>
        private const String LangaugeName = "Macros";
        /// <summary>
        /// Invoked with the preceding keyword; with several subscribers, only the last handler's
        /// returned list is used, as with any multicast delegate that returns a value.
        /// </summary>
        public event GetMemberList OnGetMemberList;

        /// <summary>
        /// Chooses which fill method the three-argument RequestSession uses.
        /// </summary>
        public enum CompletionListFromPosition { AtStart, AfterStartTag, AfterCurlyBracket };

        /// <summary>
        /// Icons are looked up by index 0 to 5 (keywords, tag snippets, keys, members of regular
        /// keywords, Android keys, members of Android keywords), so a shorter list throws when such
        /// an item is built.
        /// </summary>
        private ImageList MenuImageList { get; set; }
        public bool UseKeys { get; set; }
        public bool UseAndroidKeys { get; set; }

        /// <summary>
        /// Asks to be placed before the item named by the language name.
        /// </summary>
        public IEnumerable<Ordering> Orderings
        {
            get
            {
                return new List<Ordering>
                {
                    new Ordering(LangaugeName, OrderPlacement.Before)
                };
            }
        }

        /// <summary>
        /// The lexer is registered before the tagger provider and token id service that are
        /// registered after it.
        /// </summary>
        public MacrosSyntaxLanguage(ImageList imageList) : base(LangaugeName)
        {
            MenuImageList = imageList;
            UseKeys = false;
            UseAndroidKeys = false;
            // Register lexer
            this.RegisterLexer(new MacrosLexer(true));

            RegisterService(new MacrosTokenTaggerProvider(new MacrosClassificationTypeProvider()));
            RegisterService(new MacrosTokenId());
            RegisterService<ICompletionProvider>(this);
            RegisterService<IEditorDocumentTextChangeEventSink>(this);

        }

        #region Notify events
        /// <summary>
        /// TypedText must equal the single character exactly, so multi-character edits such as
        /// pastes never open a list.
        /// </summary>
        public void NotifyDocumentTextChanged(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangedEventArgs e)
        {
            if (e.TypedText == ".")
            {
                if (IsListForKeywordWithDotRequested(editor.ActiveView))
                {
                    // Member lists require the popup (canCommitWithoutPopup false), unlike the
                    // start-tag and key lists below.
                    RequestSessionForMembers(editor.ActiveView, false);
                }
            }
            else if (e.TypedText == "-")
            {
                if (IsListAfterMacrosStartRequested(editor.ActiveView))
                {
                    RequestSession(editor.ActiveView, true, CompletionListFromPosition.AfterStartTag);
                }
            }
            else if (e.TypedText == "{")
            {
                if (IsListForKeysRequested(editor.ActiveView))
                {
                    RequestSession(editor.ActiveView, true, CompletionListFromPosition.AfterCurlyBracket);
                }
            }
        }

        private bool IsListForKeysRequested(IEditorView view)
        {
            if (UseKeys | UseAndroidKeys)
            {
                // Right after typing "{", the token read back from the caret is the brace just
                // typed.
                var tokenReverse = view.GetReader().ReadTokenReverse();
                if (tokenReverse != null)
                {
                    if(tokenReverse.Id == MacrosTokenId.OpenCurlyBrace)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        private bool IsListForKeywordWithDotRequested(IEditorView view)
        {
            var reader = view.GetReader();
            // Only matches when the caret sits directly after a dot; the reader then steps back
            // over the dot and checks that the token before it is a regular or Android keyword.
            if (reader.PeekCharacterReverse() == '.')
            {
                reader.ReadCharacterReverseThrough('.');
                var tokenReverse = reader.ReadTokenReverse();
                if (tokenReverse != null)
                {
                    if (MacrosTokenId.IsKeyWord(tokenReverse.Id) || MacrosTokenId.IsAndroidKeyWord(tokenReverse.Id))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private bool IsListAfterMacrosStartRequested(IEditorView view)
        {
            // True when the "-" just typed completes a MacrosStart token right before the caret.
            var tokenReverse = view.GetReader().ReadTokenReverse();
            if (tokenReverse != null)
            {
                if (tokenReverse.Id == MacrosTokenId.MacrosStart)
                {
                    return true;
                }
            }
            return false;
        }

        public void NotifyDocumentTextChanging(ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.SyntaxEditor editor, EditorSnapshotChangingEventArgs e)
        {
        }

        #endregion

        #region Request session

        /// <summary>
        /// Matching here is case-insensitive without acronyms. Example: after a regular keyword,
        /// items use image 3 and insert Name plus "-}"; after an Android keyword, image 5 and Name
        /// plus "}".
        /// </summary>
        public bool RequestSessionForMembers(IEditorView view, bool canCommitWithoutPopup)
        {
            var session = new CompletionSession { CanCommitWithoutPopup = canCommitWithoutPopup, CanHighlightMatchedText = true, MatchOptions = CompletionMatchOptions.IsCaseInsensitive };

            int imageIndex = 3;
            String Postfix = "-}";
            
            var reader = view.GetReader();
            // Moves back over the dot so the next reverse token read is the word before it.
            reader.ReadCharacterReverseThrough('.');
            var keyToken = reader.ReadTokenReverse();
            
            if (keyToken != null && MacrosTokenId.IsAndroidKeyWord(keyToken.Id))
            {
                imageIndex = 5;
                Postfix = "}";
            }

            String keyTokenName = String.Empty;
            // If the token is not a keyword, handlers still receive an empty keyword and the
            // regular-keyword icon and postfix stay in effect.
            if (keyToken != null && (MacrosTokenId.IsKeyWord(keyToken.Id) || MacrosTokenId.IsAndroidKeyWord(keyToken.Id)))
            {
                keyTokenName = keyToken.Key;
            }

            // Allow 3rd party support
            foreach (var memberInfo in OnGetMemberList?.Invoke(new GetMemberListArgs(keyTokenName)) ?? new List<MacrosMemberInfo>())
            {
                PlainTextContentProvider descriptionProvider = null;
                if (!String.IsNullOrWhiteSpace(memberInfo.Description))
                {
                    descriptionProvider = new PlainTextContentProvider(memberInfo.Description);
                }

                // The fourth argument is inserted before the caret and the empty fifth after it,
                // so the caret ends after the postfix.
                session.Items.Add(new CompletionItem(memberInfo.Name, new DirectImageSourceProvider(MenuImageList.Images[imageIndex]), descriptionProvider, memberInfo.Name + Postfix, String.Empty));
            }

            // A session is opened only when at least one item exists; the bool tells the caller
            // whether a list was shown.
            if (session.Items.Count > 0)
            {
                view.Scroller.ScrollToCaret();
                session.SortItems();
                session.Open(view);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Provider entry point that picks the list from caret context in a fixed priority:
        /// keyword-dot members, then keys after "{", then keywords after the start tag, else the
        /// start list. Only the last case passes the caller's canCommitWithoutPopup through.
        /// </summary>
        public bool RequestSession(IEditorView view, bool canCommitWithoutPopup)
        {
            if (IsListForKeywordWithDotRequested(view))
            {
                return RequestSessionForMembers(view, false);
            }
            if (IsListForKeysRequested(view))
            {
                return RequestSession(view, true, CompletionListFromPosition.AfterCurlyBracket);
            }
            if(IsListAfterMacrosStartRequested(view))
            {
                return RequestSession(view, true, CompletionListFromPosition.AfterStartTag);
            }
            return RequestSession(view, canCommitWithoutPopup, CompletionListFromPosition.AtStart);
        }

        public bool RequestSession(IEditorView view, bool canCommitWithoutPopup, CompletionListFromPosition position)
        {
            // Unlike the member session, acronym matching is enabled here.
            var session = new CompletionSession { CanCommitWithoutPopup = canCommitWithoutPopup, CanHighlightMatchedText = true, MatchOptions = CompletionMatchOptions.IsCaseInsensitive | CompletionMatchOptions.UseAcronyms };

            switch (position)
            {
                case CompletionListFromPosition.AtStart:
                    FillCompletionListAtStart(session.Items);
                    break;
                case CompletionListFromPosition.AfterStartTag:
                    FillCompletionListAfterStartToken(session.Items);
                    break;
                case CompletionListFromPosition.AfterCurlyBracket:
                    FillCompletionListAfterCurlyBraket(session.Items);
                    break;
            }
            if (session.Items.Count > 0)
            {
                view.Scroller.ScrollToCaret();
                session.SortItems();
                session.Open(view);
                return true;
            }
            return false;
        }

        #endregion

        #region Original list
        /// <summary>
        /// The "{" is already typed, so key texts omit the leading brace; regular keys add the
        /// closing "}" while Android keys insert the bare name.
        /// </summary>
        private void FillCompletionListAfterCurlyBraket(ICompletionItemCollection items)
        {
            // Fetches the MacrosTokenId instance registered in the constructor; if absent,
            // descriptions fall back to null.
            var tokenIdProvider = (MacrosTokenId)GetService(typeof(MacrosTokenId));

            if (UseKeys)
            {
                foreach (int key in MacrosLexer.Keys.Values)
                {
                    string description = tokenIdProvider != null ? tokenIdProvider.GetDescription(key) : null;
                    items.Add(new CompletionItem(description, new DirectImageSourceProvider(MenuImageList.Images[2]), null, description + "}", String.Empty));
                }
            }
            if (UseAndroidKeys)
            {
                foreach (int key in MacrosLexer.AndroidKeys.Values)
                {
                    string description = tokenIdProvider != null ? tokenIdProvider.GetDescription(key) : null;
                    items.Add(new CompletionItem(description, new DirectImageSourceProvider(MenuImageList.Images[4]), null, description, String.Empty));
                }
            }
        }

        /// <summary>
        /// Builds the list shown with no special context: three tag snippets, an optional bare "{",
        /// then keys, Android keys and keywords, each wrapped with the opening text they still
        /// need.
        /// </summary>
        private void FillCompletionListAtStart(ICompletionItemCollection items)
        {
            var tokenIdProvider = (MacrosTokenId)GetService(typeof(MacrosTokenId));

            items.Add(new CompletionItem("-}", new DirectImageSourceProvider(MenuImageList.Images[1])));
            items.Add(new CompletionItem("{-", new DirectImageSourceProvider(MenuImageList.Images[1])));
            // Inserts "{-" before the caret and "-}" after it, leaving the caret between the tags.
            items.Add(new CompletionItem("{--}", new DirectImageSourceProvider(MenuImageList.Images[1]), null, "{-", "-}"));

            // A bare "{" is offered only when either key list is enabled.
            if (UseKeys || UseAndroidKeys)
            {
                items.Add(new CompletionItem("{", new DirectImageSourceProvider(MenuImageList.Images[1])));
            }
            if (UseKeys)
            {
                foreach (int key in MacrosLexer.Keys.Values)
                {
                    string description = tokenIdProvider != null ? tokenIdProvider.GetDescription(key) : null;
                    // Regular keys are inserted complete, for example a key with description K
                    // becomes "{K}".
                    items.Add(new CompletionItem(description, new DirectImageSourceProvider(MenuImageList.Images[2]), null,
                        "{" + description + "}", String.Empty));
                }
            }
            if (UseAndroidKeys)
            {
                foreach (int key in MacrosLexer.AndroidKeys.Values)
                {
                    string description = tokenIdProvider != null ? tokenIdProvider.GetDescription(key) : null;
                    // Android keys get only the opening brace, such as "{K" for description K,
                    // matching the member postfix "}" used after Android keywords.
                    items.Add(new CompletionItem(description, new DirectImageSourceProvider(MenuImageList.Images[4]), null,
                        "{" + description, String.Empty));
                }
            }
            foreach (var key in MacrosLexer.Keywords.Values)
            {
                string description = tokenIdProvider != null ? tokenIdProvider.GetDescription(key) : null;
                string text;
                // The "//" keyword is closed at once as "{-//-}"; every other keyword is left open
                // as "{-" plus its text.
                if(description == "//")
                {
                    text = "{-"+description+"-}";
                } 
                else
                {
                    text = "{-"+description;
                }
                items.Add(new CompletionItem(description, new DirectImageSourceProvider(MenuImageList.Images[0]), null,
                    text, String.Empty));
            }
        }

        /// <summary>
        /// The start tag is already typed, so keyword text is inserted without "{-"; "//" also gets
        /// "-}" appended, and a null description inserts empty text.
        /// </summary>
        private void FillCompletionListAfterStartToken(ICompletionItemCollection items)
        {
            var tokenIdProvider = (MacrosTokenId)GetService(typeof(MacrosTokenId));
            foreach (var key in MacrosLexer.Keywords.Values)
            {
                string description = tokenIdProvider != null ? tokenIdProvider.GetDescription(key) : null;
                string text = String.Empty;
                if (description == "//")
                {
                    text = description + "-}";
                }
                else
                {
                    text = description ?? "";
                }
                items.Add(new CompletionItem(description, new DirectImageSourceProvider(MenuImageList.Images[0]), null, text, String.Empty));
            }
        }

        #endregion
    }
}

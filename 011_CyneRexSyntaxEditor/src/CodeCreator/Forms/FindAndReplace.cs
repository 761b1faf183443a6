/*
 * Hosts a find-and-replace window that collects search settings and raises requests for a host to
 * carry out, without searching any text itself. Checkbox and combo handlers keep the shared
 * Options object in step with the controls as they change. The find and replace texts are copied
 * into Options only when an action button or Enter fires. Each action then raises
 * OnFindAndReplaceAction with Options, the chosen search scope and the operation kind. The find
 * and replace combos each keep a most-recent-first history capped at fifteen entries, and changes
 * to the find history are announced through OnFindListChanged.
 */
using ActiproSoftware.Text.Searching;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CyneRex.SyntaxEditor.CodeCreator.Args;
using CyneRex.SyntaxEditor.CodeCreator.Types;
using CyneRex.SyntaxEditor.Properties;

namespace CyneRex.SyntaxEditor.CodeCreator.Forms
{
    public partial class FindAndReplace : XtraForm
    {
        /// <summary>
        /// Backing field for SearchMode; it decides which scope entries SearchAreaSelect lists and
        /// how their indexes map to searchItem.
        /// </summary>
        private SearchArea searchMode;
        /// <summary>
        /// Scope sent with every action; only SearchAreaSelect_SelectedIndexChanged assigns it, so
        /// it keeps the enum default until an area entry is selected.
        /// </summary>
        private SearchItem searchItem;

        public delegate void FindAndReplaceActionEventHandler(object sender, FindAndReplaceActionArgs e);

        public event FindAndReplaceActionEventHandler OnFindAndReplaceAction;

        public delegate void FindListChangedEventHandler(object sender, FindListChangedArgs e);

        public event FindListChangedEventHandler OnFindListChanged;

        public EditorSearchOptions CurrentOptions
        {
            get
            {
                // Builds a new options object straight from the controls each time, unlike
                // Options, which the handlers update piece by piece; it carries no find or replace
                // text.
                EditorSearchOptions thisOption = new EditorSearchOptions();
                thisOption.MatchCase = this.MatchCaseOption;
                thisOption.MatchWholeWord = this.MatchWholeWordOption;
                thisOption.SearchUp = this.SearchUpOption;
                if (this.Use.Checked)
                    thisOption.PatternProvider = (this.UsingSomething.SelectedIndex == 0 ? SearchPatternProviders.RegularExpression : SearchPatternProviders.Wildcard);
                else thisOption.PatternProvider = SearchPatternProviders.Normal;
                return thisOption;
            }
        }

        public string FindOrReplace
        {
            get
            {
                // mFindButton is enabled only in the replace view, where it switches back to find,
                // so an enabled find button means the replace layout is showing.
                if (this.mFindButton.Enabled)
                    return "replace";
                else return "find";
            }
            set
            {
                // Matching ignores case, so "Find" and "REPLACE" both work; any other value leaves
                // the view unchanged.
                if (value.ToLower() == "find")
                    this.ChangeView(true);
                if (value.ToLower() == "replace")
                    this.ChangeView(false);
            }
        }

        public bool MatchCaseOption
        {
            get => this.MatchCase.Checked; set
            {
                this.MatchCase.Checked = value;
            }
        }

        public bool MatchWholeWordOption
        {
            get => this.MatchWholeWord.Checked; set
            {
                this.MatchWholeWord.Checked = value;
            }
        }

        public bool SearchUpOption
        {
            get => this.SearchUp.Checked; set
            {
                this.SearchUp.Checked = value;
            }
        }

        public bool UseOption
        {
            get => this.Use.Checked; set
            {
                this.Use.Checked = value;
            }
        }

        public int UsingSomethingOption
        {
            get => this.UsingSomething.SelectedIndex; set
            {
                // Any exception from setting the index is swallowed, so an index the combo rejects
                // leaves the selection as it was.
                try
                {
                    this.UsingSomething.SelectedIndex = value;
                }
                catch (Exception) { }
            }
        }

        public SearchArea SearchMode
        {
            get => this.searchMode;
            set
            {
                this.searchMode = value;
                // The list is rebuilt from scratch, so the entries for the new mode always come in
                // a fixed order that SearchAreaSelect_SelectedIndexChanged relies on.
                this.SearchAreaSelect.Properties.Items.Clear();
                switch (value)
                {
                    case SearchArea.OnlyProject:
                        {
                            this.SearchAreaSelect.Properties.Items.Add(CyneRex_SyntaxEditorStringResources.весь_проект);
                            break;
                        }
                    case SearchArea.ProjectAndAllOpened:
                        {
                            this.SearchAreaSelect.Properties.Items.Add(CyneRex_SyntaxEditorStringResources.все_открытые_документы);
                            this.SearchAreaSelect.Properties.Items.Add(CyneRex_SyntaxEditorStringResources.весь_проект);
                            break;
                        }
                    case SearchArea.FullArea:
                        {
                            this.SearchAreaSelect.Properties.Items.Add(CyneRex_SyntaxEditorStringResources.текущий_документ);
                            this.SearchAreaSelect.Properties.Items.Add(CyneRex_SyntaxEditorStringResources.все_открытые_документы);
                            this.SearchAreaSelect.Properties.Items.Add(CyneRex_SyntaxEditorStringResources.весь_проект);
                            break;
                        }
                }
                // Selecting the first entry gives every mode a valid default scope, for example
                // CurrentFile under FullArea or AllProject under OnlyProject.
                if (this.SearchAreaSelect.Properties.Items.Count > 0)
                    this.SearchAreaSelect.SelectedIndex = 0;
            }
        }

        public CodeCreator.Controls.TextEditor SelectedEditor { get; set; }

        /// <summary>
        /// Cleared when the window is shown and when it is closed, so the list only holds editors
        /// for the current session.
        /// </summary>
        public List<CodeCreator.Controls.TextEditor> PassedEditords { get; private set; }

        public string SelectedFile { get; set; }

        public List<string> PassedFiles { get; private set; }

        /// <summary>
        /// Shared options object that is updated in place and passed with every action, so a
        /// handler receives the same live instance each time.
        /// </summary>
        public EditorSearchOptions Options { get; set; }

        public List<string> SearchingWords
        {
            set
            {
                this.FindText.Properties.Items.Clear();
                // Blank or whitespace entries are dropped, and the event then reports the
                // resulting find history.
                foreach (string w in value)
                {
                    if (String.IsNullOrWhiteSpace(w) == false)
                        this.FindText.Properties.Items.Add(w);
                }
                OnFindListChanged?.Invoke(this, new FindListChangedArgs(this.FindText.Properties.Items));
            }
            get => (from object item in this.FindText.Properties.Items select item.ToString()).ToList();
        }

        public List<string> ReplaceWords
        {
            set
            {
                this.ReplaceOn.Properties.Items.Clear();
                // Only null entries are skipped here, so an empty replacement can sit in the
                // history, and unlike the find list no event is raised.
                foreach (string w in value)
                {
                    if (w != null)
                        this.ReplaceOn.Properties.Items.Add(w);
                }
            }
            get => (from object item in this.ReplaceOn.Properties.Items select item.ToString()).ToList();
        }

        public FindAndReplace()
        {
            InitializeComponent();
            // Starts in the compact find layout, with OnlyProject as the scope, which lists only
            // one entry.
            this.ChangeView(true);
            this.SearchMode = SearchArea.OnlyProject;
            this.Options = new EditorSearchOptions();
            this.SelectedEditor = null;
            this.SelectedFile = null;
            this.PassedEditords = new List<CodeCreator.Controls.TextEditor>();
            this.PassedFiles = new List<string>();
        }

        public void SetSearchWord(string text)
        {
            if (String.IsNullOrWhiteSpace(text) == false)
                this.FindText.Text = text;
        }

        public void AddWortToList(string text)
        {
            // Moves the text to the top of the history: an existing copy is removed first, so a
            // repeated search shows up once. With 15 entries, a new word makes 16, and the last
            // one is dropped to get back to 15.
            if (!String.IsNullOrWhiteSpace(text))
            {
                if (this.FindText.Properties.Items.Contains(text))
                    this.FindText.Properties.Items.Remove(text);
                if (this.FindText.Properties.Items.Count > 0)
                    this.FindText.Properties.Items.Insert(0, text);
                else this.FindText.Properties.Items.Add(text);
                if (this.FindText.Properties.Items.Count == 16)
                    this.FindText.Properties.Items.RemoveAt(15);
                OnFindListChanged?.Invoke(this, new FindListChangedArgs(this.FindText.Properties.Items));
            }
        }

        public void ChangeArea(SearchArea searchArea)
        {
            // Saves the current entry's text so the same scope can be selected again if the
            // rebuilt list still holds it. For example, with the project entry chosen at index 2
            // under FullArea, switching to OnlyProject selects that entry at index 0.
            string lastToString = this.SearchAreaSelect.SelectedItem.ToString();
            this.SearchMode = searchArea;
            if ((String.IsNullOrWhiteSpace(lastToString) == false) && (this.SearchAreaSelect.Properties.Items.Contains(lastToString)))
                this.SearchAreaSelect.SelectedItem = lastToString;
        }

        public void ChangeView(bool find)
        {
            if (find)
            {
                this.mFindButton.Enabled = false;
                this.mReplaceButton.Enabled = true;
                this.ReplaceOnInfo.Visible = false;
                this.ReplaceOn.Visible = false;
                this.Replace.Visible = false;
                this.ReplaceAll.Visible = false;
                // The height is set only in the Normal state, so a maximized or minimized window
                // is not resized; the replace view is 40 pixels taller for its extra controls.
                if(this.WindowState == FormWindowState.Normal)
                this.Size = new System.Drawing.Size(this.Size.Width, 360);

            }
            else
            {
                this.mFindButton.Enabled = true;
                this.mReplaceButton.Enabled = false;
                this.ReplaceOnInfo.Visible = true;
                this.ReplaceOn.Visible = true;
                this.Replace.Visible = true;
                this.ReplaceAll.Visible = true;
                if (this.WindowState == FormWindowState.Normal)
                    this.Size = new System.Drawing.Size(this.Size.Width, 400);
            }
        }

        private void SetFindTextToOption()
        {
            try
            {
                // Options.FindText is set even when the text is blank; only the history entry is
                // skipped for blank text.
                string find = this.FindText.Text;
                this.AddWortToList(find);
                this.Options.FindText = find;
            }
            catch (Exception) { }
        }

        private void SetReplaceToOption()
        {
            try
            {
                string replace = this.ReplaceOn.Text;
                // History bookkeeping matches AddWortToList, with the same 15-entry cap but no
                // list-changed event.
                if (string.IsNullOrWhiteSpace(replace) == false)
                {
                    if (this.ReplaceOn.Properties.Items.Contains(replace))
                        this.ReplaceOn.Properties.Items.Remove(replace);
                    if (this.ReplaceOn.Properties.Items.Count > 0)
                        this.ReplaceOn.Properties.Items.Insert(0, replace);
                    else this.ReplaceOn.Properties.Items.Add(replace);
                    if (this.ReplaceOn.Properties.Items.Count == 16)
                        this.ReplaceOn.Properties.Items.RemoveAt(15);
                }
                // Assigned even when blank, so an empty replacement can still be sent to the host.
                this.Options.ReplaceText = replace;
            }
            catch (Exception) { }
        }

        private void FindAndReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance alive so it can be shown again,
            // while the per-session editor and file references are dropped.
            e.Cancel = true;
            this.SelectedEditor = null;
            this.SelectedFile = null;
            this.PassedEditords.Clear();
            this.PassedFiles.Clear();
            this.Hide();
        }

        private void FindAndReplace_Shown(object sender, EventArgs e)
        {
            // Clears anything left from an earlier session each time the window appears.
            this.SelectedEditor = null;
            this.SelectedFile = null;
            this.PassedEditords.Clear();
            this.PassedFiles.Clear();
        }

        private void FindButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeView(true);
        }

        private void ReplaceButton_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ChangeView(false);
        }

        private void FindText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the find box always means FindNext, whichever view is showing, and marking
            // it handled stops it from being processed again.
            if ((e.Handled == false) && (e.KeyCode == Keys.Enter))
            {
                e.Handled = true;
                this.FindNext_Click(this, new EventArgs());
            }
        }

        private void ReplaceOn_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Handled == false) && (e.KeyCode == Keys.Enter))
            {
                e.Handled = true;
                this.Replace_Click(this, new EventArgs());
            }
        }

        private void FindAndReplace_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Handled == false) && (e.KeyCode == Keys.Enter))
            {
                e.Handled = true;
                // At form level, Enter runs the default action of the current view: FindNext in
                // the find layout, Replace in the replace layout.
                switch (this.FindOrReplace)
                {
                    case "find":
                        {
                            this.FindNext_Click(this, new EventArgs());
                            return;
                        }
                    case "replace":
                        {
                            this.Replace_Click(this, new EventArgs());
                            return;
                        }
                }
            }
        }

        private void FindText_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Choosing a history item makes it the search text right away and moves it to the
                // top of the list; the catch covers a null selection.
                string selectedItem = this.FindText.SelectedItem.ToString();
                this.Options.FindText = selectedItem;
                this.FindText.Properties.Items.Remove(selectedItem);
                if (this.FindText.Properties.Items.Count > 0)
                    this.FindText.Properties.Items.Insert(0, selectedItem);
                else this.FindText.Properties.Items.Add(selectedItem);
            }
            catch (Exception) { }
        }

        private void ReplaceOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string selectedItem = this.ReplaceOn.SelectedItem.ToString();
                this.Options.ReplaceText = selectedItem;
                this.ReplaceOn.Properties.Items.Remove(selectedItem);
                if (this.ReplaceOn.Properties.Items.Count > 0)
                    this.ReplaceOn.Properties.Items.Insert(0, selectedItem);
                else this.ReplaceOn.Properties.Items.Add(selectedItem);
            }
            catch (Exception) { }
        }

        private void SearchAreaSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected, for example just after the list is cleared, so
            // searchItem keeps its previous value.
            if (this.SearchAreaSelect.SelectedIndex != -1)
            {
                // The same index means different scopes in each mode, because the lists are built
                // in different orders. Index 1 is AllProject under ProjectAndAllOpened but
                // AllOpennedFiles under FullArea.
                switch (this.SearchMode)
                {
                    case SearchArea.OnlyProject:
                        {
                            if (this.SearchAreaSelect.SelectedIndex == 0)
                                this.searchItem = SearchItem.AllProject;
                            break;
                        }
                    case SearchArea.ProjectAndAllOpened:
                        {
                            if (this.SearchAreaSelect.SelectedIndex == 0)
                                this.searchItem = SearchItem.AllOpennedFiles;
                            if (this.SearchAreaSelect.SelectedIndex == 1)
                                this.searchItem = SearchItem.AllProject;
                            break;
                        }
                    case SearchArea.FullArea:
                        {
                            if (this.SearchAreaSelect.SelectedIndex == 0)
                                this.searchItem = SearchItem.CurrentFile;
                            if (this.SearchAreaSelect.SelectedIndex == 1)
                                this.searchItem = SearchItem.AllOpennedFiles;
                            if (this.SearchAreaSelect.SelectedIndex == 2)
                                this.searchItem = SearchItem.AllProject;
                            break;
                        }
                }
            }
        }

        private void MatchCase_CheckedChanged(object sender, EventArgs e)
        {
            this.Options.MatchCase = this.MatchCase.Checked;
        }

        private void MatchWholeWord_CheckedChanged(object sender, EventArgs e)
        {
            this.Options.MatchWholeWord = this.MatchWholeWord.Checked;
        }

        private void SearchDown_CheckedChanged(object sender, EventArgs e)
        {
            this.Options.SearchUp = this.SearchUp.Checked;
        }

        private void Use_CheckedChanged(object sender, EventArgs e)
        {
            // Enables the pattern choice only while patterns are in use. Index 0 of that choice
            // selects regular expressions and any other index selects wildcards.
            this.UsingSomething.Enabled = this.Use.Checked;
            if (this.Use.Checked)
                this.Options.PatternProvider = (this.UsingSomething.SelectedIndex == 0 ? SearchPatternProviders.RegularExpression : SearchPatternProviders.Wildcard);
            else this.Options.PatternProvider = SearchPatternProviders.Normal;
        }

        private void UsingSomething_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the provider only while Use is checked; UsingSomething is disabled otherwise,
            // and Use_CheckedChanged picks up the selection when Use is checked again.
            if (this.Use.Checked)
                this.Options.PatternProvider = (this.UsingSomething.SelectedIndex == 0 ? SearchPatternProviders.RegularExpression : SearchPatternProviders.Wildcard);
        }

        private void FindNext_Click(object sender, EventArgs e)
        {
            // The find text must be copied into Options before the event is raised, or the host
            // would receive the previous search text.
            this.SetFindTextToOption();
            this.OnFindAndReplaceAction?.Invoke(this, new FindAndReplaceActionArgs(this.Options, this.searchItem, SearchOperationType.FindNext));
        }

        private void Replace_Click(object sender, EventArgs e)
        {
            this.SetFindTextToOption();
            // Replace needs both texts in Options; the find text is recorded first, then the
            // replacement.
            this.SetReplaceToOption();
            this.OnFindAndReplaceAction?.Invoke(this, new FindAndReplaceActionArgs(this.Options, this.searchItem, SearchOperationType.ReplaceNext));
        }

        private void ReplaceAll_Click(object sender, EventArgs e)
        {
            this.SetFindTextToOption();
            this.SetReplaceToOption();
            // Same setup as Replace_Click, differing only in the operation kind, so the host
            // decides how to replace every match.
            this.OnFindAndReplaceAction?.Invoke(this, new FindAndReplaceActionArgs(this.Options, this.searchItem, SearchOperationType.ReplaceAll));
        }
    }
}

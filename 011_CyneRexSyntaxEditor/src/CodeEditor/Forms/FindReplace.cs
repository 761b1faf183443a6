/*
 * A find-and-replace dialog that gathers search text, replacement text and search flags and passes
 * them to subscribers; it does no searching itself. Checkbox and combo handlers keep the shared
 * Options object in step with the controls as the user edits them, while CurrentOptions builds a
 * separate options object from the controls on demand. Find Next, Replace, Replace All and the
 * Enter key first copy the typed text into Options and into most-recent-first history lists, then
 * raise OnFindAndReplaceAction with an operation type. ChangeView switches between the find and
 * replace layouts, and FindOrReplace reads that state back from the bar buttons. Closing only
 * hides the form, so the same instance and its history can be shown again.
 */
using ActiproSoftware.Text.Searching;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Implementation;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CyneRex.SyntaxEditor.CodeCreator.Args;
using CyneRex.SyntaxEditor.CodeCreator.Types;

namespace CyneRex.SyntaxEditor.CodeEditor.Forms
{
    public partial class FindReplace : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Carries the options, search scope and operation type for one button action, as raised by
        /// FindNext_Click, Replace_Click and ReplaceAll_Click.
        /// </summary>
        public delegate void FindAndReplaceActionEventHandler(object sender, FindAndReplaceActionArgs e);
        /// <summary>
        /// Raised with the find combo's item collection after SearchingWords is assigned and after
        /// AddWortToList changes the history.
        /// </summary>
        public delegate void FindListChangedEventHandler(object sender, FindListChangedArgs e);
        
        /// <summary>
        /// событие, срабатывает при нажатии на одну из трех кнопок: найти далее, заменить, заменить все
        /// </summary>
        public event FindAndReplaceActionEventHandler OnFindAndReplaceAction;

        /// <summary>
        /// Срабатывает при измениении списка слов в выпадающих списках
        /// </summary>
        public event FindListChangedEventHandler OnFindListChanged;

        /// <summary>
        /// опции с параметрами поиска
        /// </summary>
        public EditorSearchOptions CurrentOptions
        {
            // Each read returns a new object built from the checkboxes, so changing it does not
            // affect Options. FindText and ReplaceText are not set here.
            get
            {
                var options = new EditorSearchOptions
                {
                    MatchCase = this.MatchCaseOption,
                    MatchWholeWord = this.MatchWholeWordOption,
                    SearchUp = this.SearchUpOption
                };
                

                // Pattern mode maps combo index 0 to regular expressions and any other index,
                // including -1 when nothing is selected, to wildcards.
                if (this.Use.Checked)
                {
                    // шаблонный поиск
                    options.PatternProvider = UsingSomething.SelectedIndex == 0
                        ? SearchPatternProviders.RegularExpression
                        : SearchPatternProviders.Wildcard;
                }
                else
                {
                    options.PatternProvider = SearchPatternProviders.Normal;
                }

                return options;
            }
        }

        /// <summary>
        /// Определяет состояние формы Заменить/Найти
        /// </summary>
        public string FindOrReplace
        {
            // The bar buttons' enabled state stands in for the view. ChangeView(false) enables
            // mFindButton, so an enabled find button means the replace layout is showing.
            get
            {
                if (mFindButton.Enabled)
                {
                    return "replace";
                }
                else
                {
                    return "find";
                }
            }
            set
            {
                // Matching ignores case, so "Find" and "REPLACE" are accepted. Any other string
                // leaves the view unchanged, and a null value throws NullReferenceException when
                // ToLower is called.
                if (value.ToLower() == "find")
                {
                    this.ChangeView(true);
                }

                if (value.ToLower() == "replace")
                {
                    this.ChangeView(false);
                }
            }
        }

        /// <summary>
        /// параметр поиска - учитывать регистр
        /// </summary>
        public bool MatchCaseOption
        {
            get { return this.MatchCase.Checked; }
            set { this.MatchCase.Checked = value; }
        }

        /// <summary>
        /// параметр поиска - искать только слово целиком
        /// </summary>
        public bool MatchWholeWordOption
        {
            get { return this.MatchWholeWord.Checked; }
            set { this.MatchWholeWord.Checked = value; }
        }

        /// <summary>
        /// параметр поиска - искать в обратном направлении
        /// </summary>
        public bool SearchUpOption
        {
            get { return this.SearchUp.Checked; }
            set { this.SearchUp.Checked = value; }
        }

        /// <summary>
        /// параметр поиска - использовать поиск по патерну
        /// </summary>
        public bool UseOption
        {
            get { return this.Use.Checked; }
            set { this.Use.Checked = value; }
        }

        /// <summary>
        /// Позволяет определить или узнать тип патерна, который будет использоваться при поиске и последующей замене
        /// </summary>
        public int UsingSomethingOption
        {
            get { return this.UsingSomething.SelectedIndex; }
            set
            {
                // Any exception from assigning the index is swallowed, so a caller gets no signal
                // when an index is rejected.
                try
                {
                    this.UsingSomething.SelectedIndex = value;
                }
                catch (Exception)
                { }
            }
        }

        /// <summary>
        /// Опции для поиска и замены, обновляемые при изменении элементов формы и передаваемые при выполнении действия
        /// </summary>
        public EditorSearchOptions Options { get; set; }
        
        /// <summary>
        /// Список слов для поиска
        /// </summary>
        public List<string> SearchingWords
        {
            get
            {
                // Each combo item is converted with ToString, so the returned list is a snapshot
                // and editing it does not change the combo.
                return this.FindText.Properties.Items.Cast<object>()
                    .Select(item => item.ToString()).ToList();
            }
            set
            {
                // The old items are cleared before the loop runs. A null list therefore throws in
                // foreach after the combo has already been emptied, and null or whitespace entries
                // are dropped. Nothing limits the length here, unlike the 15-item cap in
                // AddWortToList.
                FindText.Properties.Items.Clear();
                foreach (var str in value)
                {
                    if (!string.IsNullOrWhiteSpace(str))
                    {
                        FindText.Properties.Items.Add(str);
                    }
                }
                OnFindListChanged?.Invoke(this, new FindListChangedArgs(FindText.Properties.Items));
            }
        }

        /// <summary>
        /// Список слов для замены
        /// </summary>
        public List<string> ReplaceWords
        {
            get
            {
                return this.ReplaceOn.Properties.Items.Cast<object>()
                    .Select(item => item.ToString()).ToList();
            }
            set
            {
                // Unlike SearchingWords, only null entries are skipped, so whitespace strings are
                // kept. No OnFindListChanged event is raised.
                this.ReplaceOn.Properties.Items.Clear();
                foreach (var str in value)
                {
                    if (str != null)
                    { this.ReplaceOn.Properties.Items.Add(str); }
                }
            }
        }
        
        public FindReplace()
        {
            this.InitializeComponent();
            // The dialog always opens in the find layout. Options is created after this call. The
            // checkbox handlers write to Options without a null guard, so no option may be changed
            // before Options exists.
            this.ChangeView(true);
            this.Options = new EditorSearchOptions();
        }
        
        /// <summary>
        /// Устанавливает текст для поиска в поле ввода 
        /// </summary>
        /// <param name="text"></param>
        public void SetSearchWord(string text)
        {
            // Setting Text raises FindText_TextChanged, which copies the text into
            // Options.FindText. It is not added to the history until an action button runs.
            this.FindText.Text = text;
        }

        /// <summary>
        /// Keeps the history in most-recent-first order with no duplicates. An existing copy is
        /// removed and the word is placed at index 0. Example: a list of 15 items receiving a new
        /// word grows to 16, then the item at index 15 is dropped, leaving 15. A word that is
        /// already present is moved to the top and the count stays the same. Null or whitespace
        /// text is ignored and raises no event.
        /// </summary>
        public void AddWortToList(string text)
        {
            if (!string.IsNullOrWhiteSpace(text))
            {
                if (FindText.Properties.Items.Contains(text))
                {
                    this.FindText.Properties.Items.Remove(text);
                }

                if (this.FindText.Properties.Items.Count > 0)
                {
                    this.FindText.Properties.Items.Insert(0, text);
                }
                else
                {
                    FindText.Properties.Items.Add(text);
                }

                // The check is for exactly 16, so the cap holds only for lists that had 15 or
                // fewer items before this call.
                if (this.FindText.Properties.Items.Count == 16)
                {
                    this.FindText.Properties.Items.RemoveAt(15);
                }

                OnFindListChanged?.Invoke(this, new FindListChangedArgs(this.FindText.Properties.Items));
            }
        }

        /// <summary>
        /// Only the bar button changes; the current layout and the value of FindOrReplace stay as
        /// they are.
        /// </summary>
        public void SetReplaceButtonEnabled(bool enabled)
        {
            this.mReplaceButton.Enabled = enabled;
        }

        /// <summary>
        /// Изменение формы размера формы/строки
        /// С find формы на relplase и обратно
        /// </summary>
        /// <param name="find">true если состояние найти</param>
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

                // The height is set only in the Normal window state, so a minimized or maximized
                // window keeps its bounds. The width is always preserved.
                if (this.WindowState == FormWindowState.Normal)
                {
                    Size = new Size(Size.Width, 310);
                }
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
                {
                    // The replace layout is 50 pixels taller than the find layout (360 against
                    // 310) to make room for the replacement label, combo and two extra buttons.
                    Size = new Size(Size.Width, 360);
                }
            }

        }

        /// <summary>
        /// Runs before every action so that the event carries the text currently typed, even if the
        /// user never picked it from the list.
        /// </summary>
        private void SetFindTextToOption()
        {
            try
            {
                var text = this.FindText.Text;
                this.AddWortToList(text);
                this.Options.FindText = text;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Applies the same most-recent-first, 15-item history as AddWortToList to the replace
        /// combo, but raises no list event. Blank text is kept out of the history but is still
        /// stored in Options.ReplaceText, so replacing with an empty string still works.
        /// </summary>
        private void SetReplaceToOption()
        {
            try
            {
                var text = this.ReplaceOn.Text;
                
                if (!string.IsNullOrWhiteSpace(text))
                {
                    if (this.ReplaceOn.Properties.Items.Contains(text))
                    {
                        this.ReplaceOn.Properties.Items.Remove(text);
                    }

                    if (this.ReplaceOn.Properties.Items.Count > 0)
                    {
                        this.ReplaceOn.Properties.Items.Insert(0, text);
                    }
                    else
                    {
                        this.ReplaceOn.Properties.Items.Add(text);
                    }

                    if (this.ReplaceOn.Properties.Items.Count == 16)
                    {
                        this.ReplaceOn.Properties.Items.RemoveAt(15);
                    }
                }

                this.Options.ReplaceText = text;
            }
            catch (Exception)
            { }
        }

        private void FindAndReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding the form keeps this instance, its event subscribers
            // and its history lists alive for the next time it is shown. Only the find text is
            // cleared.
            e.Cancel = true;

            this.FindText.Text = this.Options.FindText = string.Empty;
            this.Hide();
        }

        private void mFindButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeView(true);
        }

        private void mReplaceButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.ChangeView(false);
        }
        
        /// <summary>
        /// Enter in the find box acts as Find Next. Marking the key as handled stops later handlers
        /// from processing it again. The null argument is safe because FindNext_Click does not read
        /// it.
        /// </summary>
        private void FindText_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled && (e.KeyCode == Keys.Return))
            {
                e.Handled = true;
                this.FindNext_Click(this, null);
            }
        }

        /// <summary>
        /// Enter in the replace box performs one replace, just as the Replace button does.
        /// </summary>
        private void ReplaceOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled && (e.KeyCode == Keys.Return))
            {
                e.Handled = true;
                this.Replace_Click(this, new EventArgs());
            }
        }

        /// <summary>
        /// Enter on the form itself uses FindOrReplace to choose what happens. In the replace
        /// layout it performs a single replace.
        /// </summary>
        private void FindAndReplace_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Handled && (e.KeyCode == Keys.Return))
            {
                e.Handled = true;
                switch (this.FindOrReplace)
                {
                    case "find":
                        this.mFindButton_ItemClick(this, null);
                        break;
                    case "replace":
                        this.Replace_Click(this, new EventArgs());
                        break;
                }
            }
        }

        private void FindText_TextChanged(object sender, EventArgs e)
        {
            try
            {
                this.Options.FindText = this.FindText.Text;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Moves the chosen history item to the top of the list. If SelectedItem is null, the
        /// NullReferenceException is caught and nothing changes. Neither the cap nor
        /// OnFindListChanged is applied here.
        /// </summary>
        private void FindText_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var str = this.FindText.SelectedItem.ToString();

                this.Options.FindText = str;

                this.FindText.Properties.Items.Remove(str);

                if (this.FindText.Properties.Items.Count > 0)
                {
                    this.FindText.Properties.Items.Insert(0, str);
                }
                else
                {
                    this.FindText.Properties.Items.Add(str);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Applies the same move-to-top step to the replacement history, with Options.ReplaceText
        /// taking the chosen string.
        /// </summary>
        private void ReplaceOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                var str = this.ReplaceOn.SelectedItem.ToString();

                this.Options.ReplaceText = str;

                this.ReplaceOn.Properties.Items.Remove(str);

                if (this.ReplaceOn.Properties.Items.Count > 0)
                {
                    this.ReplaceOn.Properties.Items.Insert(0, str);
                }
                else
                {
                    this.ReplaceOn.Properties.Items.Add(str);
                }
            }
            catch (Exception)
            { }
        }

        private void MatchCase_CheckedChanged(object sender, EventArgs e)
        {
            this.Options.MatchCase = MatchCase.Checked;
        }

        private void MatchWholeWord_CheckedChanged(object sender, EventArgs e)
        {
            this.Options.MatchWholeWord = MatchWholeWord.Checked;
        }

        private void SearchDown_CheckedChanged(object sender, EventArgs e)
        {
            this.Options.SearchUp = SearchUp.Checked;
        }

        /// <summary>
        /// Turns the pattern-type combo on only while pattern search is checked; the combo starts
        /// out disabled.
        /// </summary>
        private void Use_CheckedChanged(object sender, EventArgs e)
        {
            this.UsingSomething.Enabled = this.Use.Checked;
            if (this.Use.Checked)
            {
                // поиск по патерну
                this.Options.PatternProvider = UsingSomething.SelectedIndex == 0
                    ? SearchPatternProviders.RegularExpression
                    : SearchPatternProviders.Wildcard;
            }
            else
            {
                this.Options.PatternProvider = SearchPatternProviders.Normal;
            }
        }

        /// <summary>
        /// Uses the same index mapping as CurrentOptions: index 0 means regular expressions and
        /// anything else means wildcards.
        /// </summary>
        private void UsingSomething_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Options.PatternProvider = UsingSomething.SelectedIndex == 0
                    ? SearchPatternProviders.RegularExpression
                    : SearchPatternProviders.Wildcard;
        }

        private void FindNext_Click(object sender, EventArgs e)
        {
            // The text is copied into Options first, so subscribers see the current find text. The
            // search scope is always the current file.
            this.SetFindTextToOption();
                        
            this.OnFindAndReplaceAction?.Invoke(this,
                new FindAndReplaceActionArgs(this.Options, SearchItem.CurrentFile, SearchOperationType.FindNext));
        }

        private void Replace_Click(object sender, EventArgs e)
        {
            // Both texts are copied into Options before the event is raised, so a single replace
            // uses the current find and replacement strings.
            this.SetFindTextToOption();
            this.SetReplaceToOption();
            this.OnFindAndReplaceAction?.Invoke(this,
                new FindAndReplaceActionArgs(this.Options, SearchItem.CurrentFile, SearchOperationType.ReplaceNext));
        }

        private void ReplaceAll_Click(object sender, EventArgs e)
        {
            // Uses the same order as Replace_Click; only the operation type differs, asking
            // subscribers to replace every match.
            this.SetFindTextToOption();
            this.SetReplaceToOption();
            this.OnFindAndReplaceAction?.Invoke(this,
                new FindAndReplaceActionArgs(this.Options, SearchItem.CurrentFile, SearchOperationType.ReplaceAll));
        }
    }
}

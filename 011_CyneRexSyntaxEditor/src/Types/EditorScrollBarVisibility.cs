namespace CyneRex.SyntaxEditor.Types {
    /// <summary>
    /// Scroll bar visibility in the editor's own terms, so callers need not reference the editor
    /// library.
    /// </summary>
    public enum EditorScrollBarVisibility {
        /// <summary>
        /// The scroll bar is automatically shown when the current view cannot contain the full contents and automatically hidden otherwise.
        /// </summary>
        Auto,
        /// <summary>
        /// The scroll bar is always visible.
        /// </summary>
        Visible,
        /// <summary>
        /// The scroll bar is not visible.
        /// </summary>
        Hidden
    }

    /// <summary>
    /// Wrapping mode; None is the default value, so lines do not wrap unless set.
    /// </summary>
    public enum EditorWordWrap {
        /// <summary>
        /// Lines do not wrap at all at the scroll area boundary.
        /// </summary>
        None,
        /// <summary>
        /// Lines are wrapped at whitespace characters.
        /// </summary>
        Word,
        /// <summary>
        /// Lines are wrapped at the scroll area boundary ignoring any hidden characters.
        /// </summary>
        Character
    }
}

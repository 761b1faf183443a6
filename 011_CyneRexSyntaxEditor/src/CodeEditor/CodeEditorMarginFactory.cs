using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Margins.Implementation;


namespace CyneRex.SyntaxEditor.CodeEditor
{
    /// <summary>
    /// Supplies the custom top strip to every editor view this factory is registered for.
    /// </summary>
    public class CodeEditorMarginFactory : IEditorViewMarginFactory
    {
		#region IEditorViewMarginFactory interface members

		/// <summary>
		/// Creates the margins for the view.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <returns>The new view margin.</returns>
		public IEditorViewMarginCollection CreateMargins(IEditorView view)
		{
            // Each call builds a new collection and a new strip, so views never share a margin
            // instance.
            EditorViewMarginCollection col = new EditorViewMarginCollection();
            col.Add(new CodeEditorMargin(view));

			// Return the margins
			return col;
		}

		#endregion

	}
}

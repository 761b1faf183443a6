/*
 * Paints the panel's whole area with a linear gradient between two colours. The direction, the
 * colour order and an optional bell-shaped falloff are chosen by flags at paint time. Each setter
 * stores its value and invalidates the panel, so a change shows on the next paint. The constructor
 * turns on double-buffered user painting with redraw on resize, so the gradient is rebuilt for
 * every size.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Bootstrap.Bootstrapper;

namespace MessageBoxDemo;
internal partial class MessageBoxForm
{
internal partial class GradientPanel : Panel
{
	/// <summary>
	/// Gradient start colour. It becomes the end colour when useHorizontal is false.
	/// </summary>
	private Color beginColor;
	private Color endColor;
	/// <summary>
	/// Chooses Horizontal (true) or Vertical (false) mode. Ignored while diagonal is true.
	/// </summary>
	private bool highlighted;
	/// <summary>
	/// Despite the name, this only sets colour order: false swaps beginColor and endColor, and the
	/// mode is unaffected.
	/// </summary>
	private bool useHorizontal;
	/// <summary>
	/// When true, overrides highlighted, and forwardDiagonal then picks the diagonal direction.
	/// </summary>
	private bool diagonal;
	private bool forwardDiagonal;
	/// <summary>
	/// When true, OnPaint reshapes the brush with a sigma bell curve before filling.
	/// </summary>
	private bool fadeEnabled;
	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public Color GetBeginColor()
	{
		return beginColor;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetBeginColor(Color e)
	{
		beginColor = e;
		Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public bool GetFadeEnabled()
	{
		return fadeEnabled;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetFadeEnabled(bool e)
	{
		fadeEnabled = e;
		Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public bool GetHighlighted()
	{
		return highlighted;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetHighlighted(bool e)
	{
		highlighted = e;
		// Has the same effect as Invalidate(): it queues a repaint of this panel.
		InvalidateControl(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public bool GetDiagonal()
	{
		return diagonal;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetDiagonal(bool e)
	{
		diagonal = e;
		Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public bool GetForwardDiagonal()
	{
		return forwardDiagonal;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetForwardDiagonal(bool e)
	{
		forwardDiagonal = e;
		InvalidateControl(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public bool GetUseHorizontal()
	{
		return useHorizontal;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetUseHorizontal(bool e)
	{
		useHorizontal = e;
		InvalidateControl(this);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public Color GetEndColor()
	{
		return endColor;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[SpecialName]
	public void SetEndColor(Color e)
	{
		endColor = e;
		Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public GradientPanel()
	{
		PrepareRuntime();
		AttachInstance(this);
		// The gradient is built from the current size, so a resize must repaint the whole panel,
		// not only the newly exposed strip.
		SetControlStyle(this, ControlStyles.ResizeRedraw, true);
		// Double buffering plus AllPaintingInWmPaint and UserPaint means OnPaint draws everything
		// off-screen with no separate background erase, which avoids flicker.
		SetStyle(ControlStyles.DoubleBuffer, value: true);
		SetControlStyle(this, ControlStyles.AllPaintingInWmPaint, true);
		SetControlStyle(this, ControlStyles.UserPaint, true);
		SetStyle(ControlStyles.ContainerControl, value: true);
		// Defaults: ActiveCaption fading to Control, horizontal, left to right, no diagonal and no
		// fade.
		beginColor = GetActiveCaptionColor();
		endColor = GetControlColor();
		highlighted = true;
		useHorizontal = true;
		diagonal = false;
		fadeEnabled = false;
		forwardDiagonal = true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void OnPaint(PaintEventArgs e)
	{
		Color color = beginColor;
		Color color2 = endColor;
		// Example: highlighted=true, diagonal=false and useHorizontal=true give Horizontal mode
		// with beginColor at the left edge. If useHorizontal=false, beginColor is at the right.
		LinearGradientMode linearGradientMode = highlighted ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
		if (!useHorizontal)
		{
			color = endColor;
			color2 = beginColor;
		}
		if (diagonal)
		{
			linearGradientMode = forwardDiagonal ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.BackwardDiagonal;
		}
		// LinearGradientBrush throws on a rectangle with zero width or height, as when the panel
		// is collapsed or minimized, so painting stops here.
		if (GetControlWidth(this) <= 0 || GetControlHeight(this) <= 0)
		{
			return;
		}
		Rectangle rect = new Rectangle(0, 0, GetControlWidth(this), GetControlHeight(this));
		LinearGradientBrush linearGradientBrush = new LinearGradientBrush(rect, color, color2, linearGradientMode);
		if (fadeEnabled)
		{
			// Focus 0.7 puts the end colour at 70% of the way along the gradient. The colour falls
			// back toward the start colour on both sides of that point.
			ApplyBellShape(linearGradientBrush, 0.7f);
			FillRectangleOn(GetPaintGraphics(e), linearGradientBrush, rect);
		}
		else
		{
			((Graphics)GetPaintGraphics(e)).FillRectangle(linearGradientBrush, rect);
		}
		new SolidBrush(GetForeColor(this));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static GradientPanel()
	{
		// Runs once, before the first instance is created or a static member is used.
		S0vFiptHTitO61Rrab.Initializer.kLjw4iIsCLsZtxc4lksN0j();
	}

	/// <summary>
	/// The static helpers cast their object argument to the concrete type. A wrong type throws
	/// InvalidCastException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void InvalidateControl(object e)
	{
		((Control)e).Invalidate();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void PrepareRuntime()
	{
		Bootstrap.Bootstrapper.PreloadHook();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void SetControlStyle(object e, ControlStyles o, bool a)
	{
		((GradientPanel)e).SetStyle(o, a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetActiveCaptionColor()
	{
		return SystemColors.ActiveCaption;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetControlColor()
	{
		return SystemColors.Control;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetControlWidth(object e)
	{
		return ((Control)e).Width;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static int GetControlHeight(object e)
	{
		return ((Control)e).Height;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object GetPaintGraphics(object e)
	{
		return ((PaintEventArgs)e).Graphics;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ApplyBellShape(object e, float o)
	{
		((LinearGradientBrush)e).SetSigmaBellShape(o);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void FillRectangleOn(object e, object o, Rectangle a)
	{
		((Graphics)e).FillRectangle((Brush)o, a);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color GetForeColor(object e)
	{
		return ((Control)e).ForeColor;
	}
}
}

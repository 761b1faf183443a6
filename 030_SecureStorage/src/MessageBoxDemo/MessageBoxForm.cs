/*
 * Defines a small topmost tool window that shows a bold caption and a body text over a full-size
 * gradient panel, plus one button that closes it. Two public property pairs alias each other: both
 * caption properties use label1 and both text properties use label2. Both begin-colour and both
 * end-colour properties forward to the panel's setters, which repaint it. The constructor builds
 * all child controls through InitializeComponent, and most steps go through one-line static
 * helpers that cast and set a single property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Bootstrap.Bootstrapper;

namespace MessageBoxDemo;
internal partial class MessageBoxForm : Form
{
    /// <summary>
    /// Dispose releases this container only when it is non-null.
    /// </summary>
    private Container components;

    private GradientPanel panel1;

    private Button button1;

    private Label label1;

    private Label label2;

    /// <summary>
    /// Same control as MessageBoxCaption: either property reads or writes label1's text.
    /// </summary>
    public string Snag_Caption
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return (string)GetControlText(label1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            label1.Text = value;
        }
    }

    public string MessageBoxCaption
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return label1.Text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetControlText(label1, value);
        }
    }

    /// <summary>
    /// Same control as MessageBoxText: both read or write label2's text.
    /// </summary>
    public string Snag_Text
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return label2.Text;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetControlText(label2, value);
        }
    }

    public string MessageBoxText
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return (string)GetControlText(label2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetControlText(label2, value);
        }
    }

    /// <summary>
    /// Aliases MessageBoxGradientBegin. Setting it repaints the panel through SetBeginColor.
    /// </summary>
    public Color Gradient_Begin
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return GetPanelBeginColor(panel1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetPanelBeginColor(panel1, value);
        }
    }

    public Color MessageBoxGradientBegin
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return GetPanelBeginColor(panel1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetPanelBeginColor(panel1, value);
        }
    }

    /// <summary>
    /// Aliases Gradient_End. Both end up in the panel's SetEndColor.
    /// </summary>
    public Color MessageBoxGradientEnd
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return GetPanelEndColor(panel1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            panel1.SetEndColor(value);
        }
    }

    public Color Gradient_End
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return panel1.GetEndColor();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            SetPanelEndColor(panel1, value);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MessageBoxForm()
    {
        InitializeRuntime();
        AttachInstance(this);
        // Child controls exist only after this call, so the text and colour properties must not be
        // used before it returns.
        InitializeComponent();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
        // With disposing false, on the finalizer path, managed objects are left alone.
        // base.Dispose then disposes the form and its child controls.
        if (disposing && components != null)
        {
            DisposeContainer(components);
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout while layout is suspended, then resumes it with ResumeLayout(false), so no
    /// layout pass is forced immediately. The panel docks to fill a 282x154 client area with a
    /// white-to-(157,211,252) horizontal gradient. label2 sits at (8,32), is 268x88 and is anchored
    /// on all four sides, so it grows with the window. label1 is a bold 8.25pt top-centred caption.
    /// The button sits at (200,127), keeps its distance from the right edge and has tab index 0, so
    /// it gets first focus. Both labels use transparent backgrounds so the gradient shows through.
    /// The window is a fixed tool window with no icon, centred on screen and topmost.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
        panel1 = new GradientPanel();
        label2 = new Label();
        label1 = new Label();
        button1 = new Button();
        SuspendPanelLayout(panel1);
        SuspendFormLayout(this);
        SetPanelBeginColor(panel1, GetWhiteColor());
        panel1.Controls.Add(label2);
        panel1.Controls.Add(label1);
        AddControlToCollection(GetPanelControls(panel1), button1);
        panel1.SetDiagonal(false);
        panel1.SetForwardDiagonal(true);
        SetDock(panel1, DockStyle.Fill);
        SetPanelEndColor(panel1, ColorFromRgb(157, 211, 252));
        SetPanelHighlighted(panel1, true);
        SetPanelUseHorizontal(panel1, true);
        SetLocation(panel1, new Point(0, 0));
        SetControlName(panel1, GetResourceString(14042));
        panel1.SetFadeEnabled(false);
        panel1.Size = new Size(282, 154);
        SetTabIndex(panel1, 0);
        SetAnchor(label2, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        SetBackColor(label2, GetTransparentColor());
        label2.Location = new Point(8, 32);
        SetControlName(label2, GetResourceString(14058));
        SetSize(label2, new Size(268, 88));
        SetTabIndex(label2, 2);
        label2.Text = Resources2.StringTable.AiEZN7enS(14074);
        label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        SetBackColor(label1, GetTransparentColor());
        SetFont(label1, new Font((string)GetResourceString(14240), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0));
        SetLocation(label1, new Point(0, 8));
        SetControlName(label1, GetResourceString(14284));
        SetSize(label1, new Size(280, 16));
        SetTabIndex(label1, 1);
        label1.Text = (string)GetResourceString(14300);
        SetTextAlign(label1, ContentAlignment.TopCenter);
        SetAnchor(button1, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
        SetBackColor(button1, GetSystemControlColor());
        SetLocation(button1, new Point(200, 127));
        button1.Name = Resources2.StringTable.AiEZN7enS(14346);
        SetSize(button1, new Size(75, 20));
        SetTabIndex(button1, 0);
        SetControlText(button1, Resources2.StringTable.AiEZN7enS(14364));
        SetUseVisualStyleBackColor(button1, false);
        AddClickHandler(button1, new EventHandler(button1_Click));
        SetAutoScaleBaseSize(this, new Size(5, 13));
        ClientSize = new Size(282, 154);
        AddControlToCollection(GetFormControls(this), panel1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        SetFormName(this, GetResourceString(14372));
        SetShowIcon(this, false);
        SetStartPosition(this, FormStartPosition.CenterScreen);
        SetTopMost(this, true);
        ResumeControlLayout(panel1, false);
        ResumeFormLayout(this, false);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void button1_Click(object sender, EventArgs e)
    {
        // Closing is the button's only action. The button sets no DialogResult.
        CloseForm(this);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static MessageBoxForm()
    {
        InvokeStaticSetup();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetControlText(object e)
    {
        return ((Control)e).Text;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlText(object e, object o)
    {
        ((Control)e).Text = (string)o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetPanelBeginColor(object e)
    {
        return ((GradientPanel)e).GetBeginColor();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPanelBeginColor(object e, Color o)
    {
        ((GradientPanel)e).SetBeginColor(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetPanelEndColor(object e)
    {
        return ((GradientPanel)e).GetEndColor();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPanelEndColor(object e, Color o)
    {
        ((GradientPanel)e).SetEndColor(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeRuntime()
    {
        Bootstrap.Bootstrapper.PreloadHook();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeContainer(object e)
    {
        ((Container)e).Dispose();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SuspendPanelLayout(object e)
    {
        ((Control)e).SuspendLayout();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SuspendFormLayout(object e)
    {
        ((Control)e).SuspendLayout();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetWhiteColor()
    {
        return Color.White;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetPanelControls(object e)
    {
        return ((Control)e).Controls;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddControlToCollection(object e, object o)
    {
        ((Control.ControlCollection)e).Add((Control)o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDock(object e, DockStyle o)
    {
        ((Control)e).Dock = o;
    }

    /// <summary>
    /// Alpha is always 255. Any component outside 0 to 255 makes Color.FromArgb throw
    /// ArgumentException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color ColorFromRgb(int e, int o, int a)
    {
        return Color.FromArgb(e, o, a);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPanelHighlighted(object e, bool o)
    {
        ((GradientPanel)e).SetHighlighted(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPanelUseHorizontal(object e, bool o)
    {
        ((GradientPanel)e).SetUseHorizontal(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLocation(object e, Point o)
    {
        ((Control)e).Location = o;
    }

    /// <summary>
    /// Looks up a string by integer id. Control names, the font family and the default texts all
    /// come from here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetResourceString(int e)
    {
        return Resources2.StringTable.AiEZN7enS(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetControlName(object e, object o)
    {
        ((Control)e).Name = (string)o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTabIndex(object e, int o)
    {
        ((Control)e).TabIndex = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAnchor(object e, AnchorStyles o)
    {
        ((Control)e).Anchor = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetTransparentColor()
    {
        return Color.Transparent;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBackColor(object e, Color o)
    {
        ((Control)e).BackColor = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSize(object e, Size o)
    {
        ((Control)e).Size = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFont(object e, object o)
    {
        ((Control)e).Font = (Font)o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTextAlign(object e, ContentAlignment o)
    {
        ((Label)e).TextAlign = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Color GetSystemControlColor()
    {
        return SystemColors.Control;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetUseVisualStyleBackColor(object e, bool o)
    {
        ((ButtonBase)e).UseVisualStyleBackColor = o;
    }

    /// <summary>
    /// Adds a subscription and does not replace one. Calling it twice would run the handler twice
    /// per click.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AddClickHandler(object e, object o)
    {
        ((Control)e).Click += (EventHandler)o;
    }

    /// <summary>
    /// A base size of 5x13 is the font size the layout was designed for, so the form scales its
    /// controls when the actual font differs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleBaseSize(object e, Size o)
    {
        ((Form)e).AutoScaleBaseSize = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetFormControls(object e)
    {
        return ((Control)e).Controls;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFormName(object e, object o)
    {
        ((Control)e).Name = (string)o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetShowIcon(object e, bool o)
    {
        ((Form)e).ShowIcon = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetStartPosition(object e, FormStartPosition o)
    {
        ((Form)e).StartPosition = o;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTopMost(object e, bool o)
    {
        ((Form)e).TopMost = o;
    }

    /// <summary>
    /// Passing false resumes layout without forcing a pending layout pass to run now.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeControlLayout(object e, bool o)
    {
        ((Control)e).ResumeLayout(o);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResumeFormLayout(object e, bool o)
    {
        ((Control)e).ResumeLayout(o);
    }

    /// <summary>
    /// For a form shown with ShowDialog, Close ends the modal loop. Otherwise it closes and
    /// disposes the form.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CloseForm(object e)
    {
        ((Form)e).Close();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InvokeStaticSetup()
    {
        S0vFiptHTitO61Rrab.Initializer.kLjw4iIsCLsZtxc4lksN0j();
    }
}

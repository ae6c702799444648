// Stand-in for ComponentFactory.Krypton.Toolkit, which no registry here serves: each control is the
// plain Windows Forms control it stands for, and the palette/state/values objects are small classes
// that store their settings and apply them to the control where Windows Forms has a plain equivalent
// (text, image, alignment, back colour, border). Only the members the program uses are here.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    // ---------------------------------------------------------------- enums

    // Enums hold the members the program names, plus the values it casts from numbers. A value of 0
    // that has no name below means "not set".

    public enum PaletteState { Normal, Disabled }

    public enum PaletteBackStyle
    {
        PanelClient = 0, PanelAlternate = 1, ControlClient = 2, GridBackgroundSheet = 3, ButtonCustom1 = 4,
        PanelCustom1 = 19, FormCustom1 = 57,
    }

    public enum PaletteBorderStyle { FormStrong = 0, ControlLabel = 1, ButtonStandalone = 2, ControlCustom1 = 67 }

    public enum PaletteContentStyle { LabelNormalPanel, InputControlStandalone }

    public enum LabelStyle { NormalControl = 0, NormalPanel = 1, BoldControl = 2, TitleControl = 3, BoldPanel = 9 }

    public enum InheritBool { True = 1 }

    public enum GridStyle { Sheet = 1 }

    public enum DataGridViewStyle { Sheet = 1 }

    public enum InputControlStyle { Ribbon = 1 }

    public enum HeaderStyle { Secondary = 1, DockActive = 2 }

    public enum TabStyle { StandardProfile = 1 }

    public enum VisualOrientation { Left = 1 }

    public enum PaletteTrackBarSize { Small = 1 }

    public enum PaletteTextTrim { Character = 1 }

    public enum PaletteButtonSpecStyle { ArrowUp = 1, ArrowDown = 2 }

    public enum PaletteRelativeAlign { Near = 1, Center = 2, Far = 3 }

    // ---------------------------------------------------------------- shared helpers

    /// <summary>A list with AddRange that tells its owner when it changes.</summary>
    public class KryptonItemCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
    }

    internal static class Align
    {
        internal static ContentAlignment Horizontal(PaletteRelativeAlign h)
        {
            switch (h)
            {
                case PaletteRelativeAlign.Near: return ContentAlignment.MiddleLeft;
                case PaletteRelativeAlign.Far: return ContentAlignment.MiddleRight;
                default: return ContentAlignment.MiddleCenter;
            }
        }

        internal static DataGridViewContentAlignment Grid(PaletteRelativeAlign h, PaletteRelativeAlign v)
        {
            int col = h == PaletteRelativeAlign.Near ? 0 : h == PaletteRelativeAlign.Far ? 2 : 1;
            int row = v == PaletteRelativeAlign.Near ? 0 : v == PaletteRelativeAlign.Far ? 2 : 1;
            DataGridViewContentAlignment[] all =
            {
                DataGridViewContentAlignment.TopLeft, DataGridViewContentAlignment.TopCenter, DataGridViewContentAlignment.TopRight,
                DataGridViewContentAlignment.MiddleLeft, DataGridViewContentAlignment.MiddleCenter, DataGridViewContentAlignment.MiddleRight,
                DataGridViewContentAlignment.BottomLeft, DataGridViewContentAlignment.BottomCenter, DataGridViewContentAlignment.BottomRight,
            };
            return all[row * 3 + col];
        }
    }

    /// <summary>Text and image shown by a control (Values.Text is the control's Text).</summary>
    public class ContentValues
    {
        private readonly Control owner;
        private readonly Func<Image> getImage;
        private readonly Action<Image> setImage;

        internal ContentValues(Control owner, Func<Image> getImage, Action<Image> setImage)
        {
            this.owner = owner;
            this.getImage = getImage;
            this.setImage = setImage;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public Image Image
        {
            get { return getImage(); }
            set { setImage(value); }
        }
    }

    // ---------------------------------------------------------------- palette and manager

    /// <summary>The colours and fonts of the global palette, taken from the system colours.</summary>
    public class KryptonPaletteColors
    {
        private static readonly Font textFont = SystemFonts.DefaultFont;

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            // A disabled state gives ControlLight for every style in this stub, unlike a Krypton
            // palette, where each back style has its own disabled colours.
            if (state == PaletteState.Disabled)
                return SystemColors.ControlLight;
            switch (style)
            {
                case PaletteBackStyle.ControlClient: return SystemColors.Window;
                case PaletteBackStyle.PanelAlternate: return SystemColors.ControlLight;
                case PaletteBackStyle.GridBackgroundSheet: return SystemColors.AppWorkspace;
                case PaletteBackStyle.ButtonCustom1: return SystemColors.ButtonFace;
                default: return SystemColors.Control;
            }
        }

        /// <summary>
        /// Both arguments are ignored and every content style gets the same default font, unlike a
        /// Krypton palette, which picks the font per style (bold for the bold label styles, for
        /// example).
        /// </summary>
        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
        {
            return textFont;
        }
    }

    public class KryptonManager : Component
    {
        private static readonly KryptonPaletteColors palette = new KryptonPaletteColors();

        public static KryptonPaletteColors CurrentGlobalPalette => palette;

        public KryptonPaletteColors GlobalPalette => palette;

        /// <summary>Whether forms draw their own title bar; Windows Forms always uses the system one.</summary>
        public bool GlobalAllowFormChrome { get; set; } = true;
    }

    // ---------------------------------------------------------------- forms and message boxes

    public class KryptonForm : Form
    {
        private int paintSuspended;

        public void PerformNeedPaint(bool needLayout)
        {
            if (needLayout) PerformLayout();
            Invalidate(true);
        }

        public void RecalcNonClient() { PerformLayout(); }

        public void RedrawNonClient() { Invalidate(); }

        public void SuspendPaint()
        {
            paintSuspended++;
            SuspendLayout();
        }

        public void ResumePaint()
        {
            if (paintSuspended == 0) return;
            paintSuspended--;
            ResumeLayout(paintSuspended == 0);
            if (paintSuspended == 0) Invalidate(true);
        }
    }

    public static class KryptonMessageBox
    {
        /// <summary>
        /// Hands the call straight to the system MessageBox, so the box has the system look, unlike
        /// Krypton, which shows its own palette-drawn message box window; the two overloads below
        /// do the same with their extra arguments.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }

    /// <summary>A dialog with a title, a main instruction, content, an OK button and a footer link.</summary>
    public class KryptonTaskDialog : Component
    {
        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public MessageBoxIcon FooterIcon { get; set; }
        public string FooterHyperlink { get; set; }

        public event EventHandler FooterHyperlinkClicked;

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (VisualTaskDialog dialog = new VisualTaskDialog(this))
                return dialog.ShowDialog(owner);
        }

        internal void OnFooterHyperlinkClicked() { FooterHyperlinkClicked?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The window that a KryptonTaskDialog shows.</summary>
    public class VisualTaskDialog : Form
    {
        /// <summary>A button of the task dialog.</summary>
        public class MessageButton : KryptonButton
        {
            /// <summary>Whether Alt+F4 is ignored while the button has the focus (stored).</summary>
            public bool IgnoreAltF4 { get; set; }
        }

        internal VisualTaskDialog(KryptonTaskDialog task)
        {
            Text = task.WindowTitle ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(10);

            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Location = new Point(10, 10) };
            PictureBox icon = new PictureBox { Image = IconImage(task.Icon), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 10, 0) };
            Label instruction = new Label
            {
                Text = task.MainInstruction ?? "", AutoSize = true, MaximumSize = new Size(420, 0),
                Font = new Font(Font.FontFamily, Font.Size * 1.3f, FontStyle.Bold),
            };
            Label content = new Label { Text = task.Content ?? "", AutoSize = true, MaximumSize = new Size(420, 0), Margin = new Padding(3, 8, 3, 8) };
            MessageButton ok = new MessageButton { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            table.Controls.Add(icon, 0, 0);
            table.SetRowSpan(icon, 2);
            table.Controls.Add(instruction, 1, 0);
            table.Controls.Add(content, 1, 1);
            table.Controls.Add(ok, 1, 2);
            if (!string.IsNullOrEmpty(task.FooterHyperlink))
            {
                PictureBox footerIcon = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(16, 16), Image = IconImage(task.FooterIcon) };
                LinkLabel link = new LinkLabel { Text = task.FooterHyperlink, AutoSize = true, MaximumSize = new Size(420, 0) };
                link.LinkClicked += (s, e) => task.OnFooterHyperlinkClicked();
                table.Controls.Add(footerIcon, 0, 3);
                table.Controls.Add(link, 1, 3);
            }
            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = ok;
        }

        private static Image IconImage(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Information: return SystemIcons.Information.ToBitmap();
                case MessageBoxIcon.Warning: return SystemIcons.Warning.ToBitmap();
                case MessageBoxIcon.Error: return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Question: return SystemIcons.Question.ToBitmap();
                default: return null;
            }
        }
    }

    // ---------------------------------------------------------------- buttons, labels, check boxes

    public class ContentText
    {
        private readonly Action<ContentText> apply;
        private InheritBool multiLine;
        private PaletteRelativeAlign multiLineH, textH;

        internal ContentText(Action<ContentText> apply) { this.apply = apply; }

        public InheritBool MultiLine { get { return multiLine; } set { multiLine = value; apply(this); } }
        public PaletteRelativeAlign MultiLineH { get { return multiLineH; } set { multiLineH = value; apply(this); } }
        public PaletteRelativeAlign TextH { get { return textH; } set { textH = value; apply(this); } }
    }

    public class ContentImage
    {
        private readonly Action<ContentImage> apply;
        private PaletteRelativeAlign imageH;

        internal ContentImage(Action<ContentImage> apply) { this.apply = apply; }

        public PaletteRelativeAlign ImageH { get { return imageH; } set { imageH = value; apply(this); } }
    }

    public class ButtonContent
    {
        internal ButtonContent(ButtonBase button)
        {
            ShortText = new ContentText(t => button.TextAlign = Align.Horizontal(t.TextH != 0 ? t.TextH : t.MultiLineH));
            Image = new ContentImage(i => button.ImageAlign = Align.Horizontal(i.ImageH));
        }

        public ContentText ShortText { get; }
        public ContentImage Image { get; }
    }

    public class ButtonState
    {
        internal ButtonState(ButtonBase button) { Content = new ButtonContent(button); }

        public ButtonContent Content { get; }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this, () => Image, image =>
            {
                Image = image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            });
            StateCommon = new ButtonState(this);
        }

        public ContentValues Values { get; }
        public ButtonState StateCommon { get; }

        /// <summary>Direction the content is drawn in (stored; Windows Forms buttons draw horizontally).</summary>
        public VisualOrientation Orientation { get; set; }
    }

    public class KryptonLabel : Label
    {
        private LabelStyle labelStyle = LabelStyle.NormalControl;
        private Image image;

        public KryptonLabel()
        {
            AutoSize = true;
            Values = new ContentValues(this, () => image, value =>
            {
                image = value;
                Padding = new Padding(value == null ? 0 : value.Width + 3, Padding.Top, Padding.Right, Padding.Bottom);
                Invalidate();
            });
        }

        /// <summary>Values.Text is the label's Text; Values.Image is drawn left of the text.</summary>
        public ContentValues Values { get; }

        /// <summary>Bold and title styles show the text in bold, titles also larger.</summary>
        public LabelStyle LabelStyle
        {
            get { return labelStyle; }
            set
            {
                labelStyle = value;
                Font basic = Parent != null ? Parent.Font : DefaultFont;
                switch (value)
                {
                    case LabelStyle.TitleControl: Font = new Font(basic.FontFamily, basic.Size * 1.5f, FontStyle.Bold); break;
                    case LabelStyle.BoldControl:
                    case LabelStyle.BoldPanel: Font = new Font(basic, FontStyle.Bold); break;
                    default: ResetFont(); break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (image != null)
                e.Graphics.DrawImage(image, 1, Math.Max(0, (Height - image.Height) / 2), image.Width, image.Height);
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new ContentValues(this, () => Image, image =>
            {
                Image = image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            });
        }

        public ContentValues Values { get; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            Values = new ContentValues(this, () => Image, image =>
            {
                Image = image;
                TextImageRelation = TextImageRelation.ImageBeforeText;
            });
        }

        public ContentValues Values { get; }
    }

    /// <summary>A thin line that separates areas of a form.</summary>
    public class KryptonBorderEdge : Control
    {
        public KryptonBorderEdge()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override Size DefaultSize => new Size(50, 1);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
                // The direction comes from the control's shape alone: horizontal when it is at
                // least as wide as it is tall, vertical otherwise. Krypton's border edge instead
                // takes its direction from its Orientation setting.
                if (Width >= Height)
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
                else
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
            }
        }
    }

    // ---------------------------------------------------------------- input controls

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox() { StateCommon = new TextBoxState(this); }

        /// <summary>The text box itself (the inner edit control).</summary>
        public TextBox TextBox => this;

        public TextBoxState StateCommon { get; }
    }

    public class TextBoxState
    {
        internal TextBoxState(TextBox box) { Border = new TextBoxBorder(box); }

        public TextBoxBorder Border { get; }
    }

    public class TextBoxBorder
    {
        private readonly TextBox box;
        private int width = 1;

        internal TextBoxBorder(TextBox box) { this.box = box; }

        /// <summary>A width of 0 removes the border.</summary>
        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                box.BorderStyle = value <= 0 ? BorderStyle.None : BorderStyle.Fixed3D;
            }
        }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        /// <summary>Look of the box (stored).</summary>
        public InputControlStyle InputControlStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        /// <summary>Look of the box (stored).</summary>
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonTrackBar : TrackBar
    {
        private PaletteBackStyle backStyle = PaletteBackStyle.PanelClient;
        private bool drawBackground;

        public PaletteBackStyle BackStyle
        {
            get { return backStyle; }
            set { backStyle = value; ApplyBack(); }
        }

        public bool DrawBackground
        {
            get { return drawBackground; }
            set { drawBackground = value; ApplyBack(); }
        }

        /// <summary>Size of the track and thumb (stored).</summary>
        public PaletteTrackBarSize TrackBarSize { get; set; }

        private void ApplyBack()
        {
            if (drawBackground)
                BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(backStyle, PaletteState.Normal);
        }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
        private PaletteBorderStyle borderStyle = PaletteBorderStyle.ControlLabel;

        public KryptonCheckedListBox() { StateCommon = new ListState(); }

        /// <summary>The list box itself (the inner list control).</summary>
        public CheckedListBox ListBox => this;

        /// <summary>A label-like border style shows no border; others a plain one.</summary>
        public new PaletteBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == PaletteBorderStyle.ControlLabel ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public ListState StateCommon { get; }
    }

    public class ListState
    {
        public ListItemState Item { get; } = new ListItemState();
    }

    public class ListItemState
    {
        /// <summary>Item text settings (stored; list items are drawn on one line).</summary>
        public ItemContent Content { get; } = new ItemContent();
    }

    public class ItemContent
    {
        public ContentText ShortText { get; } = new ContentText(t => { });
    }

    // ---------------------------------------------------------------- grid

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            GridStyles = new GridStyles(this);
            StateCommon = new GridState(this);
        }

        public GridStyles GridStyles { get; }
        public GridState StateCommon { get; }
    }

    public class GridStyles
    {
        private readonly DataGridView grid;
        private PaletteBackStyle styleBackground = PaletteBackStyle.GridBackgroundSheet;

        internal GridStyles(DataGridView grid) { this.grid = grid; }

        /// <summary>The overall look (stored).</summary>
        public DataGridViewStyle Style { get; set; }

        public PaletteBackStyle StyleBackground
        {
            get { return styleBackground; }
            set
            {
                styleBackground = value;
                grid.BackgroundColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal);
            }
        }

        /// <summary>Look of the column headers, data cells and rows (stored).</summary>
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class GridState
    {
        private readonly DataGridView grid;
        private PaletteBackStyle backStyle = PaletteBackStyle.GridBackgroundSheet;

        internal GridState(DataGridView grid)
        {
            this.grid = grid;
            HeaderColumn = new GridHeaderState(grid);
        }

        public PaletteBackStyle BackStyle
        {
            get { return backStyle; }
            set
            {
                backStyle = value;
                grid.BackgroundColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal);
            }
        }

        public GridHeaderState HeaderColumn { get; }
    }

    public class GridHeaderState
    {
        internal GridHeaderState(DataGridView grid) { Content = new GridHeaderContent(grid); }

        public GridHeaderContent Content { get; }
    }

    /// <summary>Column header text settings, applied to the grid's column header cell style.</summary>
    public class GridHeaderContent
    {
        private readonly DataGridView grid;
        private InheritBool multiLine;
        private PaletteRelativeAlign multiLineH, textH, textV;

        internal GridHeaderContent(DataGridView grid) { this.grid = grid; }

        /// <summary>Whether the header text is drawn (stored).</summary>
        public InheritBool Draw { get; set; }

        public InheritBool MultiLine
        {
            get { return multiLine; }
            set
            {
                multiLine = value;
                grid.ColumnHeadersDefaultCellStyle.WrapMode = value == InheritBool.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
            }
        }

        public PaletteRelativeAlign MultiLineH { get { return multiLineH; } set { multiLineH = value; ApplyAlign(); } }
        public PaletteRelativeAlign TextH { get { return textH; } set { textH = value; ApplyAlign(); } }
        public PaletteRelativeAlign TextV { get { return textV; } set { textV = value; ApplyAlign(); } }

        /// <summary>How text too long for the header is cut (stored).</summary>
        public PaletteTextTrim Trim { get; set; }

        private void ApplyAlign()
        {
            PaletteRelativeAlign h = textH != 0 ? textH : multiLineH;
            grid.ColumnHeadersDefaultCellStyle.Alignment = Align.Grid(h, textV);
        }
    }

    // ---------------------------------------------------------------- panels and groups

    public class KryptonPanel : Panel, ISupportInitialize
    {
        private PaletteBackStyle panelBackStyle = PaletteBackStyle.PanelClient;

        public PaletteBackStyle PanelBackStyle
        {
            get { return panelBackStyle; }
            set
            {
                panelBackStyle = value;
                BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(value, PaletteState.Normal);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A bordered area whose children go into its inner Panel.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }

        public KryptonPanel Panel { get; }

        /// <summary>The look of the border (stored; the group draws a plain single line).</summary>
        public PaletteBorderStyle GroupBorderStyle { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size inner = Panel.GetPreferredSize(proposedSize);
            Size border = SizeFromClientSize(Size.Empty);
            return new Size(inner.Width + border.Width + Padding.Horizontal, inner.Height + border.Height + Padding.Vertical);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Heading text and image of a header group.</summary>
    public class HeaderValues
    {
        private readonly KryptonLabel label;

        internal HeaderValues(KryptonLabel label) { this.label = label; }

        public string Heading
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Image Image
        {
            get { return label.Values.Image; }
            set { label.Values.Image = value; }
        }
    }

    /// <summary>A group with a heading above (and an optional one below) an inner Panel that holds the children.</summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly KryptonLabel primary;
        private readonly KryptonLabel secondary;
        private HeaderStyle headerStylePrimary;

        public KryptonHeaderGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            primary = NewHeader(DockStyle.Top);
            secondary = NewHeader(DockStyle.Bottom);
            primary.Font = new Font(primary.Font, FontStyle.Bold);
            Controls.Add(Panel);
            Controls.Add(secondary);
            Controls.Add(primary);
            ValuesPrimary = new HeaderValues(primary);
            ValuesSecondary = new HeaderValues(secondary);
            ButtonSpecs = new KryptonItemCollection<ButtonSpecHeaderGroup>();
        }

        private static KryptonLabel NewHeader(DockStyle dock)
        {
            return new KryptonLabel
            {
                Dock = dock, AutoSize = false, Height = 22, TextAlign = ContentAlignment.MiddleLeft,
                BackColor = SystemColors.GradientInactiveCaption, ForeColor = SystemColors.ControlText,
            };
        }

        public KryptonPanel Panel { get; }
        public HeaderValues ValuesPrimary { get; }
        public HeaderValues ValuesSecondary { get; }

        /// <summary>The primary heading, as the language pass sets a control's Text.</summary>
        public override string Text
        {
            get { return ValuesPrimary.Heading; }
            set { ValuesPrimary.Heading = value; }
        }

        /// <summary>Buttons of the heading (stored).</summary>
        public KryptonItemCollection<ButtonSpecHeaderGroup> ButtonSpecs { get; }

        /// <summary>Docked-active headings use the active caption colours, others the inactive ones.</summary>
        public HeaderStyle HeaderStylePrimary
        {
            get { return headerStylePrimary; }
            set
            {
                headerStylePrimary = value;
                bool active = value == HeaderStyle.DockActive;
                primary.BackColor = active ? SystemColors.ActiveCaption : SystemColors.GradientInactiveCaption;
                primary.ForeColor = active ? SystemColors.ActiveCaptionText : SystemColors.ControlText;
            }
        }

        public bool HeaderVisibleSecondary
        {
            get { return secondary.Visible; }
            set { secondary.Visible = value; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size inner = Panel.GetPreferredSize(proposedSize);
            Size border = SizeFromClientSize(Size.Empty);
            int headers = primary.Height + (secondary.Visible ? secondary.Height : 0);
            return new Size(inner.Width + border.Width + Padding.Horizontal, inner.Height + headers + border.Height + Padding.Vertical);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A button shown in a header group's heading (its settings are stored).</summary>
    public class ButtonSpecHeaderGroup : Component
    {
        public PaletteButtonSpecStyle Type { get; set; }
        public string UniqueName { get; set; }
    }

    // ---------------------------------------------------------------- context menu

    /// <summary>Anything a KryptonContextMenu can hold.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        private bool visible = true;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        internal abstract IEnumerable<ToolStripItem> MenuItems();
    }

    /// <summary>A context menu shown as a ContextMenuStrip.</summary>
    public class KryptonContextMenu : Component
    {
        private readonly ContextMenuStrip strip = new ContextMenuStrip();

        public KryptonContextMenu()
        {
            Items = new KryptonItemCollection<KryptonContextMenuItemBase>();
            strip.Opening += (s, e) =>
            {
                Opening?.Invoke(this, e);
                if (!e.Cancel) Fill();
            };
        }

        public KryptonItemCollection<KryptonContextMenuItemBase> Items { get; }
        public object Tag { get; set; }

        public event CancelEventHandler Opening;

        /// <summary>Shows the menu at the mouse position; Opening is raised first and may cancel it.</summary>
        public void Show(object caller)
        {
            // The caller argument is ignored in this stub, unlike Krypton, which keeps it as the
            // menu's Caller. The menu is placed at the current mouse position, as in Krypton.
            Fill();
            strip.Show(Control.MousePosition);
        }

        private void Fill()
        {
            strip.Items.Clear();
            foreach (KryptonContextMenuItemBase item in Items)
                if (item.Visible)
                    foreach (ToolStripItem menuItem in item.MenuItems())
                        strip.Items.Add(menuItem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) strip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A group of menu items.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonItemCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonItemCollection<KryptonContextMenuItemBase>();

        internal override IEnumerable<ToolStripItem> MenuItems()
        {
            foreach (KryptonContextMenuItemBase item in Items)
                if (item.Visible)
                    foreach (ToolStripItem menuItem in item.MenuItems())
                        yield return menuItem;
        }
    }

    public class KryptonContextMenuSeparator : KryptonContextMenuItemBase
    {
        private readonly ToolStripSeparator separator = new ToolStripSeparator();

        internal override IEnumerable<ToolStripItem> MenuItems()
        {
            yield return separator;
        }
    }

    /// <summary>A heading line in a menu, shown as bold text.</summary>
    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        private readonly ToolStripLabel label = new ToolStripLabel();

        public KryptonContextMenuHeading()
        {
            label.Font = new Font(label.Font, FontStyle.Bold);
        }

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        internal override IEnumerable<ToolStripItem> MenuItems()
        {
            yield return label;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) label.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A menu item; its Click is raised with the item as sender. Items form its submenu.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private readonly ToolStripMenuItem menuItem = new ToolStripMenuItem();

        public KryptonContextMenuItem()
        {
            menuItem.Click += (s, e) => Click?.Invoke(this, e);
        }

        public string Text
        {
            get { return menuItem.Text; }
            set { menuItem.Text = value; }
        }

        public Image Image
        {
            get { return menuItem.Image; }
            set { menuItem.Image = value; }
        }

        public bool Enabled
        {
            get { return menuItem.Enabled; }
            set { menuItem.Enabled = value; }
        }

        public object Tag { get; set; }

        public bool Checked
        {
            get { return menuItem.Checked; }
            set { menuItem.Checked = value; }
        }

        /// <summary>A click toggles Checked before Click is raised.</summary>
        public bool CheckOnClick
        {
            get { return menuItem.CheckOnClick; }
            set { menuItem.CheckOnClick = value; }
        }

        /// <summary>Whether the item is clickable as well as opening its submenu (a menu item always is).</summary>
        public bool SplitSubMenu { get; set; }

        public KryptonItemCollection<KryptonContextMenuItemBase> Items { get; } = new KryptonItemCollection<KryptonContextMenuItemBase>();

        public event EventHandler Click;

        internal override IEnumerable<ToolStripItem> MenuItems()
        {
            menuItem.DropDownItems.Clear();
            foreach (KryptonContextMenuItemBase item in Items)
                if (item.Visible)
                    foreach (ToolStripItem sub in item.MenuItems())
                        menuItem.DropDownItems.Add(sub);
            yield return menuItem;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) menuItem.Dispose();
            base.Dispose(disposing);
        }
    }
}

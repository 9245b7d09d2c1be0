/*
 * Shows the items of one folder as an owner-drawn, column-based list and handles sorting,
 * selection, filtering, drag and drop, in-place renaming, per-item extension tooltips and a custom
 * vertical scroll bar with marks. Loading is asynchronous: NavigateTo and ShowBareView create a
 * load operation and pass it to AddOperation. The operation service calls Finished when the load
 * ends, and Finished switches to the UI thread, sets the folder and columns, calls SetItems and
 * OrderItems, restores the active item and scroll position, then runs the queued post-operation
 * tasks. Four lists are the shared state, guarded by itemSync: items (the loaded items keyed by
 * FullPath), orderedItemIndexes (display row to items index), evaluatedItems (items indexes
 * matching the evaluator) and selectedItems. Painting, hit testing, scrolling and the scroll bar
 * marks all turn display rows into pixels as row × ItemHeight, so all of them must agree on which
 * of these lists is current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;

using Engine;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using Engine.Tasks.Problems;
using Engine.Tools;

using Resources;

using UIControls.Animation;
using UIControls.Controls.ScrollBar;
using UIControls.DataItem;
using UIControls.FilePanelControl;
using UIControls.FilePanelControl.Extension;
using UIControls.FilePanelControl.Order;
using UIControls.FilePanelControl.Renderer;
using UIControls.FilePanelControl.Settings;
using UIControls.Operation.Options;
using UIControls.SpecialPanel;
using UIControls.Tooltip;

namespace UIControls
{
    public partial class FileListView: UserControl,

        IAnimationTarget, IOperationConsumer,
        IActionSource, IFolderViewWithActiveItem, IFolderView, IFilterableView, IMultiSelectView, IDragSource,

        IPostOperationTaskHandler, ITranslatable, IThemeChangeSensitive
    {
        /// <summary>
        /// Action names sent through IActionService.CallGeneralAction when the mouse's first
        /// (XButton1) and second (XButton2) extra buttons are released in OnMouseUp.
        /// </summary>
        public const string CBackButtonAction = "FILEPANEL_BACKBUTTON";
        public const string CForwardButtonAction = "FILEPANEL_FORWARDBUTTON";

        #region Classes
        /// <summary>
        /// In Filtered mode, painting, hit testing, item positions and the scroll range use
        /// evaluatedItems in place of orderedItemIndexes, so only the evaluated items appear.
        /// Normal and Highlighted both list every item, and OnPaint marks evaluated items as
        /// Highlighted in every mode.
        /// </summary>
        public enum DisplayModes
        {
            Normal,
            Highlighted,
            Filtered
        }

        /// <summary>
        /// Queried through IsMouseOverDragHelper, whose switch matches only the single values
        /// CurrentFolder and Delete; a combined value falls to the default branch and returns
        /// false.
        /// </summary>
        [Flags]
        public enum DragHelper
        {
            None = 0,
            CurrentFolder = 1,
            Delete = 2
        }

        /// <summary>
        /// Direction of a selection sweep. It is fixed by the state of the first item touched, so
        /// one right-button drag or one held-Shift key series either only adds or only removes.
        /// </summary>
        private enum SelectionChangeType : ushort
        {
            None = 0,
            Add = 1,
            Remove = 2
        }
        #endregion

        #region Constants
        /// <summary>
        /// Lower bound for ColumnHeight; a header font gives a taller header only when its height
        /// plus 4 exceeds this value.
        /// </summary>
        private const int CDefaultHeaderHeight = 20;
        /// <summary>
        /// Lower bound for ItemHeight, which sets the pixel height of every row used for drawing,
        /// hit testing, scrolling and scroll bar marks.
        /// </summary>
        private const int CDefaultItemHeight = 20;
        /// <summary>
        /// Width of the embedded scroll bar and of the full-width active-item mark; also used as
        /// the slider's minimum length.
        /// </summary>
        private const int CDefaultScrollbarWidth = 17;
        /// <summary>
        /// Milliseconds used twice: the window after a click in which a second, slower click on the
        /// same item starts renaming, and the delay before a held right button counts as a long
        /// right click.
        /// </summary>
        private const int CMaxEditStartTime = 1000;
        #endregion

        #region References
        /// <summary>
        /// The owning panel; CurrentFolder passes it as the sender of CurrentFolderChanged.
        /// </summary>
        private FilePanel filePanel;
        #endregion

        #region
        /// <summary>Gets or sets the file panel that contains this component.</summary>
        public FilePanel FilePanel
        {
            get { return filePanel; }
            internal set { filePanel = value; }
        }
        #endregion

        #region Properties

        #region MetaProperties
        /// <summary>Gets the state of dragging.</summary>
        public bool IsDragging
        {
            get { return isDragging; }
        }
        #endregion

        #region Properties: Layout
        /// <summary>Gets the header hight in pixels.</summary>
        public int ColumnHeight
        {
            get
            {
                // Example: a header font 14 pixels high gives 18, so 20 is returned; a 22-pixel
                // font gives 26.
                Font columnHeight = HeaderFont;
                if (columnHeight != null)
                {
                    int height = columnHeight.Height + 4;
                    return height > CDefaultHeaderHeight ? height : CDefaultHeaderHeight;
                }
                else return CDefaultHeaderHeight;
            }
        }
        /// <summary>Gets the ColumnSet used for drawing the related items</summary>
        public FilePanelColumnSet ColumnSet
        {
            get { return columnSet; }
        }
        /// <summary>Gets the item height in pixels.</summary>
        public int ItemHeight
        {
            get
            {
                Font itemFont = ItemFont;
                if (itemFont != null)
                {
                    // A fixed sample text is measured with the item font, and its height plus 4
                    // pixels, floored at 20, becomes the row height for the whole view.
                    Size s = TextRenderer.MeasureText("ÚjŰg", itemFont);
                    int height = s.Height + 4;
                    return height > CDefaultItemHeight ? height : CDefaultItemHeight;
                }
                else return CDefaultItemHeight;
            }
        }
        /// <summary>Gets the visible item count per page</summary>
        /// <returns>The visible item count per page</returns>
        public int PageSize
        {
            // Whole rows that fit below the header, minus one; PageUp and PageDown move by this
            // count. Example: Height 425, header 20, rows 20 gives 405 / 20 = 20, minus 1 = 19.
            get { return (this.Height - ColumnHeight) / ItemHeight - 1; }
        }
        #endregion

        #region Properties: Items
        /// <summary>
        /// Gets the item list
        /// </summary>
        public Engine.IReadOnlyList<IZenItem> Items
        {
            get { return items; }
        }
        /// <summary>
        /// Gets the list of item indexes with current ordering
        /// </summary>
        public int[] OrderedItemIndexes
        {
            // A copy is returned, so callers cannot change the display order.
            get { return orderedItemIndexes.ToArray(); }
        }
        /// <summary>
        /// Gets the current order information
        /// </summary>
        public FilePanelOrderInfo Order
        {
            get { return order; }
        }
        /// <summary>
        /// Gets the list of selected items
        /// </summary>
        public Engine.IReadOnlyList<IZenItem> SelectedItems
        {
            get { return selectedItems; }
        }
        #endregion

        #region Properties: Display
        /// <summary>Gets or sets the items list display mode.</summary>
        public DisplayModes DisplayMode
        {
            get { return displayMode; }
            set
            {
                if (displayMode != value)
                {
                    // The setter changes the mode and repaints; the scroll bar is reset because
                    // Filtered mode counts only evaluatedItems when computing the content height.
                    displayMode = value;
                    Invalidate();
                    ResetVScrollBarState();
                }
            }
        }
        /// <summary>
        /// Gets or sets whether the current view is in bare mode or not
        /// </summary>
        public bool IsBareView
        {
            get { return isBareView; }
            set
            {
                if (isBareView != value)
                {
                    // The field is not set here; a bare-view or normal load is started, and
                    // Finished sets isBareView once that load succeeds.
                    if (value) ShowBareView(currentFolder);
                    else NavigateTo(currentFolder);
                }
            }
        }
        /// <summary>
        /// Gets the indervals of evaluated items that are drown as special
        /// </summary>
        public int[] EvaluatedItems
        {
            // The values are indexes into Items, not display positions, and are kept sorted by
            // display order.
            get { return evaluatedItems.ToArray(); }
        }
        /// <summary>
        /// Gets or sets the item evaluator
        /// </summary>
        public EvaluateItem ItemEvaluator
        {
            get { return evaluator; }
            set
            {
                // Setting the delegate recomputes evaluatedItems at once, along with the
                // evaluation marks and a repaint.
                evaluator = value;
                RefreshEvaluation();
            }
        }
        #endregion

        #region Properties: Appearance
        /// <summary>Gets or sets the appearance of this user control.</summary>
        public FileListViewAppearance Appearance
        {
            get
            {
                // Created lazily, so the getter never returns null even when no appearance was
                // assigned.
                if (appearance == null) appearance = new FileListViewAppearance();
                return appearance;
            }
            set
            {
                appearance = value;
                Invalidate();
            }
        }

        /// <summary>Gets the foreground color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.TextColor">TextColor</see> property.</summary>
        public override Color ForeColor
        {
            // Each paired color below switches between active and passive variants according to
            // IsActive, so the view is drawn dimmed while another panel has the focus.
            get { return IsActive() ? Appearance.TextColor : Appearance.PassiveTextColor; }
        }
        /// <summary>Gets the background color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.BackColor">BackColor</see> property.</summary>
        public override Color BackColor
        {
            get { return IsActive() ? Appearance.BackColor : Appearance.PassiveBackColor; }
        }
        /// <summary>Gets the background color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.BackColor2">BackColor2</see> property.</summary>
        public Color BackColor2
        {
            get { return IsActive() ? Appearance.BackColor2 : Appearance.PassiveBackColor2; }
        }
        /// <summary>Gets the foreground color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.ActiveItemTextColor">ActiveItemTextColor</see> property.</summary>
        public Color ActiveItemForeColor
        {
            get { return IsActive() ? Appearance.ActiveItemTextColor : Appearance.PassiveItemTextColor; }
        }
        /// <summary>Gets the background color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.ActiveItemBackColor">ActiveItemBackColor</see> property.</summary>
        public Color ActiveItemBackColor
        {
            get { return IsActive() ? Appearance.ActiveItemBackColor : Appearance.PassiveItemBackColor; }
        }
        /// <summary>Gets the border color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.ActiveItemBorderColor">ActiveItemBorderColor</see> property.</summary>
        public Color ActiveItemBorderColor
        {
            get { return IsActive() ? Appearance.ActiveItemBorderColor : Appearance.PassiveItemBorderColor; }
        }
        /// <summary>Gets the border style <see cref="Appearance"/>'s <see cref="FileListViewAppearance.ActiveItemBorderStyle">ActiveItemBorderStyle</see> property.</summary>
        public DashStyle ActiveItemBorderStyle
        {
            get { return IsActive() ? Appearance.ActiveItemBorderStyle : Appearance.PassiveItemBorderStyle; }
        }
        /// <summary>Gets the foreground color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.SelectedItemTextColor">SelectedItemTextColor</see> property.</summary>
        public Color SelectedItemForeColor
        {
            get { return Appearance.SelectedItemTextColor; }
        }
        /// <summary>Gets the background color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.SelectedItemBackColor">SelectedItemBackColor</see> property.</summary>
        public Color SelectedItemBackColor
        {
            get { return Appearance.SelectedItemBackColor; }
        }
        /// <summary>Gets the foreground color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.DraggedItemTextColor">DraggedItemTextColor</see> property.</summary>
        public Color DraggedItemForeColor
        {
            get { return Appearance.DraggedItemTextColor; }
        }
        /// <summary>Gets the background color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.DraggedItemBackColor">DraggedItemBackColor</see> property.</summary>
        public Color DraggedItemBackColor
        {
            get { return Appearance.DraggedItemBackColor; }
        }
        /// <summary>Gets the foreground color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.DragTargetItemTextColor">DragTargetItemTextColor</see> property.</summary>
        public Color DragTargetItemTextColor
        {
            get { return Appearance.DragTargetItemTextColor; }
        }
        /// <summary>Gets the background color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.DragTargetItemBackColor">DragTargetItemBackColor</see> property.</summary>
        public Color DragTargetItemBackColor
        {
            get { return Appearance.DragTargetItemBackColor; }
        }
        /// <summary>Gets the border color <see cref="Appearance"/>'s <see cref="FileListViewAppearance.DragTargetItemBorderColor">DragTargetItemBorderColor</see> property.</summary>
        public Color DragTargetItemBorderColor
        {
            get { return Appearance.DragTargetItemBorderColor; }
        }
        /// <summary>Gets the border border <see cref="Appearance"/>'s <see cref="FileListViewAppearance.DragTargetItemBorderStyle">DragTargetItemBorderStyle</see> property.</summary>
        public DashStyle DragTargetItemBorderStyle
        {
            get { return Appearance.DragTargetItemBorderStyle; }
        }
        /// <summary>Gets the font used for drawing items <see cref="Appearance"/>'s <see cref="FileListViewAppearance.ItemFont">ItemFont</see> property.</summary>
        public Font ItemFont
        {
            get { return appearance.ItemFont; }
        }
        /// <summary>Gets the font used for drawing the active item <see cref="Appearance"/>'s <see cref="FileListViewAppearance.ActiveItemFont">ActiveItemFont</see> property.</summary>
        public Font ActiveItemFont
        {
            get { return appearance.ActiveItemFont; }
        }
        /// <summary>Gets the font used for drawing column headers <see cref="Appearance"/>'s <see cref="FileListViewAppearance.HeaderFont">HeaderFont</see> property.</summary>
        public Font HeaderFont
        {
            get { return appearance.HeaderFont; }
        }
        #endregion

        #region Properties: Settings
        /// <summary>Gets or seth the behavior settings.</summary>
        public FilePanelBehaviorSettings Settings
        {
            get
            {
                // Created lazily with default behavior settings.
                if (settings == null) settings = new FilePanelBehaviorSettings();
                return settings;
            }
            set
            {
                settings = value;
                Invalidate();
            }
        }
        #endregion

        #region Properties: Scroll bar
        /// <summary>Gets the appearance of the embedded vertical scroll bar.</summary>
        public ScrollBarAppearance ScrollAppearance
        {
            get
            {
                // Created lazily, so OnPaint can pass it to the scroll bar renderer before any
                // theme is assigned.
                if (scrollAppearance == null) scrollAppearance = new ScrollBarAppearance();
                return scrollAppearance;
            }
            set
            {
                scrollAppearance = value;
                Invalidate();
            }
        }
        #endregion

        #region Support
        /// <summary>
        /// Header interaction state: OnMouseDown sets it, OnMouseMove uses it to resize or move a
        /// column, and OnMouseUp clears it.
        /// </summary>
        private bool isDraggingColSplitter = false;
        private FilePanelColumn draggingColSplitter = null;
        private bool isDraggingColumn = false;
        /// <summary>
        /// Set on the first mouse move of a column drag; OnPaint draws the translucent ghost
        /// rectangle only while it is set.
        /// </summary>
        private bool flag_DisplayDraggedColumn = false;
        /// <summary>
        /// Horizontal offset between the press point and the dragged column's left edge, so the
        /// ghost in OnPaint keeps the column at the same grab point under the mouse.
        /// </summary>
        private int pickPointDistanceFromLeft = 0;
        private FilePanelColumn draggingColumn = null;

        /// <summary>
        /// Press location of a header or item press; the item drag threshold and the header "click
        /// without move" test compare against it.
        /// </summary>
        private Point draggingStartLocation = Point.Empty;
        /// <summary>
        /// A drag starts once the mouse has moved this many pixels on either axis; movement below
        /// it on both axes is ignored.
        /// </summary>
        private int dragStartTreshold = 8;
        /// <summary>
        /// Set by a left press on an item and cleared when a drag starts or the button is released;
        /// while set, the current-folder drag helper is neither drawn nor hit-tested, since the
        /// drag came from this folder.
        /// </summary>
        private bool isClickedOnItem = false;
        /// <summary>
        /// Item under the pointer during a drag-over; OnPaint draws it as a drop target only when
        /// the domain service reports it as a container.
        /// </summary>
        private IZenItem dragOverItem = null;
        /// <summary>
        /// Shift, Control and Alt state decoded from the drag KeyState; Shift alone picks the other
        /// delete-helper image.
        /// </summary>
        private Keys draggingKeyState = Keys.None;
        private bool flag_ShowDragHelperPanels = false;
        private bool isDragOverDragHelper_TargetCurrent = false;
        private bool isDragOverDragHelper_Delete = false;
        /// <summary>
        /// Set when DoItemDragging had to select the active item itself, so Escape during the drag
        /// removes that selection again.
        /// </summary>
        private bool flag_ClearSelectionOnDragCancel = false;
        /// <summary>
        /// Cleared while SetItems replaces the lists, so mouse handlers do not touch half-built
        /// lists.
        /// </summary>
        private bool allowMouseEvents = true;

        private bool isDragging = false;
        #endregion

        #region (Support) (Layout)
        private FilePanelColumnSet columnSet = null;
        #endregion

        #region (Support) (Items)
        /// <summary>
        /// Lock object for the item, order, evaluation, selection and extension collections, which
        /// the background image check also reads.
        /// </summary>
        private object itemSync = new object();
        private ItemList items;
        /// <summary>
        /// Maps display row to items index. Example: items [a, b, c] sorted by name descending
        /// gives [2, 1, 0], so row 0 shows c.
        /// </summary>
        private List<int> orderedItemIndexes = new List<int>();
        /// <summary>
        /// Filled only for the duration of DoItemDragging, so OnPaint can draw the dragged rows
        /// with the Dragged option.
        /// </summary>
        private List<IZenItem> draggedItems = new List<IZenItem>();
        private FilePanelOrderInfo order;
        private ItemList selectedItems;
        private SelectionChangeType flag_OnMouseMoveAddToSelection = SelectionChangeType.None;
        private SelectionChangeType flag_OnKeyAddToSelection = SelectionChangeType.None;
        /// <summary>
        /// Ordered position last reached by a right-button selection sweep; -1 when no sweep is in
        /// progress.
        /// </summary>
        private int lastMouseSelectionItemIndex = -1;
        #endregion

        #region (Support) (Display)
        private DisplayModes displayMode = DisplayModes.Normal;
        private bool isBareView = false;
        /// <summary>
        /// Indexes into items for which the evaluator returned true, sorted by display position.
        /// </summary>
        private List<int> evaluatedItems = new List<int>();
        private EvaluateItem evaluator = null;
        private System.Windows.Forms.Timer timerRightClickTimer = null;
        /// <summary>
        /// True while a right press waits for the long-click timer; any mouse move or release
        /// clears it.
        /// </summary>
        private bool flag_RightMBDown = false;
        /// <summary>
        /// One cursor animation, created on first use and reused, shown while the long right click
        /// is pending.
        /// </summary>
        private CursorAnimation delayedRMCAnimation = null;
        #endregion

        #region (Support) (Appearance)
        private FileListViewAppearance appearance;
        #endregion

        #region (Support) (Settings)
        private FilePanelBehaviorSettings settings;
        #endregion

        #region (Support) (Scroll bar)
        private ScrollBarAppearance scrollAppearance;
        /// <summary>
        /// ValueMin and ValueMax are pixel offsets into the total content height (rows ×
        /// ItemHeight), not row numbers; ValueMax - ValueMin is the list area height.
        /// </summary>
        private ScrollBarState vScrollBar = new ScrollBarState();
        /// <summary>
        /// Mark layers drawn on the scroll bar; their ranges are content pixel ranges taken from
        /// GetItemRealPosition.
        /// </summary>
        private ScrollBarMarkItemCollector scrollBarMark_activeItem;
        private ScrollBarMarkItemCollector scrollBarMark_selectedItems;
        private ScrollBarMarkItemCollector scrollBarMark_evaluatedItems;
        private ScrollBarMarkItemCollector scrollBarMark_problematicItems;
        #endregion
        #endregion

        #region (Support) (State)
        private IDomainService domainService;
        private DateTime clickTime;
        /// <summary>
        /// Nesting counter for SuspendPaint and ResumePaint; while it is above zero, OnPaint and
        /// ResetVScrollBarState only record that they were requested.
        /// </summary>
        private int paintSuspendedLevel = 0;
        private bool hadPaintDuringSuspension = false;
        private bool hadResetScrollbar = false;
        /// <summary>
        /// Token of the current background image check; SetItems sets its Changed flag so a running
        /// check stops before it walks a list that has been replaced.
        /// </summary>
        private ImageCheckController imageCheckController = null;
        #endregion

        #region (Support) (Operation mode)

        /// <summary>
        /// Running operations started by this view; created on the first AddOperation call.
        /// </summary>
        private List<OperationBase> operations = null;
        private object operationSync = new object();
        /// <summary>
        /// Tasks offered every finished operation until they report IsReady, for example restoring
        /// the active item after a reload.
        /// </summary>
        private List<PostOperationTaskBase> postOperationTasks = new List<PostOperationTaskBase>();

        #endregion

        #region (Support) (Containers)
        private string currentFolder = string.Empty;
        private IZenItem activeItem = null;
        /// <summary>
        /// Extensions per item (animations, errors and source-supplied data); each extension's
        /// Index is its position in its item's list.
        /// </summary>
        private Dictionary<IZenItem, List<FilePanelItemExtension>> itemExtensions =
            new Dictionary<IZenItem, List<FilePanelItemExtension>>();
        /// <summary>
        /// Extension whose tooltip is shown because the mouse hovers its image.
        /// </summary>
        private FilePanelItemExtension activeMouseExtension = null;
        /// <summary>
        /// Extension whose tooltip is shown for the active item without the mouse.
        /// </summary>
        private FilePanelItemExtension activeActiveItemExtension = null;
        /// <summary>
        /// Extensions waiting to show their tooltip; timerDelayedTootip drains this queue.
        /// </summary>
        private List<FilePanelItemExtension> showExtensionDelayed = new List<FilePanelItemExtension>();
        #endregion

        #region (Support) (Filter)
        /// <summary>
        /// Name filter passed into every folder or bare-view load started after ApplyFilter.
        /// </summary>
        private string filterPattern = string.Empty;
        #endregion

        #region (Support)
        /// <summary>
        /// Form whose Move event is subscribed while the view is visible, so a screen-fixed
        /// background is redrawn when the form moves.
        /// </summary>
        private Form ownerForm = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        private System.Windows.Forms.Timer timerDelayedTootip;
        private TextBox tbEditItem;

        /// <summary>
        /// The default constructor
        /// </summary>
        public FileListView()
        {
            // The domain service is fetched first because later steps convert paths to items and
            // test item capabilities through it.
            domainService = Services.Get<IDomainService>();

            InitializeComponent();
            // Full owner drawing with double buffering; ResizeRedraw repaints the whole control on
            // each resize, since row and scroll positions depend on its height.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.UserMouse, true);

            // The two ItemList instances keep a back reference to the view and tell apart which
            // one they are when firing statistics events.
            items = new ItemList(this);
            selectedItems = new ItemList(this);
            order = new FilePanelOrderInfo(this);

            // The scroll bar stays hidden until ResetVScrollBarState finds the content taller than
            // the list area.
            vScrollBar.IsVisible = false;
            vScrollBar.MinimumSliderLength = CDefaultScrollbarWidth;

            InitializeScrollBarMarks();

            // Delayed tooltips are shown in batches every 200 ms.
            timerDelayedTootip = new System.Windows.Forms.Timer();
            timerDelayedTootip.Interval = 200;
            timerDelayedTootip.Tick += new EventHandler(timerDelayedTootipShow_Tick);

            // Ticks once after CMaxEditStartTime (1000 ms) of a held right button and then raises
            // LongRightClick.
            timerRightClickTimer = new System.Windows.Forms.Timer();
            timerRightClickTimer.Interval = CMaxEditStartTime;
            timerRightClickTimer.Tick += new EventHandler(timerRightClickTimer_Tick);
        }

        /// <summary>
        /// Draws the control when needed
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // While painting is suspended, the request is only recorded, and ResumePaint
            // invalidates once at the end.
            if (paintSuspendedLevel > 0)
            {
                hadPaintDuringSuspension = true;
                return;
            }

            // Nothing is drawn until SetColumns has assigned a column set, which happens on the
            // first successful folder load.
            if (columnSet == null) return;
            Graphics grfx = e.Graphics;
            int height = this.ClientRectangle.Height;
            int width = this.ClientRectangle.Width;
            int headerHeight = ColumnHeight;
            int fromLeft = 0;

            // Draws header background and columns.
            using (SolidBrush br = new SolidBrush(appearance.HeaderBackColor))
            {
                e.Graphics.FillRectangle(br, 0, 0, this.Width, headerHeight);
            }
            // Visible columns are laid left to right by adding their widths; hidden columns take
            // no space.
            for (int x = 0; x < columnSet.CountColumns; x++)
            {
                FilePanelColumn c = columnSet[x];
                if (c.Visible == false) continue;
                FileListViewRendererHelper.RenderColumn(this, grfx, new Point(fromLeft, 0), c);
                fromLeft += c.Width;
            }

            // Draws currently dragged header item.
            if (flag_DisplayDraggedColumn && draggingColumn != null)
            {
                // The ghost follows the current mouse position rather than the event data, so it
                // moves with every repaint during the drag.
                Point p = this.PointToClient(Control.MousePosition);
                int x = p.X - pickPointDistanceFromLeft;
                Rectangle r = new Rectangle(x, 0, draggingColumn.Width, headerHeight - 1);
                using (Brush br = new SolidBrush(Color.FromArgb(64, 190, 210, 255))) grfx.FillRectangle(br, r);
                using (Pen p1 = new Pen(Color.FromArgb(190, 210, 255))) grfx.DrawRectangle(p1, r);
            }

            // Draw items of the panel.
            int y = headerHeight;
            int itemHeight = ItemHeight;
            int firstDisplayed = 0;
            // Rows are drawn from the first one overlapping the scroll offset. Example: ValueMin
            // 130 and rows 20 high give first row 6, and y moves up by 130 % 20 = 10 so row 6
            // starts 10 pixels under the header's bottom edge.
            if (vScrollBar.IsVisible) firstDisplayed = vScrollBar.ValueMin / itemHeight;

            // The clip keeps a partly scrolled top row from drawing over the header.
            grfx.SetClip(new Rectangle(0, headerHeight, width, height - headerHeight), CombineMode.Replace);
            FileListViewItemRenderData itemRenderData = new FileListViewItemRenderData(this, grfx);
            y -= vScrollBar.ValueMin % itemHeight; // fix in case of nonscroll mode

            lock (itemSync)
            {
                // Filtered mode draws only the evaluated items; the other modes draw all items in
                // sorted order.
                int iCount = (displayMode == DisplayModes.Filtered) ? evaluatedItems.Count : items.Count;
                IFileListViewRendererService rendererService = Services.Get<IFileListViewRendererService>();

                for (int iItem = firstDisplayed; iItem < iCount; iItem++)
                {
                    int orderedIndex = -1;
                    IZenItem item = null;
                    // A display row is turned into an items index through evaluatedItems or
                    // orderedItemIndexes, depending on the mode.
                    if (displayMode == DisplayModes.Filtered) orderedIndex = evaluatedItems[iItem];
                    else orderedIndex = orderedItemIndexes[iItem];

                    item = items[orderedIndex];
                    itemRenderData.ItemIndex = iItem;
                    itemRenderData.ItemToRender = item;
                    itemRenderData.Position = new Point(0, y);
                    // The flags are combined per row: Active, Selected, Dragged, Highlighted
                    // (evaluated, in any mode) and DraggedOver (only for container items under a
                    // drag).
                    itemRenderData.Options =
                          (activeItem == item ? RenderingOptions.Active : RenderingOptions.None)
                        | (selectedItems.Contains(item) ? RenderingOptions.Selected : RenderingOptions.None)
                        | (draggedItems.Contains(item) ? RenderingOptions.Dragged : RenderingOptions.None)
                        | (evaluatedItems.Contains(orderedIndex) ? RenderingOptions.Highlighted : RenderingOptions.None)
                        | (dragOverItem == item && domainService.CanItemDo(item, DomainItemCapabilities.Container) ? RenderingOptions.DraggedOver : RenderingOptions.None)
                        ;

                    // The item's extensions, if any, go to the line renderer so animation or error
                    // images are drawn in their configured columns.
                    itemRenderData.Extensions = (itemExtensions.ContainsKey(item) ? itemExtensions[item] : null);
                    FileListViewRendererHelper.RenderLine(itemRenderData);

                    // After the standard line, type-specific renderers registered for the item's
                    // runtime type may draw on top.
                    IFileListViewRenderer[] renderers = rendererService.GetRenderers(this, item.GetType());
                    if (renderers != null)
                        for (int i = 0; i < renderers.Length; i++) renderers[i].Render(itemRenderData);

                    y += itemHeight;
                    // Drawing stops once a row starts past the control's bottom.
                    if (y > this.Height) break;

                    // The same render data object is reused for every row, so per-column state is
                    // cleared before the next row.
                    itemRenderData.CleanColumnDrawStates();
                }
            }

            vScrollBar.RenderVScrollBar(grfx, ScrollAppearance);

            // Draws drag helpers.
            if (flag_ShowDragHelperPanels && width > 160 && height > 160)
            {
                int intensity = isDragOverDragHelper_TargetCurrent ? 160 : 80;
                // The current-folder helper sits at the top right, 32 pixels from the top and
                // right edges; OnDragOver hit-tests the same corner.
                Image closedDrive = Resources.Images.DragHelper_CurrentFolder_96;
                int left = this.Width - 32 - closedDrive.Width;
                // Not drawn when the drag started on one of this view's items, since dropping into
                // the folder it came from would be pointless.
                if (!isClickedOnItem)
                {
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(intensity / 2, appearance.DragHelperShadow)))
                        grfx.FillRectangle(br, left + 6, 38, closedDrive.Width - 1, closedDrive.Height - 1);
                    using (Pen p = new Pen(Color.FromArgb(intensity, appearance.DragHelperBorderColor)))
                    {
                        p.DashStyle = isDragOverDragHelper_TargetCurrent ? DashStyle.Solid : DashStyle.Dot;
                        grfx.DrawRectangle(p, left, 32, closedDrive.Width, closedDrive.Height);
                    }
                    using (Brush br = new SolidBrush(Color.FromArgb(intensity, appearance.DragHelperBaseColor)))
                        grfx.FillRectangle(br, left + 1, 33, closedDrive.Width - 1, closedDrive.Height - 1);
                    FileListViewRendererHelper.DrawTransparentImage(grfx, closedDrive,
                        new Rectangle(left, 32, closedDrive.Width, closedDrive.Height),
                        intensity / 255.0f);
                }
                // The delete helper uses the same drawing at the bottom right corner, 32 pixels
                // from the edges.
                intensity = isDragOverDragHelper_Delete ? 160 : 80;
                // Shift alone during the drag picks the first image, any other key state the
                // second; OnDragOver keeps draggingKeyState current.
                Image recicleBin = draggingKeyState == Keys.Shift ? Resources.Images.DragHelper_Delete_96 : Resources.Images.DragHelper_ShellDelete_96;
                left = this.Width - 32 - recicleBin.Width;
                int top = this.Height - 32 - recicleBin.Height;
                using (SolidBrush br = new SolidBrush(Color.FromArgb(intensity / 2, appearance.DragHelperShadow)))
                    grfx.FillRectangle(br, left + 6, top + 6, recicleBin.Width - 1, recicleBin.Height - 1);
                using (Pen p = new Pen(Color.FromArgb(intensity, appearance.DragHelperBorderColor)))
                {
                    p.DashStyle = isDragOverDragHelper_Delete ? DashStyle.Solid : DashStyle.Dot;
                    grfx.DrawRectangle(p, left, top, recicleBin.Width, recicleBin.Height);
                }
                using (Brush br = new SolidBrush(Color.FromArgb(intensity, appearance.DragHelperBaseColor)))
                    grfx.FillRectangle(br, left + 1, top + 1, recicleBin.Width - 1, recicleBin.Height - 1);
                FileListViewRendererHelper.DrawTransparentImage(grfx, recicleBin,
                    new Rectangle(left, top, recicleBin.Width, recicleBin.Height),
                    intensity / 255.0f);
            }

            grfx.ResetClip();
        }

        /// <summary>
        /// Refreshes background image
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The property is used, not the field, so a missing appearance is created here on
            // first paint.
            FileListViewAppearance appearance = Appearance;
            Image bgImage = appearance.BackgroundImage;

            // The image is drawn only when the back color is at least partly transparent, because
            // the back color is painted over it afterwards.
            if (bgImage != null && this.BackColor.A < 255)
            {
                // Calculate source rectangle.
                Rectangle drawPosition = Rectangle.Empty;
                // Each layout computes drawPosition in client coordinates, except ScreenFixed,
                // which draws directly, and Tile, which is handled after the switch.
                switch (appearance.BackgroundImageLayout)
                {
                    default:
                    // The image's top left corner is placed at the reference point in control
                    // coordinates, unscaled.
                    case BackgroundImageLayoutStyle.ControlFixed:
                        drawPosition = new Rectangle(
                            appearance.BackgroundImageRefPoint,
                            bgImage.Size);
                        break;
                    case BackgroundImageLayoutStyle.FormFixed:
                        {
                            // The reference point is taken in form client coordinates and
                            // converted to this control's coordinates, so the image stays still
                            // relative to the form when the control moves within it.
                            Form f = FindForm();
                            if (f == null) drawPosition = new Rectangle(
                                appearance.BackgroundImageRefPoint,
                                bgImage.Size);
                            else
                            {
                                Point p = f.PointToScreen(appearance.BackgroundImageRefPoint);
                                drawPosition = new Rectangle(
                                    this.PointToClient(p),
                                    bgImage.Size);
                            }
                        }
                        break;
                    case BackgroundImageLayoutStyle.ScreenFixed:
                        {
                            // The reference point is taken as a screen point, and the image is
                            // blitted with the matching negative offset; MainForm_LocationChanged
                            // repaints when the form moves, so the image stays fixed on screen.
                            Point upperLeft = this.PointToClient(appearance.BackgroundImageRefPoint);
                            WinAPI.DrawImageFast(e.Graphics, appearance.BackgroundHImage,
                                -upperLeft.X, -upperLeft.Y,
                                new Rectangle(0, 0, this.Width, this.Height));
                        }
                        break;
                    case BackgroundImageLayoutStyle.Center:
                        // Centered without scaling; a larger image gets negative offsets and is
                        // cropped on both sides.
                        drawPosition = new Rectangle(
                            (this.Width - bgImage.Width) / 2,
                            (this.Height - bgImage.Height) / 2,
                            bgImage.Width, bgImage.Height);
                        break;
                    case BackgroundImageLayoutStyle.Scretch:
                        drawPosition = new Rectangle(
                            0, 0,
                            this.Width, this.Height);
                        break;
                    // Fit inside the control, keeping the aspect ratio. Example: an 800×400 image
                    // in a 400×400 control gives a = 2 and b = 1, so the height becomes 200 at y
                    // offset 100, with bands above and below.
                    case BackgroundImageLayoutStyle.ScretchKeepAspectFull:
                        {
                            double a = (double)bgImage.Width / (double)this.Width;
                            double b = (double)bgImage.Height / (double)this.Height;

                            if (a > b)
                            {
                                int newHeight = (int)(bgImage.Height / a);
                                drawPosition = new Rectangle(
                                    0, (this.Height - newHeight) / 2,
                                    this.Width, newHeight);
                            }
                            else
                            {
                                int newWidth = (int)(bgImage.Width / b);
                                drawPosition = new Rectangle(
                                    (this.Width - newWidth) / 2, 0,
                                    newWidth, this.Height);
                            }
                        }
                        break;
                    // Cover the control, keeping the aspect ratio. Same example: a < b is false,
                    // so the width becomes 800 at x offset -200, and the sides are cropped.
                    case BackgroundImageLayoutStyle.ScretchKeepAspectFill:
                        {
                            double a = (double)bgImage.Width / (double)this.Width;
                            double b = (double)bgImage.Height / (double)this.Height;

                            if (a < b)
                            {
                                int newHeight = (int)(bgImage.Height / a);
                                drawPosition = new Rectangle(
                                    0, (this.Height - newHeight) / 2,
                                    this.Width, newHeight);
                            }
                            else
                            {
                                int newWidth = (int)(bgImage.Width / b);
                                drawPosition = new Rectangle(
                                    (this.Width - newWidth) / 2, 0,
                                    newWidth, this.Height);
                            }
                        }
                        break;
                }

                // Draw image.
                if (appearance.BackgroundImageLayout == BackgroundImageLayoutStyle.Tile)
                {
                    // Draw tiled (manual).
                    IntPtr hImg = appearance.BackgroundHImage;
                    // Copies of the image are placed left to right and top to bottom, starting at
                    // the origin, until the control is covered.
                    int x = 0;
                    int y = 0;
                    int w = appearance.BackgroundImage.Width;
                    int h = appearance.BackgroundImage.Height;
                    while (x < this.Width)
                    {
                        y = 0;
                        while (y < this.Height)
                        {
                            WinAPI.DrawImageFast(e.Graphics, hImg, 0, 0, new Rectangle(x, y, w, h));
                            y += h;
                        }
                        x += w;
                    }
                }
                else if (appearance.BackgroundImageLayout != BackgroundImageLayoutStyle.ScreenFixed)
                {
                    // SourceCopy writes the image pixels as they are, alpha included, instead of
                    // blending them with the background; the default blending mode is restored
                    // right after.
                    e.Graphics.CompositingMode = CompositingMode.SourceCopy;
                    e.Graphics.DrawImage(bgImage, drawPosition);
                    e.Graphics.CompositingMode = CompositingMode.SourceOver;
                }
            }

            // A back color with alpha between 1 and 254 tints the image beneath; an opaque color
            // hides it.
            if (BackColor.A > 0)
            {
                // Draw backcolor over image.
                using (Brush br = new SolidBrush(BackColor))
                    e.Graphics.FillRectangle(br, 0, 0, this.Width, this.Height);
            }
        }
        
        protected override void OnResize(EventArgs e)
        {
            // Resize can be raised from another thread, so the call is re-run on the UI thread
            // before the scroll bar is recomputed.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => OnResize(e);
                this.Invoke(action);
            }
            else
            {
                ResetVScrollBarState();
                base.OnResize(e);
            }
        }
        /// <summary>
        /// Handles mouse-down events.
        /// Dispatches scroll bar, column header and item actions depending on the mouse button and position.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The base call runs first, so MouseDown subscribers are notified even while SetItems
            // has disabled the view's own handling.
            base.OnMouseDown(e);
            if (!allowMouseEvents) return;

            // Taking focus on press makes the view active, which changes the active and passive
            // color sets.
            if (this.CanSelect) base.Select();

            // Pass message to scroll bar, if needed.
            if (vScrollBar.IsVisible && vScrollBar.IsMouseOver)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // A left press on the arrow buttons scrolls one row; on the slider it records
                    // the grab offset from ValueMin, so the slider does not jump to the pointer
                    // when dragged.
                    if (vScrollBar.IsMouseOverMinButton) vScrollBar_DoScrollDelta(-ItemHeight);
                    else if (vScrollBar.IsMouseOverMaxButton) vScrollBar_DoScrollDelta(ItemHeight);
                    else if (vScrollBar.IsMouseOverSlider)
                    {
                        int value = vScrollBar.GetValueForPoint(e.Location);
                        vScrollBar.DraggedSliderValueDelta = value - vScrollBar.ValueMin;
                        vScrollBar.IsDraggingSlider = true;
                    }
                }
                if (e.Button == MouseButtons.Right)
                {
                    // A right press on the arrow buttons jumps straight to the start or the end.
                    if (vScrollBar.IsMouseOverMinButton) vScrollBar_DoScrollMin(vScrollBar.Minimum);
                    else if (vScrollBar.IsMouseOverMaxButton) vScrollBar_DoScrollMax(vScrollBar.Maximum);
                }
                // Presses over the scroll bar never reach the items or the header.
                return;
            }

            // Handles clicks on items.
            if (e.Location.Y > ColumnHeight)
            {
                IZenItem item = GetItemAtPosition(e.Location);
                if (item != null)
                {
                    // A slower second click on the already active item starts renaming: it must
                    // come after the system double-click time but within 1000 ms of the first.
                    // Example: with a 500 ms double-click time, a second click at 700 ms edits,
                    // one at 1200 ms does not. The ActiveItem setter resets clickTime, so the
                    // first click on a newly activated item cannot start renaming.
                    if (item == ActiveItem && e.Button == MouseButtons.Left 
                        && clickTime.AddMilliseconds(SystemInformation.DoubleClickTime) < DateTime.Now
                        && clickTime.AddMilliseconds(CMaxEditStartTime) > DateTime.Now)
                    {
                        BeginInPlaceEditing();
                    }
                    else
                    {
                        IZenItem oldActiveItem = ActiveItem;
                        ActiveItem = item;
                        if (e.Button == MouseButtons.Left)
                        {
                            isClickedOnItem = true;
                            draggingStartLocation = e.Location;
                            clickTime = DateTime.Now;
                            // Exactly Control (no other modifier) adds both the previous and the
                            // new active item to the selection.
                            if (Control.ModifierKeys == Keys.Control)
                            {
                                SelectionAdd(oldActiveItem);
                                SelectionAdd(item);
                            }
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Exactly Shift walks the display positions from the previous
                                // active item to the clicked one and adds each. Example: old at 3,
                                // new at 6 adds 3, 4, 5 and 6. With no previous active item the
                                // walk starts at -1 and so adds everything from the first row.
                                int oldPos = orderedItemIndexes.IndexOf(items.IndexOf(oldActiveItem));
                                int newPos = orderedItemIndexes.IndexOf(items.IndexOf(item));
                                SelectionAdd(oldActiveItem);
                                while (oldPos != newPos)
                                {
                                    if (oldPos < newPos) oldPos++;
                                    else oldPos--;
                                    IZenItem addItem = items[orderedItemIndexes[oldPos]];
                                    SelectionAdd(addItem);
                                }
                            }
                        }
                        else if (e.Button == MouseButtons.Right)
                        {
                            // A right press toggles the clicked item and remembers the direction,
                            // so the sweep in OnMouseMove applies the same change to every row
                            // passed over.
                            if (item.CanDoAction(ItemActionType.Select))
                                lock (itemSync)
                                {
                                    lastMouseSelectionItemIndex = orderedItemIndexes.IndexOf(items.IndexOf(item));
                                    if (selectedItems.Contains(item))
                                    {
                                        SelectionRemove(item);
                                        flag_OnMouseMoveAddToSelection = SelectionChangeType.Remove;
                                    }
                                    else
                                    {
                                        SelectionAdd(item);
                                        flag_OnMouseMoveAddToSelection = SelectionChangeType.Add;
                                    }
                                }

                            // The long-right-click timer and cursor animation start; any mouse
                            // move or release cancels them.
                            StartLongRightClick();
                        }
                    }
                }
            }
            else
            {
                // Starts column resizing or column dragging in the header.
                if (e.Button != MouseButtons.Left) return;
                // In the header, a press near a column edge starts resizing, anywhere else starts
                // a column drag, which becomes a sort click if released without moving.
                if (IsPointOnColumnSplitter(e.Location))
                {
                    isDraggingColSplitter = true;
                    draggingColSplitter = GetDraggedColumnSplitter(e.Location);
                }
                else
                {
                    isDraggingColumn = true;
                    draggingStartLocation = e.Location;
                    draggingColumn = GetColumn(e.Location);
                    pickPointDistanceFromLeft = e.X - columnSet.GetColumnLeftPosition(draggingColumn);
                }
            }
        }
        /// <summary>
        /// Handles mouse-move events.
        /// Scrolls the Scroll bar when its slider is dragged.
        /// Changes to the cursor to "Hand" if the header is under the mouse.
        /// Creates drag operations.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Any movement cancels a pending long right click, so the right button must be held
            // still for the full delay.
            StopLongRightClick();
            if (!allowMouseEvents) return;

            if (vScrollBar.IsVisible && vScrollBar.IsDraggingSlider)
            {
                // The slider follows the pointer minus the grab offset recorded on press.
                int value = vScrollBar.GetValueForPoint(e.Location);
                vScrollBar_DoScrollMin(value - vScrollBar.DraggedSliderValueDelta);
                return;
            }

            ITooltipService service = Services.Get<ITooltipService>();

            if (isDraggingColSplitter)
            {
                service.HideTooltip(this);
                DoColumnSplitterDragging(e.Location);
                // The column set is notified after the width change so its listeners see the new
                // layout.
                columnSet.NotifyChange();
                return;
            }
            if (isDraggingColumn)
            {
                service.HideTooltip(this);
                DoColumnDragging(e.Location);
                return;
            }

            if (vScrollBar.IsVisible)
            {
                bool mouseOverStateChanged = false;
                if (vScrollBar.Bounds.Contains(e.Location))
                {
                    mouseOverStateChanged = vScrollBar.ChangeMouseStates(true,
                        vScrollBar.SliderBounds.Contains(e.Location),
                        vScrollBar.HasSideButtons ? vScrollBar.MinimumSideButtonBounds.Contains(e.Location) : false,
                        vScrollBar.HasSideButtons ? vScrollBar.MaximumSideButtonBounds.Contains(e.Location) : false,
                        false, false, false);
                    if (mouseOverStateChanged) this.Invalidate();
                    return;
                }
                else
                {
                    mouseOverStateChanged = vScrollBar.ChangeMouseStates(false, false, false, false, false, false, false);
                    if (mouseOverStateChanged) this.Invalidate();
                }
            }

            // A left press on an item becomes a drag once the pointer leaves the threshold square;
            // Alt held at that moment drags only the active item.
            if (isClickedOnItem && (draggingStartLocation.X != e.X || draggingStartLocation.Y != e.Y))
            {
                if (Math.Abs(draggingStartLocation.X - e.X) < dragStartTreshold 
                 && Math.Abs(draggingStartLocation.Y - e.Y) < dragStartTreshold) return;
                // The press state is cleared before DoItemDragging, so a mouse move handled while
                // the drag runs (Mono processes pending events there) starts no second drag.
                isClickedOnItem = false;
                draggingStartLocation = Point.Empty;
                DoItemDragging((Control.ModifierKeys == Keys.Alt));
                return;
            }

            // The header cursor applies only over the total width of the columns; past the last
            // column the arrow cursor is used.
            int contentListViewWidth = (columnSet != null) ? columnSet.Width : 0;
            if (e.Location.Y < ColumnHeight && e.Location.X <= contentListViewWidth)
            {
                if (IsPointOnColumnSplitter(e.Location))
                    this.Cursor = System.Windows.Forms.Cursors.VSplit;
                else this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else if (this.Cursor != System.Windows.Forms.Cursors.Arrow) this.Cursor = System.Windows.Forms.Cursors.Arrow;

            IZenItem item = GetItemAtPosition(e.Location);

            // With a button held, rows under the pointer become active. With the right button,
            // every row between the last swept position and the current one gets the direction
            // chosen on press. Example: press on row 2 (adds), moving to row 5 adds 3, 4 and 5;
            // moving back to 4 does not deselect 5.
            if (e.Button != MouseButtons.None)
            {
                if (item != null)
                {
                    ActiveItem = item;
                    if (e.Button == MouseButtons.Right)
                    {
                        lock (itemSync)
                        {
                            int newPos = orderedItemIndexes.IndexOf(items.IndexOf(item));
                            while (lastMouseSelectionItemIndex != newPos)
                            {
                                if (lastMouseSelectionItemIndex < newPos) lastMouseSelectionItemIndex++;
                                else lastMouseSelectionItemIndex--;
                                IZenItem addItem = items[orderedItemIndexes[lastMouseSelectionItemIndex]];
                                if (flag_OnMouseMoveAddToSelection == SelectionChangeType.Add) SelectionAdd(addItem);
                                else SelectionRemove(addItem);
                            }
                        }
                    }
                }
            }
            else
            {
                // With no button held, hovering shows the tooltip of an extension image under the
                // pointer, and leaving the rows hides the last hover tooltip.
                if (item != null) ShowTooltipForExtension(item, e.Location);
                else if (activeMouseExtension != null)
                {
                    HideTooltip(activeMouseExtension);
                    activeMouseExtension = null;
                }
            }
        }
        /// <summary>
        /// Handles mouse-up events.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Checks run in this order: slider drag, column resize, column drag, item press, right
            // button, extra buttons; each one that applies ends the handler.
            StopLongRightClick();
            if (!allowMouseEvents) return;

            if (vScrollBar.IsDraggingSlider)
            {
                vScrollBar.IsDraggingSlider = false;
                vScrollBar.DraggedSliderValueDelta = 0;
                return;
            }
            if (isDraggingColSplitter)
            {
                isDraggingColSplitter = false;
                draggingColSplitter = null;
                // The finished resize is passed to the column set's settings synchronisation.
                columnSet.SyncronizeSettings(true);
                return;
            }
            if (isDraggingColumn)
            {
                // A column press released exactly where it began counts as a header click: that
                // column becomes the sort column, the ordering type moves to its next value, and
                // the items are re-sorted.
                if (e.Location == draggingStartLocation)
                {
                    FilePanelColumn ec = GetColumn(e.Location);
                    if (ec != null)
                    {
                        order.OrderColumnID = ec.ColumnType.ID;
                        order.SetNextOrderingType();
                        OrderItems();
                    }
                }

                isDraggingColumn = false;
                flag_DisplayDraggedColumn = false;
                draggingColumn = null;
                draggingStartLocation = Point.Empty;
                pickPointDistanceFromLeft = 0;
                columnSet.NotifyChange();
                columnSet.SyncronizeSettings(true);
                return;
            }
            // A left press on an item that never turned into a drag just drops its pending state.
            if (isClickedOnItem)
            {
                isClickedOnItem = false;
                draggingStartLocation = Point.Empty;
                return;
            }

            if (e.Button == MouseButtons.Right)
            {
                // A right click on the header opens the column menu, but only when no selection
                // sweep is in progress.
                if (e.Y <= ColumnHeight && flag_OnMouseMoveAddToSelection == SelectionChangeType.None)
                    ShowColumnContextMenu();
                // The right-button sweep ends on every right release, including over items.
                lastMouseSelectionItemIndex = -1;
                flag_OnMouseMoveAddToSelection = SelectionChangeType.None;
                return;
            }

            if (e.Button == MouseButtons.XButton1)
            {
                IActionService actionService = Services.Get<IActionService>();
                actionService.CallGeneralAction(this, new GeneralActionContext(CBackButtonAction));
                return;
            }
            else if (e.Button == MouseButtons.XButton2)
            {
                IActionService actionService = Services.Get<IActionService>();
                actionService.CallGeneralAction(this, new GeneralActionContext(CForwardButtonAction));
                return;
            }
        }
        /// <summary>
        /// Handles mouse double-click events.
        /// Fires the enter item event for the item under the mouse.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (!allowMouseEvents) return;
            if (vScrollBar.IsVisible && vScrollBar.IsMouseOver) return;

            if (e.Button == MouseButtons.Left)
            {
                // The item is looked up from the current mouse position rather than the event
                // location.
                IZenItem item = GetItemAtPosition(this.PointToClient(Control.MousePosition));
                if (item != null) FireEnterItemEvent(item);
            }
        }
        /// <summary>
        /// Handles wheel rotation.
        /// Without pressed mouse buttons scrolls by lines, with the middle button pressed scrolls by pages.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!allowMouseEvents) return;

            int height = this.ClientRectangle.Height;
            int itemHeight = ItemHeight;
            int lineHeight = height - ColumnHeight;
            int contentHeight = items.Count * itemHeight;
            // Nothing scrolls when all items fit in the list area.
            if (contentHeight < lineHeight) return;

            // Without buttons, each wheel notch scrolls by rows: a delta of 120 gives 120 / 40 = 3
            // rows, for example 60 pixels at 20-pixel rows, negated so rolling forward moves up.
            // With the middle button held, each notch scrolls a full list area.
            if (Control.MouseButtons == MouseButtons.None) vScrollBar_DoScrollDelta(e.Delta / 40 * itemHeight * -1);
            else if (Control.MouseButtons == MouseButtons.Middle) vScrollBar_DoScrollDelta(e.Delta / 120 * lineHeight * -1);
        }
        /// <summary>
        /// Invalidate scroll bar to restore draw with default values.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (vScrollBar.IsVisible && vScrollBar.IsMouseOver)
            {
                // Leaving the control clears the scroll bar's hover state and repaints if the
                // state changed.
                if (vScrollBar.ChangeMouseStates(
                    false,
                    false,
                    false,
                    false,
                    false,
                    false,
                    false
                    )) this.Invalidate();
            }
        }
        
        protected override void OnDragOver(DragEventArgs args)
        {
            base.OnDragOver(args);

            // Only drags carrying an IZenItem array or a file drop list are tracked; anything else
            // clears the hover state and refuses the drop.
            if (!args.Data.GetDataPresent(typeof(IZenItem[]))
             && !args.Data.GetDataPresent(DataFormats.FileDrop))
            {
                if (dragOverItem != null || !isDragOverDragHelper_TargetCurrent || !isDragOverDragHelper_Delete)
                {
                    dragOverItem = null;
                    isDragOverDragHelper_TargetCurrent = false;
                    isDragOverDragHelper_Delete = false;
                    Invalidate();
                }
                args.Effect = DragDropEffects.None;
                return;
            }

            bool invalidate = false;

            Keys newKeyState = Keys.None;
            // Bits 4, 8 and 32 of KeyState are the Shift, Control and Alt keys; a change triggers
            // a repaint, since Shift changes the delete helper image.
            if ((args.KeyState & 4) == 4) newKeyState |= Keys.Shift;
            if ((args.KeyState & 8) == 8) newKeyState |= Keys.Control;
            if ((args.KeyState & 32) == 32) newKeyState |= Keys.Alt;
            if (draggingKeyState != newKeyState)
            {
                draggingKeyState = newKeyState;
                invalidate = true;
            }

            // The drag position comes in screen coordinates and is converted to client coordinates
            // for the hit tests below.
            Point clientPosition = this.PointToClient(new Point(args.X, args.Y));
            int x = clientPosition.X;
            int y = clientPosition.Y;

            // The current-folder helper's hot area is the fixed box 32 to 128 pixels in from the
            // right edge and 32 to 128 pixels down from the top; it does not react when the drag
            // started on this view's items.
            if (x >= this.Width - 128 && x <= this.Width - 32
                && y >= 32 && y <= 128 && !isClickedOnItem)
            {
                if (!isDragOverDragHelper_TargetCurrent)
                {
                    isDragOverDragHelper_TargetCurrent = true;
                    isDragOverDragHelper_Delete = false;
                    dragOverItem = null;
                    invalidate = true;
                }
            }
            else if (x >= this.Width - 128 && x <= this.Width - 32
                && y >= this.Height - 128 && y <= this.Height - 32)
            {
                if (!isDragOverDragHelper_Delete)
                {
                    isDragOverDragHelper_TargetCurrent = false;
                    isDragOverDragHelper_Delete = true;
                    dragOverItem = null;
                    invalidate = true;
                }
            }
            else
            {
                // Elsewhere, the item under the pointer becomes the drag-over item and both
                // helpers lose hover; only a change forces a repaint.
                IZenItem item = GetItemAtPosition(new Point(x, y));
                if (item != dragOverItem)
                {
                    dragOverItem = item;
                    isDragOverDragHelper_TargetCurrent = false;
                    isDragOverDragHelper_Delete = false;
                    invalidate = true;
                }
                if (dragOverItem == null && (isDragOverDragHelper_TargetCurrent || isDragOverDragHelper_Delete))
                {
                    isDragOverDragHelper_TargetCurrent = false;
                    isDragOverDragHelper_Delete = false;
                    invalidate = true;
                }
            }
            // For accepted data the drop effect is not set here; DragOver subscribers called
            // through base.OnDragOver decide it.
            if (invalidate) Invalidate();
        }
        
        protected override void OnDragDrop(DragEventArgs args)
        {
            base.OnDragDrop(args);
            // After a drop, the hover state is reset and the helpers are hidden; the drop itself
            // is left to DragDrop subscribers called through the base call.
            dragOverItem = null;
            draggingKeyState = Keys.None;
            isDragOverDragHelper_TargetCurrent = false;
            isDragOverDragHelper_Delete = false;
            flag_ShowDragHelperPanels = false;
            this.Invalidate();
        }
        
        protected override void OnDragEnter(DragEventArgs args)
        {
            base.OnDragEnter(args);
            dragOverItem = null;
            draggingKeyState = Keys.None;
            isDragOverDragHelper_TargetCurrent = false;
            isDragOverDragHelper_Delete = false;
            // The helpers are shown for the whole drag, and OnDragOver runs at once so the first
            // position is evaluated; this also raises DragOver a second time through its base
            // call.
            flag_ShowDragHelperPanels = true;
            OnDragOver(args);
            this.Invalidate();
        }
        
        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            dragOverItem = null;
            draggingKeyState = Keys.None;
            isDragOverDragHelper_TargetCurrent = false;
            isDragOverDragHelper_Delete = false;
            flag_ShowDragHelperPanels = false;
            Invalidate();
        }

        protected override void OnGiveFeedback(GiveFeedbackEventArgs args)
        {
            // Default cursors are replaced: Copy and Link show the copy cursor, Move the move
            // cursor; None and any combined value fall to the invalid cursor.
            args.UseDefaultCursors = false;
            switch (args.Effect)
            {
                case DragDropEffects.Copy:
                    Cursor.Current = Resources.Cursors.CopyCursor;
                    break;
                case DragDropEffects.Move:
                    Cursor.Current = Resources.Cursors.MoveCursor;
                    break;
                case DragDropEffects.Link:
                    Cursor.Current = Resources.Cursors.CopyCursor;
                    break;
                case DragDropEffects.None:
                default:
                    Cursor.Current = Resources.Cursors.InvalidCursor;
                    break;
            }
        }
        
        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs args)
        {
            // Escape cancels the drag; if DoItemDragging selected the active item only for this
            // drag, the whole selection is cleared, which then holds just that item.
            if (args.EscapePressed)
            {
                args.Action = DragAction.Cancel;
                if (flag_ClearSelectionOnDragCancel)
                {
                    SelectionClear();
                    flag_ClearSelectionOnDragCancel = false;
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Navigation keys are handled when neither Control nor Alt is held; Shift is allowed
            // and extends the selection.
            if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.Up || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior || e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                && (e.Control == false && e.Alt == false))
            {
                // While renaming, the keys belong to the edit box.
                if (IsEditing) return;

                e.Handled = true;
                int itemCount = items.Count;
                if (itemCount < 1) return;
                // With no active item, the first key only activates the first stored item, which
                // need not be the top displayed row when a sort is active.
                if (activeItem == null)
                {
                    ActiveItem = items[0];
                    return;
                }

                EndInPlaceEditing();

                int currPos = orderedItemIndexes.IndexOf(items.IndexOf(activeItem));
                int newPos = 0;
                switch (e.KeyCode)
                {
                    // Targets are display positions; Home uses -1 and End uses itemCount so a
                    // Shift sweep can reach the ends, and the clamp below brings them back into
                    // range.
                    case Keys.Up: newPos = currPos - 1; break;
                    case Keys.Down: newPos = currPos + 1; break;
                    case Keys.Prior: newPos = currPos - PageSize; break;
                    case Keys.Next: newPos = currPos + PageSize; break;
                    case Keys.Home: newPos = -1; break;
                    case Keys.End: newPos = itemCount; break;
                }
                if (e.Modifiers == Keys.Shift)
                {
                    // The direction is fixed on the first key of a held-Shift series (OnKeyUp
                    // resets it): removing if the active item is already selected, adding
                    // otherwise.
                    if (flag_OnKeyAddToSelection == SelectionChangeType.None)
                        flag_OnKeyAddToSelection = selectedItems.Contains(activeItem)
                            ? SelectionChangeType.Remove
                            : SelectionChangeType.Add;
                    // Moving down covers [currPos, newPos), the rows being left; moving up covers
                    // [newPos + 1, currPos + 1). Example: Down from 4 changes row 4; Up from 4
                    // changes row 4; Home from 4 changes rows 0 to 4.
                    int cycleStart = newPos >= currPos ? currPos : newPos + 1;
                    int cycleEnd = newPos >= currPos ? newPos : currPos + 1;
                    lock (itemSync)
                        for (int i = cycleStart; i < cycleEnd; i++)
                        {
                            // Positions outside the list are skipped, so PageUp or PageDown near
                            // an end still works.
                            if (i < 0) continue;
                            if (i >= itemCount) break;
                            IZenItem item = items[orderedItemIndexes[i]];
                            if (flag_OnKeyAddToSelection == SelectionChangeType.Add) SelectionAdd(item);
                            else SelectionRemove(item);
                        }
                }

                // Example: PageDown from row 15 with PageSize 19 in a 25-item list gives 34,
                // clamped to 24.
                if (newPos < 0) newPos = 0;
                if (newPos >= itemCount) newPos = itemCount - 1;
                ActiveItem = items[orderedItemIndexes[newPos]];
            }
            else if (e.KeyCode == Keys.Insert)
            {
                // Insert toggles the active item and moves down one row; on the last row it only
                // toggles.
                lock (itemSync)
                {
                    int itemCount = items.Count;
                    if (itemCount < 1) return;
                    if (activeItem == null)
                    {
                        ActiveItem = items[0];
                        return;
                    }
                    int pos = orderedItemIndexes.IndexOf(items.IndexOf(activeItem)) + 1;
                    SelectionInvert(activeItem);
                    if (pos <= itemCount - 1)
                        ActiveItem = items[orderedItemIndexes[pos]];
                    return;
                }
            }
            else
            {
                // Space toggles the active item's selection without moving.
                if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None)
                {
                    if (IsEditing) return;
                    lock (itemSync)
                    {
                        if (items.Count < 1) return;
                        if (activeItem == null)
                        {
                            ActiveItem = items[0];
                            return;
                        }
                        SelectionInvert(activeItem);
                    }
                }
                // Return raises EnterItem for the active item, the same event a double click
                // raises.
                if (e.KeyCode == Keys.Return && e.Modifiers == Keys.None)
                {
                    if (IsEditing) return;
                    lock (itemSync)
                    {
                        if (items.Count < 1) return;
                        if (activeItem == null)
                        {
                            ActiveItem = items[0];
                            return;
                        }
                        FireEnterItemEvent(activeItem);
                    }
                }
                // Every key reaching this branch, Space and Return included, is offered to the
                // tooltips of the active item's extensions.
                if (activeItem != null) TranslateKeyPressToTooltip(activeItem, e.KeyData);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Releasing any key ends the Shift sweep series, so the next Shift+arrow chooses its
            // direction again.
            flag_OnKeyAddToSelection = SelectionChangeType.None;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Gaining focus changes IsActive, so the view is repainted with the active colors.
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Losing focus closes the edit box without renaming.
            EndInPlaceEditing();
            this.Invalidate();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys that the base class already handles are left alone.
            bool returnValue = base.ProcessCmdKey(ref msg, keyData);

            if (returnValue) return returnValue;
            // Return, Insert and Space are not forwarded here; they arrive through the normal
            // key-down path instead, which keeps them from being handled twice.
            Keys[] preventKeys = new Keys[] { Keys.Return, Keys.Insert, Keys.Space };

            foreach (Keys pk in preventKeys)
                if (keyData == pk) return returnValue;

            // Other keys are passed to OnKeyDown here; returning its Handled value of true ends
            // processing of the message, so a handled navigation key is not processed a second
            // time through KeyDown.
            KeyEventArgs e = new KeyEventArgs(keyData);
            OnKeyDown(e);
            returnValue = e.Handled;

            return returnValue;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Alt with an arrow key (back, forward, history drop-down) is an input key, so Mono's
            // ProcessDialogKey does not take it as a focus move and the main window's key handling
            // gets it.
            switch (keyData)
            {
                case Keys.Alt | Keys.Left:
                case Keys.Alt | Keys.Right:
                case Keys.Alt | Keys.Up:
                case Keys.Alt | Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Subscribes to or drops the form's Move event for screen-fixed backgrounds.
            HandleVisibilityChangedForBackgroundImage();
        }

        protected bool IsPointOnColumnSplitter(Point p)
        {
            // True within a small zone around each visible column's right edge: from 2 pixels left
            // of the edge to 4 pixels right of it. Example: an edge at 100 matches X from 98 to
            // 104. When the columns extend past the control, its last 8 pixels also count as a
            // splitter.
            if (columnSet.CountColumns < 1) return false;
            int columnright = 0;
            foreach (FilePanelColumn ec in columnSet)
            {
                if (ec.Visible == false) continue;
                columnright += ec.Width;
                if (columnright < p.X - 4) continue;
                if (columnright > p.X + 2) continue;
                return true;
            }
            if (columnright > this.Width && p.X > this.Width - 8) return true;
            return false;
        }
        /// <summary>
        /// Uses the same zone as IsPointOnColumnSplitter but keeps scanning, so when several edges
        /// fall in the zone (such as zero-width columns) the last one wins. The fallback for
        /// columns wider than the control is the column at the last index.
        /// </summary>
        protected FilePanelColumn GetDraggedColumnSplitter(Point p)
        {
            if (columnSet.CountColumns < 1) return null;
            int columnright = 0;
            FilePanelColumn retcol = null;
            for (int i = 0; i < columnSet.CountColumns; i++)
            {
                FilePanelColumn ec = columnSet[i];
                if (ec.Visible == false) continue;
                columnright += ec.Width;
                if (columnright < p.X - 4) continue;
                if (columnright > p.X + 2) continue;
                retcol = ec;
            }
            if (retcol != null) return retcol;
            if (columnright > this.Width && p.X > this.Width - 8) return columnSet[columnSet.CountColumns - 1];
            return null;
        }
        protected void DoColumnSplitterDragging(Point point)
        {
            // The resized column's left edge is the sum of widths of the visible columns before
            // it.
            int columnright = 0;
            foreach (FilePanelColumn ec in columnSet)
            {
                if (ec.Visible == false) continue;
                if (ec == draggingColSplitter) break;
                columnright += ec.Width;
            }
            // Example: left edge 150, pointer at 230 gives width 80; the width is kept between 0
            // and the control width minus 20.
            int newWidth = point.X - columnright;

            if (newWidth < 0) newWidth = 0;
            if (newWidth > this.Width - 20) newWidth = this.Width - 20;
            draggingColSplitter.Width = newWidth;
            this.Invalidate();
        }
        protected void DoColumnDragging(Point point)
        {
            // The ghost is enabled on the first move of a column drag, so a click without movement
            // never shows it.
            flag_DisplayDraggedColumn = true;
            this.Invalidate();

            FilePanelColumn underColumn = GetColumn(point);
            if (underColumn == draggingColumn || draggingColumn == null) return;

            int draggingIdx = columnSet.IndexOf(draggingColumn);
            int underIdx = columnSet.IndexOf(underColumn);

            // The column under the pointer is passed only once the pointer crosses its center in
            // the direction of travel, which stops the order from flipping back and forth at the
            // boundary.
            int underIdxCenter = 0;
            foreach (FilePanelColumn ec in columnSet)
            {
                if (ec == underColumn) break;
                if (ec.Visible == false) continue;
                underIdxCenter += ec.Width;
            }
            underIdxCenter += underColumn.Width / 2;

            if ((underIdx < draggingIdx && point.X < underIdxCenter) || (underIdx > draggingIdx && point.X > underIdxCenter))
            {
                // Removal shifts later indexes, so inserting at underIdx puts the dragged column
                // where the target was. Example: [A, B, C], dragging A over C gives [B, C, A];
                // dragging C over A gives [C, A, B].
                columnSet.RemoveAt(draggingIdx);
                columnSet.Insert(underIdx, draggingColumn);
                this.Invalidate();
            }
        }
        protected FilePanelColumn GetColumn(Point point)
        {
            // Returns the first visible column whose right edge lies past the point, or null
            // beyond the last column.
            int x = 0;
            foreach (FilePanelColumn ec in columnSet)
            {
                if (ec.Visible == false) continue;
                x += ec.Width;
                if (x > point.X) return ec;
            }
            return null;
        }

        private void ShowColumnContextMenu()
        {
            // The menu lists every column, hidden ones included, each checked by its visibility.
            ContextMenuStrip cms = new ContextMenuStrip();
            foreach (FilePanelColumn c in columnSet)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(c.ColumnType.Text);
                menuItem.Checked = c.Visible;
                menuItem.Tag = c;
                menuItem.Click += new EventHandler(ColumnItem_Click);
                cms.Items.Add(menuItem);
            }

            IZenItem currentFolder = domainService.Convert(CurrentFolder);
            IFilePanelOrderService orderService = Services.Get<IFilePanelOrderService>();
            FilePanelItemComparerImplementation[] comparerImpls = orderService.GetOrderTypes(currentFolder);

            // The ordering submenu appears only when the current folder's item offers more than
            // one comparer; the one in use is checked.
            if (comparerImpls.Length > 1)
            {
                cms.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem comparerItem = new ToolStripMenuItem(Strings.FileListView.OrderTypes);
                foreach (FilePanelItemComparerImplementation ci in comparerImpls)
                {
                    ToolStripMenuItem tsi = new ToolStripMenuItem(ci.Text);
                    tsi.Tag = ci;
                    tsi.Checked = (order.Comparer.CurrentImplemenatation == ci);
                    tsi.Click += new EventHandler(ItemComparerMenu_Click);
                    comparerItem.DropDownItems.Add(tsi);
                }
                cms.Items.Add(comparerItem);
            }
            cms.Show(Control.MousePosition);
        }

        private void ColumnItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m == null) return;

            FilePanelColumn fc = m.Tag as FilePanelColumn;
            if (fc == null) return;

            // The menu item does not toggle its own check, so Checked still shows the state at
            // menu creation, and its inverse is the new visibility.
            fc.Visible = !m.Checked;
            columnSet.NotifyChange();
        }

        private void ItemComparerMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m == null) return;

            FilePanelItemComparerImplementation impl = m.Tag as FilePanelItemComparerImplementation;
            if (impl == null) return;

            // The chosen comparer replaces the current one, and the view is repainted.
            Order.Comparer.CurrentImplemenatation = impl;
            this.Invalidate();
        }

        private void SetColumns(string path)
        {
            IFilePanelColumnService columnService = Services.Get<IFilePanelColumnService>();
            IFileListViewRendererService rendererService = Services.Get<IFileListViewRendererService>();

            // An empty path selects the local column set, and ordering is reset to none when that
            // set differs from the current one.
            if (string.IsNullOrEmpty(path))
            {
                FilePanelColumnSet locals = columnService.GetColumnSet(null, true);
                if (columnSet != locals)
                {
                    columnSet = locals;
                    Order.OrderingType = OrderingType.NoOrder;
                    Order.OrderColumnID = null;
                    rendererService.ClearCache(this);
                }
            }
            else
            {
                IZenItem zenItem = domainService.Convert(path);
                // Otherwise the set belongs to the runtime type of the folder's item. Sets are
                // compared by reference, so returning the same set keeps ordering and renderer
                // cache.
                FilePanelColumnSet newSet = columnService.GetColumnSet(zenItem.GetType());
                if (columnSet != newSet)
                {
                    columnSet = newSet;
                    rendererService.ClearCache(this);
                    // If the current sort column is not in the new set, sorting becomes ascending
                    // by the first column.
                    if (newSet.CountColumns > 0 && columnSet.IndexOfID(Order.OrderColumnID) < 0)
                    {
                        Order.OrderingType = OrderingType.Ascending;
                        Order.OrderColumnID = columnSet[0].ColumnType.ID;
                    }
                }
            }
        }

        private void SuspendPaint()
        {
            paintSuspendedLevel++;
        }
        /// <summary>
        /// Every SuspendPaint needs one ResumePaint; the counter is clamped at zero if resumed too
        /// often. At the outermost resume, a paint skipped meanwhile causes one invalidate, which
        /// also resets the scroll bar if that was skipped too; otherwise only a skipped scroll
        /// reset is done.
        /// </summary>
        private void ResumePaint()
        {
            paintSuspendedLevel--;
            if (paintSuspendedLevel < 1)
            {
                paintSuspendedLevel = 0;

                if (hadPaintDuringSuspension)
                {
                    hadPaintDuringSuspension = false;
                    SafeInvalidate(hadResetScrollbar);
                    hadResetScrollbar = false;
                }
                else if (hadResetScrollbar)
                {
                    hadResetScrollbar = false;
                    ResetVScrollBarState();
                }
            }
        }

        protected void SetItems(IEnumerable<IZenItem> newitems)
        {
            // Called from load completions, so it re-runs itself on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => SetItems(newitems);
                this.Invoke(action);
            }
            else
            {
                allowMouseEvents = false;

                // Events are suspended so the view raises one full-change statistics event at the
                // end instead of one per item.
                items.SuspendEvents();

                ITooltipService service = Services.Get<ITooltipService>();

                lock (itemSync)
                {
                    // The running image check is told to stop before the list it snapshots is
                    // replaced.
                    if (imageCheckController != null) imageCheckController.SetChanged();

                    // Clearing items also sets ActiveItem to null, inside ItemList.Clear.
                    items.Clear();
                    selectedItems.Clear();
                    evaluatedItems.Clear();
                    ClearItemExtensions();
                    ClearScrollBarMarks();

                    service.HideTooltip(this);
                    foreach (IZenItem item in newitems)
                    {
                        // Add skips items whose FullPath is already present, so the first of
                        // duplicate paths wins; each item is then asked for extensions.
                        items.Add(item);
                        FindItemExtension(item);
                    }
                    // Rebuilds the display order for the new list before events resume and the
                    // view repaints.
                    OrderItems();
                }

                items.ResumeEvents();

                allowMouseEvents = true;
                // A new background image check starts for the new list with its own token.
                StartImageCheck();
            }
        }
        #region Scroll bar
        /// <summary>
        /// Gets whether the scroll bar is visible or not.
        /// </summary>
        public bool VerticalScrollBarVisible { get { return vScrollBar.IsVisible; } }
        /// <summary>
        /// Gets the width of the scroll bar.
        /// </summary>
        public int VerticalScrollBarWidth { get { return vScrollBar.Bounds.Width; } }

        /// <summary>
        /// Executes scrolling by delta value.
        /// </summary>
        /// <param name="delta"></param>
        private void vScrollBar_DoScrollDelta(int delta)
        {
            // A positive delta scrolls down; clamping is done by vScrollBar_DoScrollMin.
            vScrollBar_DoScrollMin(vScrollBar.ValueMin + delta);
        }
        /// <summary>
        /// Executes scrolling first with value.
        /// </summary>
        /// <param name="valueMin"></param>
        private void vScrollBar_DoScrollMin(int valueMin)
        {
            // Clamps the top offset to [0, content height - list height] and does nothing when the
            // content fits. Example: 50 rows × 20 = 1000, list height 400: a request for 700
            // becomes 600, with ValueMax 1000.
            if (valueMin < 0) valueMin = 0;
            if (vScrollBar.ValueMin == valueMin) return;

            int panelHeight = this.ClientRectangle.Height - ColumnHeight;
            // Counts items, not evaluated items, so the range follows the full list in Filtered
            // mode as well.
            int itemCount = items.Count * ItemHeight;
            if (itemCount < panelHeight) return;
            if (valueMin > itemCount - panelHeight) valueMin = itemCount - panelHeight;

            vScrollBar.ValueMin = valueMin;
            vScrollBar.ValueMax = valueMin + panelHeight;
            this.Invalidate();
        }
        /// <summary>
        /// Executes scrolling last with value.
        /// </summary>
        /// <param name="valueMax"></param>
        private void vScrollBar_DoScrollMax(int valueMax)
        {
            // Turns a requested bottom offset into a top offset by subtracting the list height.
            vScrollBar_DoScrollMin(valueMax - (this.ClientRectangle.Height - ColumnHeight));
        }

        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            SafeInvalidate(false);
            if (IsEditing)
            {
                bool requireFullyVisible = true;
                if (!IsItemVisible(ActiveItem, requireFullyVisible)) EndInPlaceEditing();
                else
                {
                    Point p = GetItemPosition(ActiveItem);
                    tbEditItem.Top = p.Y;
                }
            }
            if (activeActiveItemExtension != null)
            {
                HideTooltipForItem(activeActiveItemExtension.Item);
                ShowTooltipForExtensionDelayed(activeActiveItemExtension.Item, activeActiveItemExtension.Index);
            }
        }

        /// <summary>
        /// Resets scroll bar state by calculating sizes and mins, maxes..
        /// </summary>
        protected void ResetVScrollBarState()
        {
            // While painting is suspended, the reset is deferred and done by ResumePaint.
            if (paintSuspendedLevel > 0)
            {
                hadResetScrollbar = true;
                return;
            }

            if (items == null) return;

            int panelHeight = this.ClientRectangle.Height;
            int panelWidth = this.ClientRectangle.Width;
            int headerHeight = ColumnHeight;
            // A control shorter than its header has no list area, and the state is left unchanged.
            if (panelHeight < headerHeight) return;
            int itemHeight = ItemHeight;

            lock (itemSync)
            {
                int iCount = displayMode == DisplayModes.Filtered ? evaluatedItems.Count : items.Count;
                int totalHeight = itemHeight * iCount;

                // The scroll bar appears when the rows are taller than the list area, along the
                // right edge below the header.
                if (totalHeight > panelHeight - headerHeight)
                {
                    vScrollBar.Bounds = new Rectangle(
                        panelWidth - CDefaultScrollbarWidth,
                        headerHeight,
                        CDefaultScrollbarWidth,
                        panelHeight - headerHeight);
                    vScrollBar.IsVisible = true;
                    vScrollBar.Minimum = 0;
                    vScrollBar.Maximum = totalHeight;
                    // If the content shrank under the current bottom offset, the view is pinned to
                    // the new bottom. Example: list area 405, ValueMax 600, content now 500 gives
                    // ValueMax 500 and ValueMin 95. Otherwise the top offset is kept and the
                    // bottom follows the height.
                    if (vScrollBar.ValueMax > totalHeight)
                    {
                        vScrollBar.ValueMax = totalHeight;
                        vScrollBar.ValueMin = totalHeight - panelHeight + headerHeight;
                    }
                    else
                    {
                        vScrollBar.ValueMax = vScrollBar.ValueMin + panelHeight - headerHeight;
                    }
                }
                else
                {
                    // With everything visible, the offsets start at zero and the range equals the
                    // content height.
                    vScrollBar.ValueMin = 0;
                    vScrollBar.ValueMax = iCount * itemHeight;
                    vScrollBar.Maximum = vScrollBar.ValueMax;
                    vScrollBar.IsVisible = false;
                }
            }
        }
        #endregion
        #region Scroll bar marks
        private void InitializeScrollBarMarks()
        {
            // Four mark layers: active item across the full width, selected items in a 4-pixel
            // strip at the left, evaluated items in a 4-pixel strip at the right, problematic
            // items at x 6.
            scrollBarMark_activeItem = new ScrollBarMarkItemCollector(Appearance.ActiveItemBackColor, 0, vScrollBar.Bounds.Width);
            vScrollBar.Marks.Add(scrollBarMark_activeItem);

            scrollBarMark_selectedItems = new ScrollBarMarkItemCollector(Appearance.SelectedItemTextColor, 0, 4);
            vScrollBar.Marks.Add(scrollBarMark_selectedItems);

            scrollBarMark_evaluatedItems = new ScrollBarMarkItemCollector(ScrollAppearance.EvaluatedMarkColor, vScrollBar.Bounds.Width - 4, 4);
            vScrollBar.Marks.Add(scrollBarMark_evaluatedItems);

            scrollBarMark_problematicItems = new ScrollBarMarkItemCollector(ScrollAppearance.ProblematicMarkColor, 6, 5);
            vScrollBar.Marks.Add(scrollBarMark_problematicItems);

            // Positions and widths are set again from CDefaultScrollbarWidth, because
            // vScrollBar.Bounds has not been laid out yet when this runs in the constructor.
            scrollBarMark_activeItem.Width = CDefaultScrollbarWidth;
            scrollBarMark_evaluatedItems.X = CDefaultScrollbarWidth - 4;
            scrollBarMark_problematicItems.X = 6;
            scrollBarMark_problematicItems.Width = 4;
        }

        private void RefreshScrollBarMarksColors()
        {
            // Called on theme change so the marks follow the new appearance colors.
            scrollBarMark_activeItem.Color = Appearance.ActiveItemBackColor;
            scrollBarMark_selectedItems.Color = Appearance.SelectedItemTextColor;
            scrollBarMark_evaluatedItems.Color = ScrollAppearance.EvaluatedMarkColor;
            scrollBarMark_problematicItems.Color = ScrollAppearance.ProblematicMarkColor;
        }
        private void ClearScrollBarMarks()
        {
            scrollBarMark_activeItem.Clear();
            scrollBarMark_selectedItems.Clear();
            scrollBarMark_evaluatedItems.Clear();
            scrollBarMark_problematicItems.Clear();
        }
        private void UpdateActiveMark()
        {
            // The active mark spans the active item's row in content pixels, from its position to
            // position + ItemHeight.
            scrollBarMark_activeItem.Clear();
            IZenItem active = ActiveItem;
            if (active != null)
            {
                int pos = GetItemRealPosition(active);
                scrollBarMark_activeItem.Add(new Range<int>(pos, pos + ItemHeight));
            }
        }
        /// <summary>
        /// Rebuilds all selection marks from selectedItems, after bulk changes.
        /// </summary>
        private void UpdateSelectionMarks()
        {
            scrollBarMark_selectedItems.Clear();
            int itemHeight = ItemHeight;
            for (int i = 0; i < selectedItems.Count; i++)
            {
                IZenItem item = selectedItems[i];
                int pos = GetItemRealPosition(item);
                scrollBarMark_selectedItems.Add(new Range<int>(pos, pos + itemHeight));
            }
        }
        /// <summary>
        /// Rebuilds evaluated marks, turning each items index into its current pixel position.
        /// </summary>
        private void UpdateEvaluationMarks()
        {
            scrollBarMark_evaluatedItems.Clear();
            int itemHeight = ItemHeight;
            for (int i = 0; i < evaluatedItems.Count; i++)
            {
                IZenItem item = items[evaluatedItems[i]];
                int pos = GetItemRealPosition(item);
                scrollBarMark_evaluatedItems.Add(new Range<int>(pos, pos + itemHeight));
            }
        }
        /// <summary>
        /// Only problematic items use this, for items with a failed list-operation problem.
        /// </summary>
        private void AddItemToScrollBarMark(IZenItem item)
        {
            if (item == null) return;
            int itemHeight = ItemHeight;
            int pos = GetItemRealPosition(item);
            scrollBarMark_problematicItems.Add(new Range<int>(pos, pos + itemHeight));
        }
        #endregion
        #region Items and selection
        protected void SafeInvalidate(bool invalidateChildren)
        {
            // The scroll bar reset runs on the calling thread; only the invalidate is marshalled
            // to the UI thread.
            if (invalidateChildren) ResetVScrollBarState();
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(() => { this.Invalidate(); }));
            else this.Invalidate();
        }

        protected void InvalidateItem(IZenItem item)
        {
            // A position of int.MinValue means the row is outside the scroll window, so nothing is
            // invalidated.
            Point p = GetItemPosition(item);
            if (p.X == int.MinValue || p.Y == int.MinValue) return;
            this.Invalidate(new Rectangle(p, new Size(this.Width, ItemHeight)));
        }

        /// <summary>
        /// Determines if a panel is active.
        /// </summary>
        /// <returns></returns>
        public bool IsActive()
        {
            // The view counts as active when it or a child has the focus, or when the panel
            // service's active panel is the FilePanel that hosts this view.
            if (this.Focused || this.ActiveControl != null) return true;
            IPanelService ps = Services.Get<IPanelService>();
            if (ps == null) return false;
            Control aPanel = ps.ActivePanel;
            if (aPanel is FilePanel)
            {
                FileListView flv = ((FilePanel)aPanel).FileListView;
                if (flv == this) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if an item is inside the visible region.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="onlyFullyVisible"></param>
        /// <returns></returns>
        public bool IsItemVisible(IZenItem item, bool onlyFullyVisible)
        {
            return IsItemVisible(items.IndexOf(item), onlyFullyVisible);
        }
        /// <summary>
        /// Checks if an item is inside the visible region.
        /// </summary>
        /// <param name="item"></param>
        /// <param name="onlyFullyVisible"></param>
        /// <returns></returns>
        public bool IsItemVisible(int index, bool onlyFullyVisible)
        {
            if (index < 0 || index >= items.Count) return false;
            // Positions come from evaluatedItems in Filtered mode and from the sort order
            // otherwise.
            int orderedIndex = (displayMode == DisplayModes.Filtered) ? evaluatedItems.IndexOf(index) : orderedItemIndexes.IndexOf(index);
            int itemHeight = ItemHeight;
            int columnHeight = ColumnHeight;
            int pos = orderedIndex * itemHeight;
            if (onlyFullyVisible)
            {
                // The fully-visible test only checks that the row's top lies in [ValueMin,
                // ValueMax). The partial test also accepts rows starting up to itemHeight - 1
                // pixels above. Example: ValueMin 100 with 20-pixel rows: the row at 80 ends at 99
                // and is not visible.
                if (pos >= vScrollBar.ValueMin && pos < vScrollBar.ValueMax) return true;
            }
            else
            {
                if (pos >= vScrollBar.ValueMin - itemHeight + 1 && pos < vScrollBar.ValueMax) return true;
            }
            return false;
        }
        /// <summary>
        /// Gets the item under the given point position.
        /// </summary>
        /// <param name="clientPosition"></param>
        /// <returns></returns>
        public IZenItem GetItemAtPosition(Point clientPosition)
        {
            int posy = clientPosition.Y;
            if (items.Count < 1) return null;
            lock (itemSync)
            {
                // Turns a client Y into a display row. Example: ValueMin 130, Y 45, header 20,
                // rows 20 gives (130 + 45 - 20) / 20 = 7. OnMouseDown checks Y > ColumnHeight
                // before calling.
                int index = (vScrollBar.ValueMin + posy - ColumnHeight) / ItemHeight;
                if (index < 0) return null;
                if (displayMode == DisplayModes.Filtered)
                {
                    if (index < evaluatedItems.Count) return items[evaluatedItems[index]];
                }
                else
                {
                    if (index < items.Count) return items[orderedItemIndexes[index]];
                }
            }
            return null;
        }
        /// <summary>
        /// Gets the item that related to the given fullname.
        /// </summary>
        /// <param name="fullname"></param>
        /// <returns></returns>
        public IZenItem GetItemByFullName(string fullname)
        {
            if (string.IsNullOrEmpty(fullname)) return null;
            lock (itemSync)
            {
                int n = 0;
                // Linear scan; the first item with a matching name wins.
                while (n < items.Count)
                {
                    IZenItem item = items[n++];
                    if (item.FullName == fullname) return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Gets the item that related to the given fullpath.
        /// </summary>
        /// <param name="fullpath"></param>
        /// <returns></returns>
        public IZenItem GetItemByFullPath(string fullpath)
        {
            if (string.IsNullOrEmpty(fullpath)) return null;
            lock (itemSync)
            {
                int n = 0;
                // Linear scan by full path, the same key ItemList uses.
                while (n < items.Count)
                {
                    IZenItem item = items[n++];
                    if (item.FullPath == fullpath) return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Gets the upper left corner position of an item inside the client area.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Point GetItemPosition(IZenItem item)
        {
            return GetItemPosition(items.IndexOf(item));
        }
        /// <summary>
        /// Gets the upper left corner position of an item inside the client area.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Point GetItemPosition(int index)
        {
            if (index < 0 || index >= items.Count) return new Point(int.MinValue, int.MinValue);
            int orderedIndex = (displayMode == DisplayModes.Filtered) ? evaluatedItems.IndexOf(index) : orderedItemIndexes.IndexOf(index);
            int itemHeight = ItemHeight;
            int pos = orderedIndex * itemHeight;
            // Rows lying wholly outside the scroll window return int.MinValue for both
            // coordinates. Example: position 140, ValueMin 130 gives y = 20 + 10 = 30.
            if (vScrollBar.ValueMin > pos + itemHeight) return new Point(int.MinValue, int.MinValue);
            if (vScrollBar.ValueMax < pos) return new Point(int.MinValue, int.MinValue);
            int y = ColumnHeight + (pos - vScrollBar.ValueMin);
            return new Point(0, y);
        }
        /// <summary>
        /// Scrolls the control to locate the item on client area if partially visible.
        /// </summary>
        /// <param name="item"></param>
        public void EnsureVisible(IZenItem item)
        {
            EnsureVisible(items.IndexOf(item));
        }
        /// <summary>
        /// Scrolls the control to locate the item on client area if partially visible.
        /// </summary>
        /// <param name="item"></param>
        public void EnsureVisible(int index)
        {
            if (index < 0 || index >= items.Count) return;
            int clientHeight = this.ClientRectangle.Height;
            int headerHeight = ColumnHeight;
            if (clientHeight <= headerHeight) return;
            int orderedIndex = (displayMode == DisplayModes.Filtered) ? evaluatedItems.IndexOf(index) : orderedItemIndexes.IndexOf(index);
            int itemHeight = ItemHeight;
            int clientListHeight = clientHeight - headerHeight;

            int pos = orderedIndex * itemHeight;
            // A row above the window is moved to the top; a row below it is moved to the bottom.
            // Example: list area 405, row at 600 with ValueMax 405 gives ValueMax 620 and ValueMin
            // 215.
            if (vScrollBar.ValueMin > pos)
            {
                vScrollBar.ValueMin = pos;
                vScrollBar.ValueMax = Math.Min(pos + clientListHeight, vScrollBar.Maximum);
                this.Invalidate();
                return;
            }
            if (vScrollBar.ValueMax < (pos + itemHeight))
            {
                vScrollBar.ValueMax = pos + itemHeight;
                vScrollBar.ValueMin = Math.Max(vScrollBar.ValueMax - clientListHeight, 0);
                this.Invalidate();
                return;
            }
        }
        /// <summary>
        /// Gets the y position off the item dependent of current ordering and ranging.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetItemRealPosition(IZenItem item)
        {
            // Returns the row's offset in the whole content, independent of scrolling, as the
            // scroll bar marks need; -1 for unknown items.
            if (item == null) return -1;
            int index = items.IndexOf(item);
            if (index < 0 || index >= items.Count) return -1;
            int orderedIndex = (displayMode == DisplayModes.Filtered) ? evaluatedItems.IndexOf(index) : orderedItemIndexes.IndexOf(index);
            return orderedIndex * ItemHeight;
        }
        /// <summary>Clears all selections in the panel.</summary>
        public void SelectionClear()
        {
            lock (itemSync) selectedItems.Clear();
            scrollBarMark_selectedItems.Clear();
        }
        /// <summary>
        /// Adds the given item to the list of selected items.
        /// </summary>
        /// <param name="item"></param>
        public bool SelectionAdd(IZenItem item)
        {
            bool retval = false;
            lock (itemSync)
            {
                // An item is added only if it is listed, not already selected and selectable; the
                // result reports whether it was newly added.
                if (items.Contains(item)
                    && !selectedItems.Contains(item)
                    && item.CanDoAction(ItemActionType.Select))
                {
                    selectedItems.Add(item);
                    retval = true;
                }
            }
            int itemHeight = ItemHeight;
            // A mark is added whenever the item ends up selected, including when it already was.
            if (selectedItems.Contains(item))
            {
                int pos = GetItemRealPosition(item);
                scrollBarMark_selectedItems.Add(new Range<int>(pos, pos + itemHeight));
            }
            return retval;
        }
        /// <summary>
        /// Adds the given items to the list of selected items.
        /// </summary>
        /// <param name="itemsToSelect"></param>
        public void SelectionAdd(IEnumerable<IZenItem> itemsToSelect)
        {
            // The sequence is enumerated twice, once to select and once to add marks, so it must
            // be re-enumerable; the selection list raises a single full-change event.
            selectedItems.SuspendEvents();
            IZenItem item;
            lock (itemSync)
                foreach (IZenItem i in itemsToSelect)
                {
                    item = i;
                    if (items.Contains(item)
                        && !selectedItems.Contains(item)
                        && item.CanDoAction(ItemActionType.Select)) selectedItems.Add(item);
                }
            selectedItems.ResumeEvents();
            int itemHeight = ItemHeight;
            foreach (IZenItem i in itemsToSelect)
            {
                item = i;
                if (!selectedItems.Contains(item)) continue;
                int pos = GetItemRealPosition(item);
                scrollBarMark_selectedItems.Add(new Range<int>(pos, pos + itemHeight));
            }
        }

        /// <summary>
        /// Selects all items in the panel.
        /// </summary>
        public void SelectEverything()
        {
            selectedItems.SuspendEvents();
            lock (itemSync)
            {
                selectedItems.Clear();
                foreach (IZenItem item in items)
                    if (item.CanDoAction(ItemActionType.Select)) selectedItems.Add(item);
            }
            selectedItems.ResumeEvents();

            // Instead of one mark per item, a single range is set from Minimum + ItemHeight to
            // Maximum.
            scrollBarMark_selectedItems.Clear();
            int itemHeight = ItemHeight;
            scrollBarMark_selectedItems.Add(new Range<int>(vScrollBar.Minimum + itemHeight, vScrollBar.Maximum));
        }
        /// <summary>
        /// Removes the given item from the list of selected items.
        /// </summary>
        /// <param name="item"></param>
        public void SelectionRemove(IZenItem item)
        {
            // The mark is removed by value, so it must equal the range added at selection time,
            // which holds as long as the item's position has not changed since.
            lock (itemSync) selectedItems.Remove(item);
            int itemHeight = ItemHeight;
            int pos = GetItemRealPosition(item);
            scrollBarMark_selectedItems.Remove(new Range<int>(pos, pos + itemHeight));
        }
        /// <summary>
        /// Removes the given items from the list of selected items.
        /// </summary>
        /// <param name="itemsToDeselect"></param>
        public void SelectionRemove(IEnumerable<IZenItem> itemsToDeselect)
        {
            IZenItem item;
            lock (itemSync)
                foreach (IZenItem i in itemsToDeselect)
                {
                    item = i;
                    selectedItems.Remove(item);
                }
            int itemHeight = ItemHeight;
            foreach (IZenItem i in itemsToDeselect)
            {
                item = i;
                int pos = GetItemRealPosition(item);
                scrollBarMark_selectedItems.Remove(new Range<int>(pos, pos + itemHeight));
            }
        }
        /// <summary>
        /// Inverts selection of the given item.
        /// </summary>
        /// <param name="item"></param>
        public void SelectionInvert(IZenItem item)
        {
            // Toggles; an unselected item that cannot be selected stays unselected, and its mark
            // then is removed.
            lock (itemSync)
            {
                if (selectedItems.Contains(item)) selectedItems.Remove(item);
                else if (item.CanDoAction(ItemActionType.Select)) selectedItems.Add(item);
            }
            int itemHeight = ItemHeight;
            int pos = GetItemRealPosition(item);
            Range<int> rng = new Range<int>(pos, pos + itemHeight);
            if (selectedItems.Contains(item)) scrollBarMark_selectedItems.Add(rng);
            else scrollBarMark_selectedItems.Remove(rng);
        }
        /// <summary>
        /// Inverts selection of every item.
        /// </summary>
        public void SelectionInvert()
        {
            // Toggles every item with one full-change event, then rebuilds all selection marks.
            selectedItems.SuspendEvents();
            lock (itemSync)
            {
                foreach (IZenItem item in items)
                {
                    if (selectedItems.Contains(item)) selectedItems.Remove(item);
                    else if (item.CanDoAction(ItemActionType.Select)) selectedItems.Add(item);
                }
            }
            selectedItems.ResumeEvents();
            UpdateSelectionMarks();
        }
        /// <summary>
        /// Selects or deselects items with the specific patterns.
        /// </summary>
        /// <param name="select"></param>
        /// <param name="pattern"></param>
        public void SelectPattern(bool select, string pattern)
        {
            // Selecting scans all items; deselecting scans the selection itself. When a match is
            // removed the next item shifts into position i, so i is advanced only for items that
            // stay.
            ItemList relitems = select ? items : selectedItems;
            selectedItems.SuspendEvents();
            lock (itemSync)
            {
                for (int i = 0; i < relitems.Count; )
                {
                    IZenItem item = relitems[i];
                    IFilterable filterable = item as IFilterable;
                    if (filterable == null || !filterable.IsPatternFit(pattern)) i++;
                    else if (select)
                    {
                        if (!selectedItems.Contains(item) && item.CanDoAction(ItemActionType.Select))
                            selectedItems.Add(item);
                        i++;
                    }
                    else if (selectedItems.Contains(item)) selectedItems.Remove(item);
                }
            }
            selectedItems.ResumeEvents();
            UpdateSelectionMarks();
        }

        #region Drag operations
        /// <summary>
        /// Doing item dragging.
        /// </summary>
        private void DoItemDragging(bool forceActiveItemDragging)
        {
            // Nothing is dragged when there is neither an active item nor a selection.
            if (ActiveItem == null && selectedItems.Count < 1) return; // no item is selected
            flag_ClearSelectionOnDragCancel = false;
            draggedItems.Clear();
            string[] FileDropData = null;
            lock (itemSync)
            {
                // Alt forces dragging only the active item and leaves the selection unchanged.
                if (forceActiveItemDragging && ActiveItem != null)
                {
                    draggedItems.Add(ActiveItem);
                    FileDropData = new string[] { ActiveItem.FullPath };
                }
                else
                {
                    // With an empty selection, the active item is selected for the drag and
                    // flagged, so Escape in OnQueryContinueDrag clears it again.
                    if (selectedItems.Count < 1)
                    {
                        SelectionAdd(ActiveItem);
                        flag_ClearSelectionOnDragCancel = true;
                    }
                    if (selectedItems.Count < 1) return;

                    FileDropData = new string[selectedItems.Count];
                    for (int i = 0; i < selectedItems.Count; i++)
                    {
                        IZenItem item = selectedItems[i];
                        FileDropData[i] = item.FullPath;
                        draggedItems.Add(item);
                    }
                }
            }
            // The data carries the full paths as a file drop list for other applications and the
            // item array for panels of this program.
            DataObject data = new DataObject();
            data.SetData(DataFormats.FileDrop, FileDropData);
            data.SetData(typeof(IZenItem[]), draggedItems.ToArray());
            this.Invalidate();
            isDragging = true;
            // DoDragDrop blocks until the drop ends or is cancelled; isDragging is true for that
            // time.
            DragDropEffects effect = this.DoDragDrop(data, DragDropEffects.All);
            isDragging = false;
            draggedItems.Clear();
            // A forced drag or a cancelled one only repaints; any other completed drop clears the
            // selection.
            if (forceActiveItemDragging || effect == DragDropEffects.None)
            {
                this.Invalidate();
            }
            else if (effect != DragDropEffects.None)
            {
                SelectionClear();
            }
        }
        /// <summary>
        /// Gets whether the an item is dragged over a given dragHelper.
        /// </summary>
        /// <param name="dragHelper"></param>
        /// <returns></returns>
        public bool IsMouseOverDragHelper(DragHelper dragHelper)
        {
            switch (dragHelper)
            {
                // The current-folder helper counts only for drags that did not start on this
                // view's items, matching how OnPaint and OnDragOver treat it.
                case DragHelper.CurrentFolder: return isDragOverDragHelper_TargetCurrent && !isClickedOnItem;
                case DragHelper.Delete: return isDragOverDragHelper_Delete;
                default: return false;
            }
        }
        #endregion

        #region Inplace edit
        /// <summary>
        /// Shows the in-place edit element over the active item to rename it.
        /// </summary>
        public void BeginInPlaceEditing()
        {
            // Only renameable items with a NAME column in the set can be edited.
            if (ActiveItem == null) return;
            if (!(ActiveItem is IRenameable)) return;
            int nameID = columnSet.IndexOfID("NAME");
            if (nameID < 0) return;

            int width = 0;
            int fromLeft = 0;
            int itemHeight = ItemHeight;
            FilePanelColumn nameColumn = columnSet[nameID];
            if (nameColumn != null && nameColumn.Visible)
            {
                // The box starts ItemHeight pixels into the name column and, when the EXTENSION
                // column comes directly after NAME and is visible, also covers it. Example: NAME
                // at 0 and 200 wide, rows 20, EXTENSION 60 wide gives x 20 and width 240.
                width = nameColumn.Width - itemHeight;
                fromLeft = columnSet.GetColumnLeftPosition(nameColumn) + itemHeight;
            }

            int exID = columnSet.IndexOfID("EXTENSION");
            if (exID >= 0 && nameID + 1 == exID)
            {
                FilePanelColumn exColumn = columnSet[exID];
                if (exColumn.Visible) width += exColumn.Width;
            }

            Point position = GetItemPosition(ActiveItem);

            tbEditItem.Font = ItemFont;
            tbEditItem.Bounds = new Rectangle(fromLeft, position.Y + 1, width, itemHeight - 2);
            // The whole current name is preselected, so typing replaces it.
            tbEditItem.Text = ActiveItem.FullName;
            tbEditItem.SelectAll();
            tbEditItem.Visible = true;
            tbEditItem.Focus();
        }

        public void EndInPlaceEditing()
        {
            // Marshalled to the UI thread because callers on other threads may end editing. Hiding
            // the box discards its text; only AcceptInPlaceEditing starts a rename.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => EndInPlaceEditing();
                this.Invoke(action);
            }
            else if (tbEditItem.Visible)
            {
                tbEditItem.Visible = false;
                this.Focus();
            }
        }

        public bool IsEditing
        {
            get { return tbEditItem.Visible; }
        }

        /// <summary>
        /// System.Windows.Forms.Control.KeyDown (Inherited from System.Windows.Forms.Control)
        /// 
        /// Handles KEY DOWN event of the in-place edit textbox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbEditItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels and Return accepts; both keys are kept from reaching the text box.
            if (e.KeyData == Keys.Escape)
            {
                EndInPlaceEditing();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyData == Keys.Return)
            {
                AcceptInPlaceEditing();
                e.SuppressKeyPress = true;
            }
            else if (e.KeyData == Keys.Space) e.Handled = true;
        }
        private void AcceptInPlaceEditing()
        {
            // An unchanged name just closes the box; otherwise a rename operation starts, and
            // Finished reloads the folder after it succeeds.
            if (ActiveItem.FullName == tbEditItem.Text)
            {
                EndInPlaceEditing();
            }
            else
            {
                AddOperation(new RenameOperation(ActiveItem, tbEditItem.Text));
                EndInPlaceEditing();
            }
        }

        #endregion
        #endregion
        #region Ordering
        /// <summary>
        /// Force reordering of the items in the panel.
        /// </summary>
        public void OrderItems()
        {
            ITooltipService service = Services.Get<ITooltipService>();
            // Tooltips are hidden because rows are about to move.
            service.HideTooltip(this);
            orderedItemIndexes.Clear();
            lock (itemSync)
            {
                // The map starts as the identity 0..n-1; the comparer sorts these items indexes.
                // Example: names [b, c, a] ascending gives [2, 0, 1].
                int i = 0;
                while (i < items.Count) orderedItemIndexes.Add(i++);
            }
            if (order.OrderingType != OrderingType.NoOrder) orderedItemIndexes.Sort(order.Comparer);
            // Evaluated items are re-sorted to the new order only when Filtered mode is on.
            if (displayMode == DisplayModes.Filtered) SortEvaluatedItems();
            // The active item's first extension tooltip is queued again for its new row.
            if (activeItem != null) ShowTooltipForExtensionDelayed(activeItem, 0);
        }

        /// <summary>
        /// Gets the real location of an item.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int GetOrderIndexByItem(IZenItem item)
        {
            lock (itemSync)
            {
                if (!items.Contains(item)) return -1;
                // Display position of a listed item, or -1.
                return orderedItemIndexes.IndexOf(items.IndexOf(item));
            }
        }
        /// <summary>
        /// Gets the index of an ordered list bashed on an index of the item from items collection.
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <returns></returns>
        public int ItemIndex2OrderIndex(int itemIndex)
        {
            if (itemIndex < 0) return -1;
            return orderedItemIndexes.IndexOf(itemIndex);
        }
        /// <summary>
        /// Returns an item by ordered index.
        /// </summary>
        /// <param name="orderIndex"></param>
        /// <returns></returns>
        public IZenItem GetItemAtOrderIndex(int orderIndex)
        {
            if (orderIndex < 0 || orderIndex >= orderedItemIndexes.Count) return null;
            // Opposite of GetOrderIndexByItem; null for positions outside the order.
            return items[orderedItemIndexes[orderIndex]];
        }
        #endregion
        #region Events

        public event EventHandler<ListItemEventArgs> EnterItem;
        protected void FireEnterItemEvent(IZenItem item)
        {
            // Raised on double click and on Return.
            if (EnterItem != null)
                EnterItem(this, new ListItemEventArgs(item));
        }

        public event EventHandler<ListItemChangeEventArgs> StatisticsChanged;
        protected void FireStatisticsChangedEvent(IZenItem item, StatisticsChangeType changeType)
        {
            // A statistics change with delta 0.
            FireStatisticsChangedEvent(item, changeType, 0);
        }
        protected void FireStatisticsChangedEvent(IZenItem item, StatisticsChangeType changeType, long delta)
        {
            if (StatisticsChanged != null)
                StatisticsChanged(this, new ListItemChangeEventArgs(item, changeType, delta));
        }

        public event EventHandler<ListItemEventArgs> LongRightClick;
        protected void FireLongRightClickEvent(IZenItem item)
        {
            // Raised by the right-click timer once the right button was held still for the full
            // delay.
            if (LongRightClick != null)
                LongRightClick(this, new ListItemEventArgs(item));
        }
        #endregion
        #region Animations
        /// <summary>
        /// Adds a new animation to the panel.
        /// The given animation will be started when's time comes and stopped automaticly when
        /// the canvas or the refeence object is removed.
        /// </summary>
        /// <param name="animation"></param>
        public void AddAnimation(FileListViewAnimation animation, IZenItem item, FilePanelExtensionAppearance appearance)
        {
            if (animation == null) return;
            // The item is replaced by the listed instance with the same path, so the extension
            // dictionary is keyed by the object the view paints.
            item = items.GetListItem(item);
            FilePanelItemExtension ext = new FilePanelItemExtension(item, animation);
            ext.Appearance = appearance;
            animation.Extension = ext;
            OperationAppearanceBase opApp = animation.Operation.Options.Get<OperationAppearanceBase>();
            // Existing extensions of the item are removed first, leaving the new animation as its
            // only extension.
            ClearItemExtensions(item);
            // The tooltip is queued only for the active item and only when the operation's
            // appearance options ask for it.
            AddItemExtension(ext, opApp != null && item == activeItem && opApp.GetShowTooltip(animation.Operation));
            IAnimationService animationService = Services.Get<IAnimationService>();
            animationService.StartAnimation(animation);
        }
        /// <summary>
        /// Removes an animation from the panel.
        /// </summary>
        /// <param name="animation"></param>
        public void RemoveAnimation(IZenItem item, OperationBase operation)
        {
            if (item == null || operation == null) return;
            FilePanelItemExtension feature = null;
            lock (itemSync)
            {
                item = items.GetListItem(item);
                if (!itemExtensions.ContainsKey(item)) return;
                List<FilePanelItemExtension> features = itemExtensions[item];
                // The extension to remove is the animation that belongs to the given operation.
                foreach (FilePanelItemExtension f in features)
                    if (f.DataType == ExtensionDataType.Animation && f.Animation != null && f.Animation.Operation == operation)
                    {
                        feature = f;
                        break;
                    }
            }
            if (feature == null) return;
            if (feature.Animation != null)
            {
                IAnimationService animationService = Services.Get<IAnimationService>();
                animationService.StopAnimation(feature.Animation);
            }
            RemoveExtension(feature);
            InvalidateItem(feature.Item);
        }
        public bool InvalidateForAnimation(DrawImageAnimation animation)
        {
            FileListViewAnimation fileListAnimation = animation as FileListViewAnimation;
            // Animations whose item left the list are stopped, and false tells the caller nothing
            // was repainted.
            if (fileListAnimation == null || !items.Contains(fileListAnimation.Extension.Item))
            {
                IAnimationService animationService = Services.Get<IAnimationService>();
                animationService.StopAnimation(animation);
                return false;
            }
            // Only visible rows are repainted; true reports that a repaint was requested.
            if (IsItemVisible(fileListAnimation.Extension.Item, false))
            {
                InvalidateItem(fileListAnimation.Extension.Item);
                return true;
            }
            return false;
        }
        #endregion
        #region Image checking
        private void StartImageCheck()
        {
            // Without an operation host, no image check runs.
            if (UIHQ.Operation == null) return;
            imageCheckController = new ImageCheckController();
            WorkItem workItem = new WorkItem(ImageCheck);
            workItem.ID = UIHQ.Operation.GetNextID();
            workItem.MethodArguments = new object[] { imageCheckController };
            UIHQ.Operation.AddWorkItem(workItem);
        }
        private void ImageCheck(object[] args)
        {
            if (args == null || args.Length != 1) return;
            ImageCheckController controller = args[0] as ImageCheckController;
            if (controller == null) return;

            IZenItem[] myitems = null;
            // The list is copied under the lock, and the checks run on the copy; Changed is tested
            // before each step so a new SetItems stops this run early.
            lock (itemSync)
            {
                if (controller.Changed) return;
                myitems = new IZenItem[items.Count];
                items.CopyTo(myitems, 0);
            }

            IDataItemAppearanceService appearanceService = Services.Get<IDataItemAppearanceService>();
            Dictionary<IZenItem, bool> state = new Dictionary<IZenItem, bool>();
            ImageSize imageSize = ItemHeight < 36 ? ImageSize.Image16 : ImageSize.Image32;

            for (int i = 0; i < myitems.Length; i++)
            {
                if (controller.Changed) return;
                IZenItem item = myitems[i];
                // The first pass records which images are cached, so the later passes know which
                // items were missing.
                state[item] = appearanceService.IsImageCached(item, imageSize);
            }
            foreach (IZenItem item in state.Keys)
            {
                if (controller.Changed) return;
                if (state[item]) continue;
                Image img = null;
                // Missing images are loaded; only their cache side effect matters, and the
                // returned image is not kept.
                if (!appearanceService.IsImageCached(item, imageSize)) appearanceService.TryGetImage(item, imageSize, out img);
            }

            bool invalidate = false;
            // The view is repainted once if any item lacked its image at the start.
            foreach (IZenItem item in state.Keys)
            {
                if (controller.Changed) return;
                if (state[item]) continue;
                invalidate = true;
                break;
            }
            if (invalidate) SafeInvalidate(false);
        }

        private class ImageCheckController
        {
            /// <summary>
            /// Cancellation flag shared between SetItems on the UI thread and the image check
            /// worker.
            /// </summary>
            public bool Changed { get { return changed; } }
            public void SetChanged() { changed = true; }

            private bool changed = false;
        }
        #endregion

        #region Operation

        public bool AddOperation(OperationBase operation)
        {
            lock (operationSync)
            {
                // The operation list is created on first use.
                if (operations == null)
                    operations = new List<OperationBase>();
            }
            if (operation is ListOperationBase)
            {
                ListOperationBase listOperation = (ListOperationBase)operation;

                lock (operationSync)
                {
                    // A list operation for the same path as one already running is refused with
                    // false; otherwise the first other list operation found is removed, which
                    // kills it if it is still working, so only one load runs at a time.
                    for (int i = 0; i < operations.Count; i++)
                    {
                        if (operations[i] is ListOperationBase)
                        {
                            ListOperationBase op = (ListOperationBase)operations[i];
                            if (listOperation.TargetItem.FullPath == op.TargetItem.FullPath)
                                return false;
                            RemoveOperation(operations[i]);
                            break;
                        }
                    }
                }
            }
            if (operation is SingleItemOperationBase)
            {
                SingleItemOperationBase singleOperation = (SingleItemOperationBase)operation;
                // Single-item operations whose target is listed get an endless working animation
                // on that item.
                IZenItem item = items.GetListItem(singleOperation.TargetItem);
                if (item != null)
                {
                    FilePanelExtensionAppearance appearance = null;
                    // Folder size shows the animation in place of the SIZE text; list and rename
                    // operations show it after the NAME text.
                    if (operation is FolderSizeCalculatorOperation)
                        appearance = new FilePanelExtensionAppearance("SIZE", FilePanelExtensionAppearance.DiplayType.InsteadOfText);
                    else if (operation is ListOperationBase || operation is RenameOperation)
                        appearance = new FilePanelExtensionAppearance("NAME", FilePanelExtensionAppearance.DiplayType.AfterText);

                    FileListViewAnimation animation = new FileListViewAnimation(this, Resources.Animations.Working_WhiteBlack_16);
                    animation.AnimationType = AnimationType.Endless_Restarting;
                    animation.Operation = operation;
                    AddAnimation(animation, item, appearance);
                }
            }
            lock (operationSync)
            {
                operations.Add(operation);
            }

            IOperationService operationService = Services.Get<IOperationService>();
            // The view is passed as the consumer, so the operation service reports completion
            // through Finished.
            operationService.StartOperation(operation, this);
            return true;
        }
        public void RemoveOperation(OperationBase operation)
        {
            if (operations == null) return;
            lock (operationSync)
            {
                // Removal from the list happens first; a still running operation is then killed
                // and its animation removed.
                if (operations.Contains(operation)) operations.Remove(operation);
            }
            if (operation.IsWorking)
            {
                IOperationService operationService = Services.Get<IOperationService>();
                operationService.KillOperation(operation);
            }
            if (operation is SingleItemOperationBase)
            {
                SingleItemOperationBase singleOperation = (SingleItemOperationBase)operation;
                IZenItem item = singleOperation.TargetItem;
                if (item != null) RemoveAnimation(item, operation);
            }
        }

        /// <summary>
        /// Starting an operation needs no action here; all handling happens in Finished.
        /// </summary>
        public void Started(OperationBase operation, OperationResultEventArgs state)
        {

        }
        public void StateChanged(OperationBase operation, OperationResultEventArgs state)
        {

        }
        public void Finished(OperationBase operation, OperationResultEventArgs state)
        {
            // Completions arriving after disposal or during shutdown are ignored.
            if (this.IsDisposed || Life.Instance.State == Life.StateEnum.Shutdown) return;

            // Completions come from worker threads, so the method re-runs itself on the UI thread.
            if (this.InvokeRequired)
            {
                MethodInvoker action = () => Finished(operation, state);
                this.Invoke(action);
            }
            else
            {
                lock (operationSync)
                {
                    RemoveOperation(operation);
                }

                if (operation is ListOperationBase)
                {
                    ListOperationBase listOperation = (ListOperationBase)operation;
                    // A failed load with an empty list goes back to the target's folder. With
                    // items still listed, each problem with a listed related item gets an error
                    // extension after its name and a problematic mark on the scroll bar.
                    if (state.Result != OperationResult.Successful)
                    {
                        if (items.Count < 1)
                        {
                            IZenItem rel = listOperation.TargetItem;
                            NavigateTo(rel.Folder);
                        }
                        else if (operation.Problems.HasProblem)
                        {
                            foreach (ProblemDescription pd in operation.Problems.Problems)
                            {
                                IZenItem related = GetItemByFullPath(pd.RelatedItem.FullPath);
                                if (related == null) continue;
                                FilePanelItemExtension ext = new FilePanelItemExtension(related, pd);
                                ext.Appearance = new FilePanelExtensionAppearance("NAME", FilePanelExtensionAppearance.DiplayType.AfterText);
                                ext.DataType = ExtensionDataType.Error;
                                AddItemExtension(ext, true);
                                AddItemToScrollBarMark(related);
                            }
                        }
                    }
                    else
                    {

                        // Painting is suspended while the folder, columns and items are swapped,
                        // so no frame mixes old and new state.
                        SuspendPaint();

                        IZenItem oldActive = activeItem;
                        String oldFolder = currentFolder;
                        int oldIndex = items.IndexOf(oldActive);
                        int vScrollMax = vScrollBar.ValueMax;

                        // The folder is set before SetItems so CurrentFolderChanged listeners and
                        // column lookup see the new path.
                        CurrentFolder = listOperation.TargetItem.FullPath;
                        SetColumns(listOperation.TargetItem.FullPath);
                        SetItems(listOperation.ResultData);
                        isBareView = listOperation is BareViewLoadOperation;

                        // The first item is the default active item for a first load or when
                        // nothing better is found.
                        IZenItem newActive = items.Count > 0 ? items[0] : null;
                        if (!string.IsNullOrEmpty(oldFolder))
                        {
                            // Reloading the same folder keeps the active item by path, or, if it
                            // vanished, takes the item at the same index, clamped to the last one;
                            // the scroll position is also kept.
                            if (listOperation.TargetItem.FullPath == oldFolder)
                            {
                                newActive = oldActive != null ? GetItemByFullPath(oldActive.FullPath) : null;
                                if (newActive == null && oldIndex >= 0 && items.Count > 0) newActive = oldIndex < items.Count ? items[oldIndex] : items[items.Count - 1];
                            }
                            else if (oldFolder != "\\\\")
                            {
                                vScrollMax = -1;
                                if (listOperation.TargetItem.FullPath == "\\\\")
                                    newActive = GetItemByFullPath(oldFolder);
                                else
                                {
                                    IZenItem itemParent = domainService.GetParent(oldFolder);
                                    if (itemParent != null && itemParent.FullPath == listOperation.TargetItem.FullPath)
                                        newActive = GetItemByFullPath(oldFolder);
                                }
                            }
                            else vScrollMax = -1;
                            if (newActive == null && items.Count > 0) newActive = items[0];
                        }

                        // Order matters: painting resumes, the scroll range is rebuilt for the new
                        // items, the old bottom offset is restored, and only then is ActiveItem
                        // set, whose EnsureVisible then starts from the restored position.
                        ResumePaint();

                        ResetVScrollBarState();
                        if (vScrollMax > 0) vScrollBar_DoScrollMax(vScrollMax);
                        ActiveItem = newActive;
                    }
                }
                if (operation is RenameOperation)
                {
                    if (operation.Result == OperationResult.Successful)
                    {
                        // A successful rename reloads the current view so the new name is sorted
                        // and shown.
                        RefreshContent();
                    }
                }
                else if (operation is FolderSizeCalculatorOperation)
                {
                    if (operation.Result == OperationResult.Successful)
                    {
                        IZenItem item = ((FolderSizeCalculatorOperation)operation).TargetItem;
                        // A finished folder size calculation reports the item's size, or 0 when it
                        // has none, as a selection size change.
                        FireStatisticsChangedEvent(item, StatisticsChangeType.SelectionSizeChanged,
                            item is IHasSize ? ((IHasSize)item).Size : 0
                            );
                    }
                }
                else if (operation is SingleItemOperationBase)
                {
                    SingleItemOperationBase opBase = (SingleItemOperationBase)operation;
                    IZenItem item = opBase.TargetItem;
                    // Other single-item operations repaint their target row after success.
                    if (item != null && operation.Result == OperationResult.Successful)
                        InvalidateItem(item);
                }

                // Post-operation tasks see every finished operation, whatever its type or result.
                RunPostOperationTasks(operation);
            }
        }

        public void AddPostOperationTask(PostOperationTaskBase postOperationTask)
        {
            if (postOperationTask != null) postOperationTasks.Add(postOperationTask);
        }
        private void RunPostOperationTasks(OperationBase operation)
        {
            int i = 0;
            // Every pending task is started with the operation; ready tasks are removed without
            // advancing i, so the next task shifts into that slot.
            while (i < postOperationTasks.Count)
            {
                PostOperationTaskBase task = postOperationTasks[i];
                task.Start(this, operation);
                if (task.IsReady) postOperationTasks.RemoveAt(i);
                else i++;
            }
        }
        #endregion
        #region Navigation
        public string CurrentFolder
        {
            get { return currentFolder; }
            protected set
            {
                if (currentFolder != value)
                {
                    currentFolder = value;
                    // Raised only on an actual change, with the owning FilePanel as sender.
                    if (CurrentFolderChanged != null)
                        CurrentFolderChanged(FilePanel, new FolderChangeEventArgs(currentFolder));
                }
            }
        }

        public event FolderChangeEventHandler CurrentFolderChanged;

        public void RefreshContent()
        {
            // Reloads with the same kind of load that produced the current view.
            if (isBareView) ShowBareView(CurrentFolder);
            else NavigateTo(CurrentFolder);
        }
        public void NavigateTo(string folder)
        {
            // The special root path uses its own load operation; any other folder gets a folder
            // load with the current name filter, plus an attribute filter excluding hidden items
            // unless the settings show them.
            if (folder == "\\\\") AddOperation(new SystemRootLoadOperation());
            else
            {
                FolderLoadOperation operation = new FolderLoadOperation(domainService.Convert(folder));
                ItemFilterOptions filterOptions = operation.Options.Get<FolderLoadOperationOptions>().FilterOptions;
                filterOptions.NameFilter = filterPattern;
                if (!settings.ShowHiddenItems)
                {
                    filterOptions.IsAttributeFilter = true;
                    filterOptions.AddAttribute(FileAttributes.Hidden, false);
                }
                AddOperation(operation);
            }
        }
        public void ShowBareView(string folder)
        {
            // Bare view uses only the name filter; no hidden-item filter is added.
            if (folder == "\\\\") AddOperation(new SystemRootLoadOperation());
            else
            {
                BareViewLoadOperation operation = new BareViewLoadOperation(domainService.Convert(folder));
                operation.Options.Get<BareViewLoadOperationOptions>().FilterOptions.NameFilter = filterPattern;
                AddOperation(operation);
            }
        }

        public IZenItem ActiveItem
        {
            get { return activeItem; }
            set
            {
                if (activeItem != value)
                {
                    // Order of steps: close the edit box, hide the old item's tooltip, switch,
                    // scroll into view, repaint, reset clickTime so the next click cannot start
                    // renaming, move the scroll mark, raise the event, and queue the new item's
                    // tooltip.
                    if (tbEditItem.Visible) EndInPlaceEditing();
                    HideTooltipForItem(activeItem);
                    activeActiveItemExtension = null;
                    activeItem = value;
                    EnsureVisible(activeItem);
                    SafeInvalidate(false);
                    clickTime = DateTime.MinValue;
                    UpdateActiveMark();
                    if (ActiveItemChanged != null)
                        ActiveItemChanged(this, new ItemChangeEventArgs(activeItem));
                    ShowTooltipForExtensionDelayed(activeItem, 0);
                }
            }
        }

        public event ItemChangeEventHandler ActiveItemChanged;

        public void SetActiveItem(IZenItem item)
        {
            // Null or a listed item is set directly.
            if (item == null || items.Contains(item)) ActiveItem = item;
            else
            {
                // An unlisted instance from the current folder is matched by path; otherwise its
                // parent folder is loaded, and a post-operation task activates it.
                if (CurrentFolder == item.Folder)
                {
                    IZenItem similar = GetItemByFullPath(item.FullPath);
                    if (similar != null)
                    {
                        ActiveItem = similar;
                        return;
                    }
                }
                SetActiveItem(item.FullPath);
            }
        }
        public void SetActiveItem(string fullpath)
        {
            if (string.IsNullOrEmpty(fullpath)) return;
            // The item's folder is the directory part plus a trailing backslash. Example:
            // "a\b\c.txt" gives "a\b\". A path with no directory part is ignored.
            string dir = Path.GetDirectoryName(fullpath);
            if (string.IsNullOrEmpty(dir)) return;
            dir += @"\";
            IZenItem item = GetItemByFullPath(fullpath);
            int oldIndex = item == null ? -1 : items.IndexOf(item);
            // The task is queued before the load starts, so it sees that load's completion;
            // OldIndex is the item's current index or -1.
            AddPostOperationTask(new SetActiveItemTask(fullpath) { OldIndex = oldIndex });
            lock (operationSync)
            {
                NavigateTo(dir);
            }
        }
        #endregion
        #region Actions (by IActionSource)
        public bool CanDoSingleItemAction(SingleItemActionContext context)
        {
            // All actions are blocked while the rename box is visible.
            return !tbEditItem.Visible;
        }
        public bool CanDoButtonAction(ButtonActionContext context)
        {
            return !tbEditItem.Visible;
        }
        public bool CanDoGeneralAction(GeneralActionContext context)
        {
            return !tbEditItem.Visible;
        }
        #endregion

        #region Tooltips
        private void timerDelayedTootipShow_Tick(object sender, EventArgs e)
        {
            // A copy is iterated so entries can be removed during the loop.
            FilePanelItemExtension[] copy = showExtensionDelayed.ToArray();
            foreach (FilePanelItemExtension ext in copy)
            {
                // Extensions without image bounds yet are skipped but stay queued and are retried
                // on the next tick.
                if (ext.Appearance.ImageBounds.IsEmpty) continue;
                lock (itemSync)
                {
                    // Extensions removed from their item since queuing are dropped without
                    // showing.
                    if (!itemExtensions.ContainsKey(ext.Item) || !itemExtensions[ext.Item].Contains(ext))
                    {
                        showExtensionDelayed.Remove(ext);
                        continue;
                    }
                }
                ShowTooltipForExtension(ext.Item, ext.Index);
                showExtensionDelayed.Remove(ext);
            }
            // The timer stops once the queue is empty.
            if (showExtensionDelayed.Count < 1) timerDelayedTootip.Stop();
        }
        protected void RemoveDelayedExtension(FilePanelItemExtension extension)
        {
            // The timer is paused during removal and restarted only when entries remain.
            timerDelayedTootip.Enabled = false;
            if (showExtensionDelayed.Contains(extension)) showExtensionDelayed.Remove(extension);
            if (showExtensionDelayed.Count > 0) timerDelayedTootip.Enabled = true;
        }

        public int AddItemExtension(FilePanelItemExtension extension)
        {
            return AddItemExtension(extension, false);
        }
        public int AddItemExtension(FilePanelItemExtension extension, bool showDelayed)
        {
            if (extension == null) return -1;

            lock (itemSync)
            {
                List<FilePanelItemExtension> features = null;
                // Each item's list is created on first use; the new extension's Index is its
                // position in that list.
                if (itemExtensions.ContainsKey(extension.Item)) features = itemExtensions[extension.Item];
                if (features == null)
                {
                    features = new List<FilePanelItemExtension>();
                    itemExtensions[extension.Item] = features;
                }
                features.Add(extension);
                extension.Index = features.IndexOf(extension);
            }

            // Optionally queued for a delayed tooltip; the row is repainted either way.
            if (showDelayed) ShowTooltipForExtensionDelayed(extension);
            InvalidateItem(extension.Item);
            return extension.Index;
        }
        public void RemoveExtension(FilePanelItemExtension extension)
        {
            if (extension == null) return;
            // The extension leaves the delayed queue and its item's list, and its tooltip is
            // hidden; Index values of the remaining extensions are not updated.
            RemoveDelayedExtension(extension);
            List<FilePanelItemExtension> features = null;
            lock (itemSync)
            {
                if (!itemExtensions.ContainsKey(extension.Item)) return;
                features = itemExtensions[extension.Item];
                features.Remove(extension);
            }
            ITooltipService service = Services.Get<ITooltipService>();
            TooltipSettings settings = new TooltipSettings(this, extension.Item, extension.Appearance.ImageBounds);
            service.HideTooltip(settings);
        }
        public void ClearItemExtensions(IZenItem item)
        {
            if (item == null) return;
            // The item's tooltip is hidden before all its extensions are dropped and its row
            // repainted.
            HideTooltipForItem(item);
            lock (itemSync)
            {
                if (itemExtensions.ContainsKey(item))
                {
                    itemExtensions.Remove(item);
                    InvalidateItem(item);
                }
            }
        }
        public void ClearItemExtensions()
        {
            // Stops the tooltip queue and drops every extension, then hides every tooltip of this
            // view.
            timerDelayedTootip.Stop();
            showExtensionDelayed.Clear();
            lock (itemSync)
            {
                itemExtensions.Clear();
                this.Invalidate();
            }
            ITooltipService service = Services.Get<ITooltipService>();
            service.HideTooltip(this);
        }
        #endregion
        #region Tooltip for animations, errors
        protected FilePanelItemExtension GetItemExtension(IZenItem item, Point position, int index)
        {
            if (item == null) return null;
            // An empty position picks by index, falling back to the first extension when the index
            // is out of range; any other position picks the first extension whose image bounds
            // contain it, edges included.
            if (index < 0) index = 0;

            List<FilePanelItemExtension> extensions = null;
            lock (itemSync) if (itemExtensions.ContainsKey(item)) extensions = itemExtensions[item];
            if (extensions == null || extensions.Count < 1) return null;

            FilePanelItemExtension setExtension = null;
            if (position.IsEmpty)
            {
                if (index >= extensions.Count) index = 0;
                setExtension = extensions[index];
            }
            else
            {
                foreach (FilePanelItemExtension extension in extensions)
                {
                    if (extension.Appearance.ImageBounds.IsEmpty) continue;
                    Rectangle rect = extension.Appearance.ImageBounds;
                    if (position.X >= rect.Left && position.Y >= rect.Top && position.X <= rect.Right && position.Y <= rect.Bottom)
                    {
                        setExtension = extension;
                        break;
                    }
                }
            }
            return setExtension;
        }
        protected void ShowTooltipForExtension(IZenItem item)
        {
            ShowTooltipForExtension(item, Point.Empty, 0);
        }
        protected void ShowTooltipForExtension(IZenItem item, int index)
        {
            ShowTooltipForExtension(item, Point.Empty, index);
        }
        protected void ShowTooltipForExtension(IZenItem item, Point position)
        {
            ShowTooltipForExtension(item, position, 0);
        }
        protected void ShowTooltipForExtension(IZenItem item, Point position, int index)
        {
            FilePanelItemExtension setExtension = GetItemExtension(item, position, index);
            // Point.Empty (0, 0) means a request without the mouse; a hover exactly at the client
            // origin is therefore treated as index-based.
            if (position.IsEmpty)
            {
                if (ActiveItem == item)
                {
                    // For the active item, the shown extension is recorded, and nothing more is
                    // done if the mouse already shows the same one.
                    activeActiveItemExtension = setExtension;
                    if (activeMouseExtension == setExtension) return;
                }
            }
            else
            {
                // For hover, the previous hover tooltip is hidden when the hovered extension
                // changes, and an unchanged hover returns without showing it again.
                if ((setExtension == null && activeMouseExtension != null && activeActiveItemExtension != activeMouseExtension) || activeMouseExtension != setExtension) HideTooltip(activeMouseExtension);
                if (activeMouseExtension == setExtension) return;
                activeMouseExtension = setExtension;
            }

            if (setExtension == null) return;
            TooltipSettings tooltipSettings = new TooltipSettings(this, item, setExtension.Appearance.ImageBounds);
            // HidingType.None keeps the tooltip open until the view hides it.
            tooltipSettings.HidingType = HidingType.None;
            ITooltipService service = Services.Get<ITooltipService>();
            service.ShowTooltip(tooltipSettings, setExtension.GenerateTooltipItem());
        }
        protected void ShowTooltipForExtensionDelayed(IZenItem item, int index)
        {
            // Picks the extension by index without a position and queues it.
            ShowTooltipForExtensionDelayed(GetItemExtension(item, Point.Empty, index));
        }
        protected void ShowTooltipForExtensionDelayed(FilePanelItemExtension extension)
        {
            if (extension == null) return;
            // Nothing is queued after disposal or during shutdown, since the timer start is
            // marshalled to the UI thread.
            if (this.IsDisposed || Life.Instance.State == Life.StateEnum.Shutdown) return;
            showExtensionDelayed.Add(extension);
            if (this.InvokeRequired) this.Invoke(new MethodInvoker(() => { timerDelayedTootip.Start(); }));
            else timerDelayedTootip.Start();
        }
        protected void HideTooltipForItem(IZenItem item)
        {
            // Hides the tooltip of the item's first extension only.
            FilePanelItemExtension extension = GetItemExtension(item, Point.Empty, 0);
            if (extension == null) return;
            HideTooltip(extension);
        }
        protected void HideTooltip(FilePanelItemExtension extension)
        {
            if (extension == null) return;
            RemoveDelayedExtension(extension);
            ITooltipService service = Services.Get<ITooltipService>();
            service.HideTooltip(new TooltipSettings(this, extension.Item, extension.Appearance.ImageBounds));
        }
        protected IZenItem GetVisibleTooltipItem(out int index)
        {
            // Returns the item related to this view's current tooltip, or null; index is set to
            // -1.
            index = -1;
            ITooltipService service = Services.Get<ITooltipService>();
            TooltipSettings ts = service.GetTooltip(this);
            if (ts == null) return null;
            IZenItem item = ts.RelatedItem;
            return item;
        }
        private void TranslateKeyPressToTooltip(IZenItem item, Keys key)
        {
            List<FilePanelItemExtension> extensions = null;
            lock (itemSync) if (itemExtensions.ContainsKey(item)) extensions = itemExtensions[item];
            if (extensions == null || extensions.Count < 1) return;

            // The key is offered to each extension's tooltip in order until one consumes it.
            FilePanelItemExtension[] copy = extensions.ToArray();
            foreach (FilePanelItemExtension extension in copy)
            {
                ITooltipService service = Services.Get<ITooltipService>();
                TooltipSettings ts = new TooltipSettings(this, item, extension.Appearance.ImageBounds);
                if (service.DoKeyPress(ts, key)) return;
            }
        }
        public void FindItemExtension(IZenItem item)
        {
            IItemExtensionSourceService service = Services.Get<IItemExtensionSourceService>();
            // Each registered extension source may supply one extension for the item.
            foreach (IExtensionSource source in service.GetSources())
            {
                FilePanelItemExtension ext = source.GetItemExtension(item);
                if (ext != null) AddItemExtension(ext);
            }
        }
        #endregion
        #region Evaluation
        public void EvaluateItems()
        {
            RefreshEvaluation();
        }
        private void RefreshEvaluation()
        {
            // Without an evaluator the list is just cleared.
            evaluatedItems.Clear();
            if (evaluator == null) return;
            lock (itemSync)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    IZenItem item = items[i];
                    // Stores items indexes of matches, then sorts them to display order and
                    // rebuilds the marks.
                    if (evaluator(this, item)) evaluatedItems.Add(i);
                }
            }
            SortEvaluatedItems();
            UpdateEvaluationMarks();
            this.Invalidate();
        }
        private void SortEvaluatedItems()
        {
            // Sorts items indexes by display position. Example: evaluated [0, 2] with order [2, 1,
            // 0] gives positions 2 and 0, so the result is [2, 0].
            evaluatedItems.Sort(new Comparison<int>(
            (a, b) =>
            {
                int orda = ItemIndex2OrderIndex(a);
                int ordb = ItemIndex2OrderIndex(b);
                return orda.CompareTo(ordb);
            }
            ));
        }
        #endregion

        #region SendKey
        public void SendKey(object sender, KeyEventArgs args)
        {
            // Keys forwarded from elsewhere go through the same handler as the view's own keys.
            OnKeyDown(args);
        }
        #endregion

        #region Right click handling
        private void timerRightClickTimer_Tick(object sender, EventArgs e)
        {
            // One tick: the timer and cursor animation stop, and LongRightClick is raised for the
            // active item if the button is still held without movement.
            timerRightClickTimer.Stop();
            IAnimationService animationService = Services.Get<IAnimationService>();
            animationService.StopAnimation(delayedRMCAnimation);
            Cursor.Current = System.Windows.Forms.Cursors.Default;
            if (flag_RightMBDown) FireLongRightClickEvent(activeItem);
        }
        protected void StartLongRightClick()
        {
            // Every right press restarts the timer and resets the shared cursor animation.
            flag_RightMBDown = true;
            timerRightClickTimer.Start();
            if (delayedRMCAnimation == null) delayedRMCAnimation = new CursorAnimation(Resources.Cursors.DelayedClickAnimation) { Speed = AnimationSpeed.AboveNormal };
            delayedRMCAnimation.Reset();
            IAnimationService animationService = Services.Get<IAnimationService>();
            animationService.StartAnimation(delayedRMCAnimation);
        }
        protected void StopLongRightClick()
        {
            // Called on mouse move and release, so moving or releasing before the delay cancels
            // the long click.
            flag_RightMBDown = false;
            timerRightClickTimer.Stop();
            IAnimationService animationService = Services.Get<IAnimationService>();
            animationService.StopAnimation(delayedRMCAnimation);
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #region Filter

        public void ApplyFilter(string filterPattern)
        {
            // The pattern applies to the reload; the task restores the active item afterwards, by
            // reference and by its old index.
            this.filterPattern = filterPattern;
            AddPostOperationTask(new SetActiveItemTask(activeItem) { OldIndex = items.IndexOf(activeItem) });
            RefreshContent();
        }

        #endregion

        private void HandleVisibilityChangedForBackgroundImage()
        {
            // While hidden, the form's Move subscription is dropped; while visible, the current
            // form is subscribed.
            if (!this.Visible)
            {
                if (ownerForm != null)
                {
                    ownerForm.Move -= new EventHandler(MainForm_LocationChanged);
                    ownerForm = null;
                }
                return;
            }
            ownerForm = this.FindForm();
            if (ownerForm != null) ownerForm.Move += new EventHandler(MainForm_LocationChanged);
        }

        private void MainForm_LocationChanged(object sender, EventArgs args)
        {
            // Only a screen-fixed background depends on the form's position, so only then is the
            // view repainted.
            if (Appearance.BackgroundImage != null && Appearance.BackgroundImageLayout == BackgroundImageLayoutStyle.ScreenFixed) this.Invalidate();
        }

        public void Translate()
        {
            this.Invalidate();
        }

        public void ThemeChanged()
        {
            // Reapplies the mark visibility setting, mark colors and scroll layout after a theme
            // switch.
            vScrollBar.ShowMarks = settings.ShowScrollBarMarks;
            RefreshScrollBarMarksColors();
            ResetVScrollBarState();
            this.Invalidate();
        }

        #region Item list handling helper

        /// <summary>
        /// A list with a dictionary index keyed by FullPath, so Contains, IndexOf and GetListItem
        /// match items by path rather than by instance. The view owns two instances, and each
        /// compares itself with panel.items to choose between item and selection statistics events.
        /// </summary>
        private class ItemList: Engine.IReadOnlyList<IZenItem>
        {
            private FileListView panel;
            private Dictionary<string, IZenItem> innerDict = new Dictionary<string, IZenItem>();
            private List<IZenItem> innerList = new List<IZenItem>();

            #region Events handling during suspended time
            private bool suspendEvents = false;
            /// <summary>
            /// Reset to false by SuspendEvents, so only changes made during a suspension trigger
            /// the event in ResumeEvents.
            /// </summary>
            private bool flagChangedDuringSuspension = true;
            #endregion

            public ItemList(FileListView parent)
            {
                panel = parent;
            }

            #region IList<IZenItem> Members

            public int IndexOf(IZenItem item)
            {
                // Looks up the stored instance by path, then its list position; a different object
                // with the same path yields the stored one's index.
                if (item == null) return -1;

                string id = item.FullPath;
                if (innerDict.ContainsKey(id))
                {
                    return innerList.IndexOf(innerDict[id]);
                }

                return -1;
            }
            public void Insert(int index, IZenItem item)
            {
                innerList.Insert(index, item);
                // Dictionary.Add throws for a path already present, so Insert and AddRange reject
                // duplicates, whereas Add skips them.
                innerDict.Add(item.FullPath, item);

                if (suspendEvents) flagChangedDuringSuspension = true;
                else
                {
                    panel.FireStatisticsChangedEvent(item, this == panel.items ? StatisticsChangeType.ItemAdded : StatisticsChangeType.SelectionAdded);
                    panel.SafeInvalidate(true);
                }
            }
            public void RemoveAt(int index)
            {
                // Removes from both the list and the path index, then raises an item or selection
                // removal event unless suspended.
                IZenItem item = this[index];
                innerList.Remove(item);
                innerDict.Remove(item.FullPath);

                if (suspendEvents) flagChangedDuringSuspension = true;
                else
                {
                    panel.FireStatisticsChangedEvent(item, this == panel.items ? StatisticsChangeType.ItemRemoved : StatisticsChangeType.SelectionRemoved);
                    panel.SafeInvalidate(true);
                }
            }

            public IZenItem this[int index]
            {
                get
                {
                    return innerList[index];
                }
                set
                {
                    innerList[index] = value;
                }
            }

            #endregion

            #region ICollection<IZenItem> Members

            public void Add(IZenItem item)
            {
                // Duplicate paths are ignored silently.
                if (Contains(item)) return;

                innerList.Add(item);
                innerDict.Add(item.FullPath, item);

                if (suspendEvents) flagChangedDuringSuspension = true;
                else
                {
                    panel.SafeInvalidate(true);
                    panel.FireStatisticsChangedEvent(item, this == panel.items ? StatisticsChangeType.ItemAdded : StatisticsChangeType.SelectionAdded);
                }
            }
            public void AddRange(IEnumerable<IZenItem> items)
            {
                foreach (IZenItem item in items)
                {
                    innerList.Add(item);
                    innerDict.Add(item.FullPath, item);
                }

                // An empty result after adding raises no event.
                if (innerList.Count < 1) return;

                if (suspendEvents) flagChangedDuringSuspension = true;
                else
                {
                    panel.SafeInvalidate(true);
                    panel.FireStatisticsChangedEvent(null, this == panel.items ? StatisticsChangeType.ItemListFullChange : StatisticsChangeType.SelectionListFullChange);
                }
            }
            public void Clear()
            {
                innerList.Clear();
                innerDict.Clear();

                // Clearing the main list also resets the active item, since it would point at a
                // removed item.
                if (this == panel.items) panel.ActiveItem = null;

                if (suspendEvents) flagChangedDuringSuspension = true;
                else
                {
                    panel.SafeInvalidate(true);
                    panel.FireStatisticsChangedEvent(null, this == panel.items ? StatisticsChangeType.ItemListFullChange : StatisticsChangeType.SelectionListFullChange);
                }
            }

            public bool Contains(IZenItem item)
            {
                if (item == null) return false;
                return innerDict.ContainsKey(item.FullPath);
            }
            public void CopyTo(IZenItem[] array, int arrayIndex)
            {
                // Copies until either the list or the array ends.
                for (int i = 0, j = arrayIndex; i < innerList.Count && j < array.Length; i++, j++)
                    array[j] = innerList[i];
            }

            public int Count
            {
                get { return innerList.Count; }
            }

            public bool IsReadOnly
            {
                get { return false; }
            }

            public bool Remove(IZenItem item)
            {
                // Unknown paths return false without an event.
                if (!Contains(item)) return false;

                bool removed = innerList.Remove(item);
                innerDict.Remove(item.FullPath);

                if (suspendEvents)
                {
                    flagChangedDuringSuspension = true;
                    return removed;
                }
                else
                {
                    panel.SafeInvalidate(true);
                    panel.FireStatisticsChangedEvent(item, this == panel.items ? StatisticsChangeType.ItemRemoved : StatisticsChangeType.SelectionRemoved);
                    return removed;
                }
            }

            #endregion

            #region IEnumerable<IZenItem> Members

            public IEnumerator<IZenItem> GetEnumerator()
            {
                return innerList.GetEnumerator();
            }

            #endregion

            #region IEnumerable Members

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                return innerList.GetEnumerator();
            }

            #endregion

            #region Suspendable event firing
            public void SuspendEvents()
            {
                // While suspended, changes only set the flag.
                suspendEvents = true;
                flagChangedDuringSuspension = false;
            }
            public void ResumeEvents()
            {
                // Resuming raises one full-change event and one invalidate with scroll reset, and
                // only if something changed.
                suspendEvents = false;
                if (flagChangedDuringSuspension)
                {
                    flagChangedDuringSuspension = false;
                    panel.SafeInvalidate(true);
                    panel.FireStatisticsChangedEvent(null, this == panel.items ? StatisticsChangeType.ItemListFullChange : StatisticsChangeType.SelectionListFullChange);
                }
            }
            #endregion
            #region Specific handling for the accurate object association in the program
            public IZenItem GetListItem(IZenItem item)
            {
                if (item == null) return null;

                string id = item.FullPath;
                // Returns the listed instance with the same path, or the argument when no such
                // path is listed.
                return innerDict.ContainsKey(id) ? innerDict[id] : item;
            }
            #endregion
        }
        #endregion

        #region UserControl events
        protected override void Dispose(bool disposing)
        {
            // Besides disposing components, the form's Move subscription is dropped so the form no
            // longer references this view.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (ownerForm != null)
            {
                ownerForm.Move -= new EventHandler(MainForm_LocationChanged);
                ownerForm = null;
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the hidden rename box: borderless, multiline without word wrap, kept selected
        /// when unfocused, with KeyDown handling Escape and Return.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbEditItem = new TextBox();
            this.SuspendLayout();
            // 
            // tbEditItem
            // 
            this.tbEditItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbEditItem.HideSelection = false;
            this.tbEditItem.Location = new System.Drawing.Point(3, 3);
            this.tbEditItem.Multiline = true;
            this.tbEditItem.Name = "tbEditItem";
            this.tbEditItem.Size = new System.Drawing.Size(225, 20);
            this.tbEditItem.TabIndex = 1;
            this.tbEditItem.Visible = false;
            this.tbEditItem.WordWrap = false;
            this.tbEditItem.KeyDown += new KeyEventHandler(tbEditItem_KeyDown);
            // 
            // FileListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(163, 166, 186);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tbEditItem);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FileListView";
            this.Size = new System.Drawing.Size(285, 425);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Lets the user edit file list colors, item border dash styles and a background image, and shows
 * every edit live in colorSample before anything is stored. FillData copies the stored
 * FileListViewAppearance values into the pickers and combos. The change handlers copy control
 * values into the preview and set IsChanged, except while isFillData is raised. ApplyCore writes
 * the control values back and raises the theme notification. It then starts two operations: one
 * copies an image from outside the background folders into user_backgrounds, and the other deletes
 * the user images queued in toDeleteUserBGImage by the remove button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using Engine;
using Engine.Operations;
using Engine.Operations.SingleItem;
using Engine.Tasks;
using Engine.Tasks.Problems;
using Engine.DataItems;
using Engine.Configuration;
using Engine.DomainSystem;
using UIControls.Operation.Options;
using UIControls.Tooltip;
using UIControls.Configuration.Controls;
using UIControls.FilePanelControl.Settings;
using Resources;
using static Resources.Strings;

namespace UIControls.Configuration
{
    /// <summary>
    /// Configurtion panel for file list view colors  
    /// </summary>
	public partial class FLVAppearanceConfigPanel : ConfigPanelBase
	{
        /// <summary>
        /// Raised while the panel fills its own controls in FillData and Translate, so the change
        /// handlers leave IsChanged alone. comboBackgroundImage_SelectionChanged also skips its
        /// preview work while this is raised.
        /// </summary>
        private bool isFillData = false;

        /// <summary>
        /// Full paths of user background images removed from the combo. The files stay on disk
        /// until ApplyCore calls RemoveDeletedUserBackgroundImages, and ResetCore empties the list
        /// so the removals are dropped.
        /// </summary>
        private List<string> toDeleteUserBGImage = new List<string>(); // see ApplyCore

        /// <summary>
        /// Constructor
        /// </summary>
		public FLVAppearanceConfigPanel():base()
		{
			// This must run first, because the lines below use controls that it creates.
			InitializeComponent();

            // The chained assignment gives these four controls one shade, black at alpha 20 of
            // 255. This tints the text column, the border column and their header labels.
            this.panelColumnTextColor.BackColor = this.lItemTextLabel1.BackColor = 
                this.lBorderLabel.BackColor = this.panelColumnBorderColor.BackColor = Color.FromArgb(20, Color.Black);

            this.pbDragAndDrop.Image = Images.DragDrop_20;
            this.btnRemoveFromUserFolder.Image = Images.BookmarkDelete_16;
            this.tooltip.Image = Images.SignInfo_20;
            this.tooltip.TextMargin = new Padding(0, 3, 0, 3);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Configuration panel id</param>
        public FLVAppearanceConfigPanel(string id):this()
        {
            // The chained this() call has already built all controls before the ID is set.
            this.ID = id;
        }

        #region IConfigurationPanel Members

        /// <summary>
        /// Apply the settings to the AppearanceConfiguration
        /// </summary>
        protected override bool ApplyCore()
        {
            // ApplyCore writes into the same object that FillData and SetBackgroundImage get from
            // FileListViewAppearance.Get().
            FileListViewAppearance settings = FileListViewAppearance.Get();

            settings.TextColor = this.cpActiveText.Color;
            settings.BackColor = this.cpActiveBack1.Color;
            settings.BackColor2 = this.cpActiveBack2.Color;

            settings.PassiveTextColor = this.cpPassiveText.Color;
            settings.PassiveBackColor = this.cpPassiveBack1.Color;
            settings.PassiveBackColor2 = this.cpPassiveBack2.Color;

            settings.ActiveItemTextColor = this.cpActiveItemText.Color;
            settings.ActiveItemBackColor = this.cpActiveItemBack.Color;
            settings.ActiveItemBorderColor = this.cpActiveItemBorder.Color;
            // SelectedItem of a DashStyleComboBox is a DashStyle, so it is stored as is.
            settings.ActiveItemBorderStyle = this.dscbActiveItemBorderStyle.SelectedItem;

            settings.PassiveItemTextColor = this.cpPassiveItemText.Color;
            settings.PassiveItemBackColor = this.cpPassiveItemBack.Color;
            settings.PassiveItemBorderColor = this.cpPassiveItemBorder.Color;
            settings.PassiveItemBorderStyle = this.dscbPassiveItemBorderStyle.SelectedItem;

            settings.SelectedItemTextColor = this.cpSelectededItemText.Color;
            settings.SelectedItemBackColor = this.cpSelectededItemBack.Color;
            
            settings.DraggedItemTextColor = this.cpDraggedItemText.Color;
            settings.DraggedItemBackColor = this.cpDraggedItemBack.Color;

            settings.DragTargetItemTextColor = this.cpDragTargetItemText.Color;
            settings.DragTargetItemBackColor = this.cpDragTargetItemBack.Color;
            settings.DragTargetItemBorderColor = this.cpDragTargetItemBorder.Color;
            settings.DragTargetItemBorderStyle = this.dscbDragTargetItemBorderStyle.SelectedItem;

            // SelectedItem of the image combo is a path string, and it is null when no image is
            // chosen.
            settings.BackgroundImagePath = this.comboBackgroundImage.SelectedItem;
            
            // A layout style only matters when there is an image. With no image, the style is
            // reset to ControlFixed, so a style chosen earlier is not kept.
            if (this.comboBackgroundImage.SelectedItem != null)
                settings.BackgroundImageLayout = this.comboBackgroundImageStyle.SelectedItem;
            else
                settings.BackgroundImageLayout = BackgroundImageLayoutStyle.ControlFixed;

            // The notification carries the path as the user chose it. If that image gets copied,
            // SetBackgroundImage later replaces the path only once the copy exists.
            DoThemeChangedNotification(true, null);

            // Must follow the writes above, because CheckBGImageAndCopy reads
            // settings.BackgroundImagePath, which was just set.
            CheckBGImageAndCopy();
            RemoveDeletedUserBackgroundImages();

            // Returns true on every path, whatever the copy and delete operations report later.
            return true;            
        }

        /// <summary>
        /// Reset the AppearanceConfiguration object to its default state
        /// </summary>
        protected override void ResetCore()
        {
            // A reset drops pending edits, so files queued for deletion are no longer deleted.
            this.toDeleteUserBGImage.Clear();

            // The combo is reset before FillData, so SetCurrentImage selects the stored path in
            // the combo's reset state.
            this.comboBackgroundImage.Reset();

            this.FillData();
        }

        /// <summary>
        /// Translate Ui controls to current language
        /// </summary>
        public override void Translate()
        {
            // Child Translate calls can change combo selections and raise their handlers. The flag
            // keeps this relabelling from counting as a user edit.
            this.isFillData = true;

            base.Translate();

            this.lItemTextLabel1.Text = FileListViewAppearanceConfiguration.ItemText;
            this.lBackgroundLabel1.Text = FileListViewAppearanceConfiguration.Background;
            this.lOddLines.Text = FileListViewAppearanceConfiguration.OddLines;
            this.lEvenLines.Text = FileListViewAppearanceConfiguration.EvenLines;
            this.lBorderLabel.Text = FileListViewAppearanceConfiguration.Border;
            this.lBorderStyleLabel.Text = FileListViewAppearanceConfiguration.BorderStyle;
            this.lActivePanelLabel.Text = FileListViewAppearanceConfiguration.ActivePanel;
            this.lPassivePanelLabel.Text = FileListViewAppearanceConfiguration.PassivePanel;
            this.lActiveItemLabel.Text = FileListViewAppearanceConfiguration.ActiveItem;
            this.lActiveItemNoFocusLabel.Text = FileListViewAppearanceConfiguration.ActiveItemNoFocus;
            this.lSelectedItemLabel.Text = FileListViewAppearanceConfiguration.SelectedItem;
            this.lDraggedItemLabel.Text = FileListViewAppearanceConfiguration.DraggedItem;
            this.lDragTargetItemLabel.Text = FileListViewAppearanceConfiguration.DragTargetItem;
            this.lBackgroundImageLabel.Text = FileListViewAppearanceConfiguration.BackgroundImagePath;
            this.lBackgroundImageStyle.Text = FileListViewAppearanceConfiguration.BackgroundImageStyle;

            // Each combo translates the display text of its own items.
            this.dscbActiveItemBorderStyle.Translate();
            this.dscbDragTargetItemBorderStyle.Translate();
            this.dscbPassiveItemBorderStyle.Translate();
            this.comboBackgroundImageStyle.Translate();

            this.colorSample.Translate();
            this.comboBackgroundImage.Translate();
            this.cpActiveBack1.Translate();
            this.cpActiveBack2.Translate();
            this.cpActiveItemBack.Translate();
            this.cpActiveItemBorder.Translate();
            this.cpActiveItemText.Translate();
            this.cpActiveText.Translate();
            this.cpDraggedItemBack.Translate();
            this.cpDraggedItemText.Translate();
            this.cpDragTargetItemBack.Translate();
            this.cpDragTargetItemBorder.Translate();
            this.cpDragTargetItemText.Translate();
            this.cpPassiveBack1.Translate();
            this.cpPassiveBack2.Translate();
            this.cpPassiveItemBack.Translate();
            this.cpPassiveItemBorder.Translate();
            this.cpPassiveItemText.Translate();
            this.cpPassiveText.Translate();
            this.cpSelectededItemBack.Translate();
            this.cpSelectededItemText.Translate();

            this.isFillData = false;
        }

        #endregion

        #region Methods (+Private Methods)

        // Methods

        private void FillData()
        {
            FileListViewAppearance settings = FileListViewAppearance.Get();
            // If there are no settings, the controls keep their current values and the flag is
            // never raised.
            if (settings == null) return;

            // Raised so that handlers fired by the setters below do not mark the panel as changed.
            this.isFillData = true;

            this.cpActiveText.Color = settings.TextColor;
            this.cpActiveBack1.Color = settings.BackColor;
            this.cpActiveBack2.Color = settings.BackColor2; 

            this.cpPassiveText.Color = settings.PassiveTextColor;
            this.cpPassiveBack1.Color = settings.PassiveBackColor;
            this.cpPassiveBack2.Color = settings.PassiveBackColor2; 

            this.cpActiveItemText.Color = settings.ActiveItemTextColor;
            this.cpActiveItemBack.Color = settings.ActiveItemBackColor;
            this.cpActiveItemBorder.Color = settings.ActiveItemBorderColor;
            this.dscbActiveItemBorderStyle.SelectedItem = settings.ActiveItemBorderStyle;

            this.cpPassiveItemText.Color = settings.PassiveItemTextColor;
            this.cpPassiveItemBack.Color = settings.PassiveItemBackColor;
            this.cpPassiveItemBorder.Color = settings.PassiveItemBorderColor;
            this.dscbPassiveItemBorderStyle.SelectedItem = settings.PassiveItemBorderStyle;

            this.cpSelectededItemText.Color = settings.SelectedItemTextColor;
            this.cpSelectededItemBack.Color = settings.SelectedItemBackColor;

            this.cpDraggedItemText.Color = settings.DraggedItemTextColor;
            this.cpDraggedItemBack.Color = settings.DraggedItemBackColor;

            this.cpDragTargetItemText.Color = settings.DragTargetItemTextColor;
            this.cpDragTargetItemBack.Color = settings.DragTargetItemBackColor;
            this.cpDragTargetItemBorder.Color = settings.DragTargetItemBorderColor;
            this.dscbDragTargetItemBorderStyle.SelectedItem = settings.DragTargetItemBorderStyle;

            // SelectionChanged returns early under isFillData. So the preview image is set
            // directly on the next line, and the remove button's Enabled state is not updated
            // here.
            this.comboBackgroundImage.SetCurrentImage(settings.BackgroundImagePath);
            this.colorSample.BackgroundImage = settings.BackgroundImage;
            // The style handler still updates the preview layout during fill; only IsChanged is
            // held back.
            this.comboBackgroundImageStyle.SelectedItem = settings.BackgroundImageLayout;

            this.isFillData = false;
        }

        /// <summary>
        /// Adds a dropped file to the combo and selects it. An empty path or a file that does not
        /// exist is ignored. The selection handler then loads the preview when the combo raises
        /// SelectionChanged.
        /// </summary>
        private void AddNewBackgroundImage(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return;
            if (!System.IO.File.Exists(filePath)) return;

            this.comboBackgroundImage.AddNewBackground(filePath);
            this.comboBackgroundImage.SelectedItem = filePath;
        }

        /// <summary>
        /// Shows the chosen file in the preview. IsChanged is only ever OR-ed to true here, never
        /// cleared. For example, with "a.png" stored, picking "b.png" sets it. Picking "a.png"
        /// again leaves it as it was.
        /// </summary>
        private void SetNewBackgroundBitmap(string filePath)
        {
            FileListViewAppearance settings = FileListViewAppearance.Get();

            // With no path or a missing file, the preview is cleared and the layout style combo is
            // disabled.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                this.colorSample.BackgroundImage = null;
                this.comboBackgroundImageStyle.Enabled = false;
                this.IsChanged |= (settings.BackgroundImagePath != filePath);
            }
            else
            {
                // If LoadImage returns null, the style combo is disabled just as for a missing
                // file.
                var bitmap = Helper.LoadImage(filePath);
                this.colorSample.BackgroundImage = bitmap;
                this.comboBackgroundImageStyle.Enabled = (bitmap != null);
                this.IsChanged |= (settings.BackgroundImagePath != filePath);
            }
        }

        #endregion

        #region Event Handlers, Delegates, Common Data for Event Handling

        // Event Handlers 

        private void colorPicker_ColorChanged(object sender, BelbeFen.ColorEventArgs e)
        {
            // All 19 color pickers share this handler. It copies every picker rather than only the
            // sender, so the preview always matches all of them.
            this.colorSample.ActiveTextColor = this.cpActiveText.Color;
            this.colorSample.ActiveBackColor1 = this.cpActiveBack1.Color;
            this.colorSample.ActiveBackColor2 = this.cpActiveBack2.Color;

            this.colorSample.PassiveTextColor = this.cpPassiveText.Color;
            this.colorSample.PassiveBackColor1 = this.cpPassiveBack1.Color;
            this.colorSample.PassiveBackColor2 = this.cpPassiveBack2.Color;

            this.colorSample.ActiveItemTextColor = this.cpActiveItemText.Color;
            this.colorSample.ActiveItemBackColor = this.cpActiveItemBack.Color;
            this.colorSample.ActiveItemBorderColor = this.cpActiveItemBorder.Color;
            
            this.colorSample.PassiveItemTextColor = this.cpPassiveItemText.Color;
            this.colorSample.PassiveItemBackColor = this.cpPassiveItemBack.Color;
            this.colorSample.PassiveItemBorderColor = this.cpPassiveItemBorder.Color;

            this.colorSample.SelectedTextColor = this.cpSelectededItemText.Color;
            this.colorSample.SelectedBackColor = this.cpSelectededItemBack.Color;

            this.colorSample.DraggedTextColor = this.cpDraggedItemText.Color;
            this.colorSample.DraggedBackColor = this.cpDraggedItemBack.Color;

            this.colorSample.DragTargetTextColor = this.cpDragTargetItemText.Color;
            this.colorSample.DragTargetBackColor = this.cpDragTargetItemBack.Color;
            this.colorSample.DragTargetBorderColor = this.cpDragTargetItemBorder.Color;

            // Only user edits count; values set while filling or translating do not.
            if (!this.isFillData) this.IsChanged = true;
        }

        /// <summary>
        /// Shared by the three dash style combos, which are all copied into the preview each time.
        /// </summary>
        private void BorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.colorSample.DragTargetBorderStyle = this.dscbDragTargetItemBorderStyle.SelectedItem;
            this.colorSample.ActiveItemBorderStyle = this.dscbActiveItemBorderStyle.SelectedItem;
            this.colorSample.PassiveItemBorderStyle = this.dscbPassiveItemBorderStyle.SelectedItem;

            if (!this.isFillData) this.IsChanged = true;
        }

        private void comboBackgroundImage_SelectionChanged(object sender, EventArgs e)
        {
            // During fill, FillData sets the preview image itself.
            if (this.isFillData) return;

            SetNewBackgroundBitmap(this.comboBackgroundImage.SelectedItem);

            // Only images in the user group can be removed, so the button is disabled for any
            // other selection.
            this.btnRemoveFromUserFolder.Enabled = this.comboBackgroundImage.IsSelectedItemInUserGroup;
        }

        private void comboBackgroundImageStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the stored style onto a WinForms ImageLayout for the preview only. All three
            // stretch variants preview as Stretch. ControlFixed and any style not listed preview
            // as None. ApplyCore still stores the exact style.
            switch (this.comboBackgroundImageStyle.SelectedItem)
            {
                case BackgroundImageLayoutStyle.Center:
                    this.colorSample.BackgroundImageLayout = ImageLayout.Center;
                    break;

                case BackgroundImageLayoutStyle.ControlFixed:
                default:
                    this.colorSample.BackgroundImageLayout = ImageLayout.None;
                    break;

                case BackgroundImageLayoutStyle.Scretch:
                case BackgroundImageLayoutStyle.ScretchKeepAspectFull:
                case BackgroundImageLayoutStyle.ScretchKeepAspectFill:
                    this.colorSample.BackgroundImageLayout = ImageLayout.Stretch;
                    break;

                case BackgroundImageLayoutStyle.Tile:
                    this.colorSample.BackgroundImageLayout = ImageLayout.Tile;
                    break;
            }

            if (!this.isFillData) this.IsChanged = true;
        }

        private void comboTarget_DragOver(object sender, DragEventArgs e)
        {
            // Accepts Windows file drops and drags of IZenItem arrays, and shows the copy cursor
            // only for those.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(IZenItem[])))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void comboTarget_DragDrop(object sender, DragEventArgs e)
        {
            // Starts at None, so an unsupported drop leaves no effect.
            e.Effect = DragDropEffects.None;

            if (!e.Data.GetDataPresent(DataFormats.FileDrop) && !e.Data.GetDataPresent(typeof(IZenItem[])))
                return;

            e.Effect = DragDropEffects.All;

            // Only the first item of each list is used, and further dropped items are ignored. If
            // both formats are present, the file drop branch runs last, so its image ends up
            // selected.
            if (e.Data.GetDataPresent(typeof(IZenItem[])))
            {
                IZenItem[] items = e.Data.GetData(typeof(IZenItem[])) as IZenItem[];
                if (items.Length > 0) AddNewBackgroundImage(items[0].FullPath);
                e.Effect = DragDropEffects.None;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] items = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (items.Length > 0) AddNewBackgroundImage(items[0]);
                e.Effect = DragDropEffects.None;
            }
        }

        private void pbDragAndDrop_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip hides when the mouse leaves the picture. The single tooltip item is
            // shared with the remove button and gets new text on each hover.
            UIControls.Tooltip.TooltipSettings s = new TooltipSettings(this.pbDragAndDrop);
            s.HidingType = HidingType.MouseOff;

            this.tooltip.Text = FileListViewAppearanceConfiguration.TT_DragDropImage;
            var service = Engine.Services.Get<ITooltipService>( );
            service.ShowTooltip(s, this.tooltip);

        }

        private void btnRemoveFromUserFolder_MouseEnter(object sender, EventArgs e)
        {
            UIControls.Tooltip.TooltipSettings s = new TooltipSettings(this.btnRemoveFromUserFolder);
            s.HidingType = HidingType.MouseOff;

            this.tooltip.Text = FileListViewAppearanceConfiguration.TT_RemoveUserBG;
            var service = Engine.Services.Get<ITooltipService>( );
            service.ShowTooltip(s, this.tooltip);
        }

        private void btnRemoveFromUserFolder_Click(object sender, EventArgs e)
        {
            var tooltipService = Engine.Services.Get<ITooltipService>();
            // Hides the hover tooltip before the item it describes is removed.
            tooltipService.HideTooltip(this.btnRemoveFromUserFolder);

            // The path is only queued here; the file is deleted when the settings are applied.
            this.toDeleteUserBGImage.Add(this.comboBackgroundImage.SelectedItem);
            // The index is read before the selection is cleared, because after that the selected
            // index no longer points at the item to remove. Clearing the selection can raise
            // SelectionChanged, which clears the preview and disables the style combo.
            int index = this.comboBackgroundImage.SelectedItemIndex;
            this.comboBackgroundImage.SelectedItem = null;
            this.comboBackgroundImage.Items.RemoveAt(index);
        }

        #endregion
        
        #region Studio specific
        /// <summary>
        /// If the chosen image lies outside both the built-in and user background folders, starts
        /// an operation that copies it into user_backgrounds. The settings are then pointed at the
        /// copy. DevaluateSpecialFolder returning non-empty is taken to mean the path already lies
        /// in that special folder.
        /// </summary>
        private void CheckBGImageAndCopy()
        {
            FileListViewAppearance settings = FileListViewAppearance.Get();
            if (settings == null) return;

            ISpecialFolderService sfs = Services.Get<ISpecialFolderService>();
            if (sfs == null) return;

            string bgPath = settings.BackgroundImagePath;
            if(string.IsNullOrEmpty(bgPath)) return;
            
            // it is built in backround image no need to copy - short jump
            if (!string.IsNullOrEmpty(sfs.DevaluateSpecialFolder(bgPath, "backgrounds"))) return;
            
            // it is already copied to the user specified background image folder - short jump
            if (!string.IsNullOrEmpty(sfs.DevaluateSpecialFolder(bgPath, "user_backgrounds"))) return;

            // do it in an AdhocOperation
            var operationService = Services.Get<IOperationService>();
            var domainService = Services.Get<IDomainService>();
            var bufferService = Services.Get<IBufferService>();

            var op = new AdHocOperation();

            // The copy keeps the file name. For example, C:\pics\sky.jpg becomes sky.jpg inside
            // the user_backgrounds folder.
            string newFullPath = Path.Combine(sfs.GetSpecialFolder("user_backgrounds"), Path.GetFileName(bgPath));
            var destination = domainService.Convert(newFullPath);

            var copyTask = new CopyTask(domainService.Convert(bgPath), destination);
            // Gives the copy a buffer of 1,000,000 bytes from the buffer service, tied to this
            // operation.
            copyTask.Buffer = bufferService.GetBuffer(op, 1000000);
            // The function task gets the copy task as its argument, so SetBackgroundImage can read
            // the copy's target.
            var funcTask = new FunctionTask(new FunctionTask.FuncionDelegate(SetBackgroundImage));
            funcTask.ArgumentData = copyTask;
            
            // Creates the target folder. A folder that already exists is not reported as an error.
            var createTask = new CreateTask(domainService.ConvertWithHint<FolderItem>(destination.Folder));
            createTask.DoReportErrorIfAlreadyExists = false;

            // The order runs: create the folder before the copy, copy, then update the setting
            // after the copy.
            copyTask.AddSubTask(createTask, TaskParentRelation.BeforeParent);
            copyTask.AddSubTask(funcTask, TaskParentRelation.AfterParent);

            op.AddTask(copyTask);

            AdHocOperationOptions aop = new AdHocOperationOptions();
            // Problems such as a name clash in the target are answered with Ignore by default, so
            // the user is not asked.
            aop.DefaultProblemAnswer = AnswerActions.Ignore;
            op.Options.Add(aop);

            // The copy appears in the operation list under the copy title and images, with no
            // tooltip.
            AdHocOperationAppearance aoa = new AdHocOperationAppearance();
            aoa.TitleText = OperationAppearances.Copy_Name;
            aoa.ShowInOperationList = true;
            aoa.ShowTooltip = false;
            aoa.SmallImage = Images.CopyFiles_20;
            aoa.LargeImage = Images.CopyFiles;
            op.Options.Add(aoa);

            // ApplyCore does not read any result from this call; the setting changes only through
            // SetBackgroundImage.
            operationService.StartOperation(op);
        }

        /// <summary>
        /// Runs after the copy task. It returns false, with no problem, when the argument is not a
        /// CopyTask, has no target, or the target does not exist. Otherwise it points the stored
        /// background path at the copied file.
        /// </summary>
        private static bool SetBackgroundImage(object arg, out ProblemDescription problem)
        {
            problem = null;

            var copyTask = arg as CopyTask;
            if (copyTask == null) return false;

            var newFullPath = copyTask.TargetItem;
            if (newFullPath == null) return false;

            var domain = Services.Get<IDomainService>();
            if (!domain.IsExist(newFullPath, false)) return false;

            FileListViewAppearance settings = FileListViewAppearance.Get();
            if (settings != null)
            {
                settings.BackgroundImagePath = newFullPath.FullPath;
                return true;
            }

            return false;
        }

        private void RemoveDeletedUserBackgroundImages( )
        {
            // With nothing queued, no delete operation is created.
            if (this.toDeleteUserBGImage.Count < 1) return;

            var operationService = Services.Get<IOperationService>( );
            var domainService = Services.Get<IDomainService>( );

            DeleteOperation dop = new DeleteOperation(false);

            for(int i = 0; i < this.toDeleteUserBGImage.Count; i++)
            {
                // Queued paths that no longer exist are skipped, so the operation lists only items
                // that are there.
                var delItem = domainService.Convert(this.toDeleteUserBGImage[i]);
                if(domainService.IsExist(delItem, false))
                    dop.Items.Add(delItem, null);
            }

            // Marks the item list complete after every add.
            dop.Items.SetItemCollectionReady();

            // Problems during deletion are answered with Ignore, so the user is not asked.
            dop.Options.Get<DeleteOperationOptions>().DefaultProblemAnswer = AnswerActions.Ignore;
            operationService.StartOperation(dop);
            // Cleared after the start, so a later apply does not queue the same files again.
            this.toDeleteUserBGImage.Clear();

        }

        #endregion
    }
}

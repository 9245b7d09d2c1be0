/*
 * Fills a grouped combo box with thumbnails of background images. Reset clears the list, adds
 * three fixed groups and a "no background" entry, then queues two background loaders, one for the
 * official folder and one for the user folder. Each loader reads and shrinks the images, hands
 * them to UpdateItems, which adds them on the UI thread, and then bumps a shared counter. While
 * loading runs, writes to SelectedItem are held back; the loader that brings the counter to 2
 * clears the loading flag and calls SelectItem, which applies the held value. AddNewBackground and
 * SetCurrentImage put files from other places into the "new" group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Engine;
using Engine.Configuration;
using Engine.Operations;
using Resources;
using UIControls.Controls;

namespace UIControls.Configuration.Controls
{
    /// <summary>
    /// Special combo box for FLV background image selection.
    /// </summary>
    public class BackgroundImageComboBox :
        GroupComboBox<string>, ITranslatable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundImageComboBox"/> class.
        /// </summary>
        public BackgroundImageComboBox()
        {
            ImageWidth = CImageWidth;

            // Groups and the no-background entry do not exist until the first fill, so this call
            // only does something once they are created; the list itself stays empty until Reset
            // is called.
            Translate();
        }

//DATA:
        /// <summary>
        /// Gets or sets the selected item of the combobox.
        /// </summary>
        /// <returns>
        /// The value of the currently selected item.
        /// </returns>
        public override string SelectedItem
        {
            get
            {
                return base.SelectedItem;
            }
            set
            {
                // The flag is read once without the lock to keep the usual case cheap, then again
                // under the lock. A loader clears the flag under the same lock, so a value is
                // either stored before that happens and applied by SelectItem, or written straight
                // to the base when loading has ended. If several values arrive during a load, only
                // the last one is kept.
                if (isLoadingOnBGThread)
                    lock (sync)
                        if (isLoadingOnBGThread)
                        {
                            isSelectedItemSetWhileLoading = true;
                            selectedItemSetWhileLoading = value;
                            return;
                        }
                base.SelectedItem = value;
            }
        }
        /// <summary>
        /// Indicates if selected item is in user backgrounds group.
        /// </summary>
        public bool IsSelectedItemInUserGroup
        {
            get
            {
                // Compares by reference against the group object kept in userGroup, so an item
                // counts only if it was loaded into that exact group instance.
                return selectedItem != null && ReferenceEquals(selectedItem.Group, userGroup);
            }
        }

//CONSTS:
        private const int CImageWidth = 64;
        /// <summary>
        /// Thumbnails are shrunk to 64 by 15 pixels; the width is also given to ImageWidth in the
        /// constructor.
        /// </summary>
        private const int CImageHeight = 15;
        
//FIELDS:
        private ComboBoxGroupItem officialGroup;
        private ComboBoxGroupItem userGroup;
        private ComboBoxGroupItem newGroup;

        /// <summary>
        /// Its value is null, so null as a selected value stands for "no background".
        /// </summary>
        private ComboBoxValueItem noBackGroundItem;

        private readonly object sync = new object();
        private volatile bool isLoadingOnBGThread = false;
        /// <summary>
        /// Counts finished loaders for the current fill; when it reaches 2, both folders are done.
        /// </summary>
        private int loadingOnBGThread = 0;
        /// <summary>
        /// Flag and value hold a selection made while loading; SelectItem applies them and clears
        /// them.
        /// </summary>
        private volatile bool isSelectedItemSetWhileLoading = false;
        private volatile string selectedItemSetWhileLoading = null;

//METHODS:
        private void FillData()
        {
            // Waits for a previous fill's loaders, since clearing Items under them would mix old
            // and new entries. Called on the UI thread, it keeps processing messages while it
            // waits so the loaders' calls to the UI thread can complete.
            while (isLoadingOnBGThread)
            {
                if (!InvokeRequired)
                    Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            
            ISpecialFolderService sf = Engine.Services.Get<ISpecialFolderService>();
            // Without the service the method returns after waiting but before Items is cleared or
            // the loading flag is set, so the old list stays as it is.
            if (sf == null)
                return;

            Items.Clear();

            // Group objects are created once and reused on later fills, so Translate and
            // IsSelectedItemInUserGroup keep working with the same instances.
            if (officialGroup == null)
                officialGroup = new ComboBoxGroupItem(Resources.Strings.FileListViewAppearanceConfiguration.BGI_Group_Main) {
                    Order = 1
                };
            if (userGroup == null)
                userGroup = new ComboBoxGroupItem(Strings.FileListViewAppearanceConfiguration.BGI_Group_User) {
                    Order = 2
                };
            if (newGroup == null)
                newGroup = new ComboBoxGroupItem(Strings.FileListViewAppearanceConfiguration.BGI_Group_New) {
                    Order = 3
                };
            Items.Add(officialGroup);
            Items.Add(userGroup);
            Items.Add(newGroup);

            // Set before any loader is queued, so a SelectedItem write made from now on is held
            // back instead of choosing from a half-filled list.
            lock (sync) {
                isLoadingOnBGThread = true;
                loadingOnBGThread = 0;
            }

            //add No background option
            if (noBackGroundItem == null)
                noBackGroundItem = new ComboBoxValueItem(
                    Strings.FileListViewAppearanceConfiguration.BGI_NoBackground, null) {
                        Group = officialGroup
                    };
            Items.Add(noBackGroundItem);

            string folder = sf.GetSpecialFolder("backgrounds");
            // The arguments go in as an object array and ImageRetrieverMethod unpacks them by
            // position: control, folder, group.
            WorkItem workItem = new WorkItem(ImageRetrieverMethod) {
                MethodArguments = new object[] { this, folder, officialGroup }
            };
            UIHQ.Operation.AddWorkItem(workItem);


            folder = sf.GetSpecialFolder("user_backgrounds");
            workItem = new WorkItem(ImageRetrieverMethod) {
                MethodArguments = new object[] { this, folder, userGroup }
            };
            UIHQ.Operation.AddWorkItem(workItem);
        }

        /// <summary>
        /// Translate all text in the control to currently selected UI language.
        /// </summary>
        public override void Translate()
        {
            if (Resources.ResourceHQ.DesignMode)
                return;

            if (noBackGroundItem != null)
                noBackGroundItem.Text = Resources.Strings.FileListViewAppearanceConfiguration.BGI_NoBackground;
            if (officialGroup != null) 
                officialGroup.Text = Resources.Strings.FileListViewAppearanceConfiguration.BGI_Group_Main;
            if (userGroup != null) 
                userGroup.Text = Resources.Strings.FileListViewAppearanceConfiguration.BGI_Group_User;
            if (newGroup != null) 
                newGroup.Text = Resources.Strings.FileListViewAppearanceConfiguration.BGI_Group_New;

            base.Translate();
        }

        /// <summary>
        /// Update items, called after background image retrieved in a BG task.
        /// </summary>
        public void UpdateItems(
            IEnumerable<KeyValuePair<string, Image>> files,
            ComboBoxGroupItem group)
        {
            // Loaders call this from a worker thread. Invoke waits for the UI thread to finish
            // adding the items, so the loader's counter update happens only after its items are in
            // the list.
            if (InvokeRequired)
            {
                MethodInvoker mInvoker = delegate()
                {
                    UpdateItems(files, group);
                };
                Invoke(mInvoker);
            }
            else
            {
                foreach (var pair in files)
                {
                    string filePath = pair.Key;
                    Image image = pair.Value;
                    // The display title is the file name without folder or extension, for example
                    // "sunset" for "…/sunset.png"; the full path is the item's value.
                    string title = Path.GetFileNameWithoutExtension(filePath);

                    Items.Add(new ComboBoxValueItem(image, title, filePath) {
                        Group = group
                    });
                }
            }
        }

        //background method
        private static void ImageRetrieverMethod(params object[] args)
        {
            // On wrong arguments the method returns without touching the counter.
            if (args == null)
                return;
            if (args.Length != 3)
                return;
            
            BackgroundImageComboBox imageComboBox = args[0] as BackgroundImageComboBox;
            if (imageComboBox == null)
                return;
            string folder = args[1] as string;
            if (string.IsNullOrEmpty(folder))
                return;
            ComboBoxGroupItem group = args[2] as ComboBoxGroupItem;
            if (group == null)
                return;

            bool isLastOne = false;

            // A missing folder still counts as a finished loader, so with no official folder the
            // counter can still reach 2 when the user folder is done.
            if (!Directory.Exists(folder))
            {
                lock (imageComboBox.sync)
                {
                    imageComboBox.loadingOnBGThread++;
                    // Example: the official loader finishes first and the counter goes from 0 to
                    // 1, so nothing happens. The user loader then raises it to 2, clears the
                    // loading flag and becomes the one that calls SelectItem.
                    if (imageComboBox.loadingOnBGThread >= 2)
                    {
                        imageComboBox.isLoadingOnBGThread = false;
                        isLastOne = true;
                    }
                }

                // SelectItem is called outside the lock because it waits on the UI thread through
                // Invoke, which could take a while.
                if (isLastOne)
                    imageComboBox.SelectItem();
                return;
            }

            string[] files = Directory.GetFiles(folder);
            List<KeyValuePair<string, Image>> images = new List<KeyValuePair<string,Image>>();
            for (int i = 0; i < files.Length; i++)
            {
                string filePath = files[i];

                Image tmp = null, image = null;
                try
                {
                    // Each file is tried as an image; files that fail to load or resize throw or
                    // return null and are skipped by the null check below.
                    tmp = Helper.LoadImage(filePath);
                    if (tmp != null)
                        image = Helper.ResizeImageFast(tmp, new Size(CImageWidth, CImageHeight));
                }
                catch { }
                finally
                {
                    // Only the full-size image is disposed; the resized copy stays alive as the
                    // item's thumbnail.
                    if (tmp != null)
                    {
                        tmp.Dispose();
                        tmp = null;
                    }
                }

                if (image == null)
                    continue;

                images.Add(new KeyValuePair<string,Image>(filePath, image));
            }
            
            // All thumbnails from this folder are added in one UI-thread call instead of one call
            // per file.
            imageComboBox.UpdateItems(images, group);
            
            lock (imageComboBox.sync) {
                imageComboBox.loadingOnBGThread++;
                if (imageComboBox.loadingOnBGThread >= 2) {
                    imageComboBox.isLoadingOnBGThread = false;
                    isLastOne = true;
                }
            }

            if (isLastOne)
                imageComboBox.SelectItem();
        }
        
        /// <summary>
        /// Select item in the combo box.
        /// </summary>
        public void SelectItem()
        {
            if (InvokeRequired)
            {
                MethodInvoker mInvoker = delegate ()
                {
                    SelectItem();
                };
                Invoke(mInvoker);
            }
            else {
                // Writes to base.SelectedItem to skip the override's check; by now the loading
                // flag is already false.
                if (isSelectedItemSetWhileLoading)
                    base.SelectedItem = selectedItemSetWhileLoading;

                // Cleared in all cases, so a held value is applied at most once.
                isSelectedItemSetWhileLoading = false;
                selectedItemSetWhileLoading = null;
            }
        }

        /// <summary>
        /// Add a new background image to image user images.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns>The index of item added.</returns>
        public int AddNewBackground(string filePath)
        {
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return -1;

            string title = Path.GetFileNameWithoutExtension(filePath);
            // A path already in the list is not added again; the method returns Items.Count − 1,
            // the index of the last item in the list.
            if (!ContainsValue(filePath))
                Items.Add(new ComboBoxValueItem(null, title, filePath) {
                    Group = newGroup
                });

            return Items.Count-1;
        }

        /// <summary>
        /// Set current background image.
        /// </summary>
        /// <param name="filePath"></param>
        public void SetCurrentImage(string filePath)
        {
            // A missing or empty path selects null, the value of the no-background entry.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                SelectedItem = null;
            }
            else
            {
                ISpecialFolderService sf = Engine.Services.Get<ISpecialFolderService>();
                // Paths under either special folder are expected to come from the loaders, so they
                // are only selected, not added. The check is a plain prefix test on the path
                // string.
                if (filePath.StartsWith(sf.GetSpecialFolder("backgrounds")) ||
                    filePath.StartsWith(sf.GetSpecialFolder("user_backgrounds")))
                {
                    SelectedItem = filePath;
                }
                else
                {
                    // Any other existing file is added to the "new" group without a thumbnail
                    // before it is selected.
                    string title = Path.GetFileNameWithoutExtension(filePath);
                    if (!ContainsValue(filePath))
                        Items.Add(new ComboBoxValueItem(null, title, filePath) {
                            Group = newGroup
                        });
                    SelectedItem = filePath;
                }
            }
        }

        /// <summary>
        /// Reset all items.
        /// </summary>
        public void Reset()
        {
            // Waits for any running load, then rebuilds the list; see FillData.
            FillData();
        }
    }
}

/*
 * Defines detail sources that each recognise some kinds of item and write its name, an image and
 * label/value rows into an ItemDetailsInfo. Each source answers CanGiveInfo for an item and fills
 * the info in AddInfo. CallOrder carries a rank that this file leaves at int.MaxValue or sets to
 * 1000 or 10000 in constructors. The file, folder and drive sources take images from the data item
 * appearance service. CurrentItemDetailSource resolves its item's path to a real item and runs the
 * sources that the details service finds for it. The remaining sources each add rows about image
 * size, folder contents, optical media or file versions, and several of them swallow exceptions so
 * that a failure only leaves their rows out.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine;
using Resources;

namespace UIControls.SpecialPanel
{
    /// <summary>
    /// データアイテムの詳細情報を実際に調査するクラス。継承しなけれ務まらない。
    /// </summary>
    /// <remarks>
    /// 案1) ItemDetailsSringsにクラスを持たして自分でデリゲート呼べ
    /// 案2) context情報は型指定でgetter/setterで。
    /// </remarks>
    public abstract class ZenItemDetailsSource
    {
        /// <summary>
        /// この情報を取得できるかどうか。
        /// </summary>
        public abstract bool CanGiveInfo(IZenItem item);

        /// <summary>
        /// この情報を連ねる順番。（FileSizeなどは後ろ）
        /// </summary>
        public int CallOrder
        {
            get { return this.callOrder; }
        }
        /// <summary>
        /// Defaults to int.MaxValue; DefaultItemDetailSource, FolderContentsSource,
        /// OpticalDriveInfoSource and DllVersionInfoSource keep that default.
        /// </summary>
        protected int callOrder = int.MaxValue;

        /// <summary>
        /// 情報の追加。こっちでaddinfoを呼ぶこと。
        /// </summary>
        public abstract void AddInfo(IZenItem item, ItemDetailsInfo info);
    }


    /// <summary>
    /// 名前のみの最終項目用
    /// </summary>
    class DefaultItemDetailSource : ZenItemDetailsSource
    {
        /// <summary>
        /// Accepts every non-null item, so it fits anything, but AddInfo sets only the Name.
        /// </summary>
        public override bool CanGiveInfo(IZenItem item)
        {
            return item != null;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            info.Name = item.FullName;
        }
    }

    /// <summary>
    /// ファイルアイテムの詳細情報を返す。
    /// </summary>
    public class FileItemDetailSource : ZenItemDetailsSource
    {
        public FileItemDetailSource()
            : base()
        {
            // 最後に近いほどいい
            this.callOrder = 1000;
        }

        public override bool CanGiveInfo(IZenItem item)
        {
            return item is FileItem;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            FileItem fileItem = item as FileItem;
            // The as-cast yields null for other item kinds, so a mismatched call returns without
            // touching info.
            if (fileItem == null || info == null) return;

            Image i = null;
            UIControls.DataItem.IDataItemAppearanceService svc = Services.Get<UIControls.DataItem.IDataItemAppearanceService>();
            // info.Image is set only when the appearance service supplies a 48-pixel image;
            // otherwise it keeps its previous value.
            if (svc.TryGetImage(item, UIControls.DataItem.ImageSize.Image48, out i))
                info.Image = i;

            info.Name = fileItem.FullName;
            // Rows follow a fixed order: size, creation date, attributes.
            info.AddInfo(Strings.SpecPanel.Details_Size, Helper.GetFileSizeString(fileItem.Size, 32));
            info.AddInfo(Strings.SpecPanel.Details_Date, fileItem.CreateDate.ToString("yyyy.MM.dd HH:mm::ss"));
            info.AddInfo(Strings.SpecPanel.Details_Attributes, Helper.GetFileAttributeString(fileItem.Attributes));
        }
    }

    /// <summary>
    /// フォルダアイテムの詳細情報を返す。
    /// </summary>
    public class FolderItemDetailSource : ZenItemDetailsSource
    {
        public FolderItemDetailSource()
            : base()
        {
            // 最後に近いほどいい
            this.callOrder = 1000;
        }

        public override bool CanGiveInfo(IZenItem item)
        {
            return item is FolderItem;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            FolderItem folderItem = item as FolderItem;
            if (folderItem == null || info == null) return;

            UIControls.DataItem.IDataItemAppearanceService svc = Services.Get<UIControls.DataItem.IDataItemAppearanceService>();
            Image i = null;
            if (svc.TryGetImage(item, UIControls.DataItem.ImageSize.Image48, out i))
                info.Image = i;

            // Starts with the directory label; a link of type Junction or Symlink swaps it, and
            // any other link type keeps the directory label.
            string type = Strings.SpecPanel.Details_Type_Directory;
            if (folderItem.IsLink == true)
            {
                switch (folderItem.LinkType)
                {
                    case ReparsePointType.Junction: type = Strings.SpecPanel.Details_Type_Junction; break;
                    case ReparsePointType.Symlink: type = Strings.SpecPanel.Details_Type_Symlink; break;
                }
            }

            info.Name = folderItem.FullName;
            info.AddInfo(Strings.SpecPanel.Details_Type, type);
            // The size row appears only for a positive size, so a folder reporting 0 gets none.
            if (folderItem.Size > 0) info.AddInfo(Strings.SpecPanel.Details_Size, Helper.GetFileSizeString(folderItem.Size, 4));
            info.AddInfo(Strings.SpecPanel.Details_Date, folderItem.CreateDate.ToString("yyyy.MM.dd HH:mm::ss"));
            info.AddInfo(Strings.SpecPanel.Details_Attributes, Helper.GetFileAttributeString(folderItem.Attributes));
        }
    }

    /// <summary>
    /// ドライブアイテムの詳細情報を返す。
    /// </summary>
    public class DriveItemDetailSource : ZenItemDetailsSource
    {
        /// <summary>
        /// Resolved lazily on the first AddInfo and then kept for this source's lifetime.
        /// </summary>
        private DataItem.DriveItemAppearance appearance = null;

        public DriveItemDetailSource()
            : base()
        {
            // 最後に近いほどいい
            this.callOrder = 1000;
        }

        public override bool CanGiveInfo(IZenItem item)
        {
            return item is DriveItem;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            DriveItem driveItem = item as DriveItem;
            if (driveItem == null || info == null) return;

            if (appearance == null)
            {
                DataItem.IDataItemAppearanceService svc = Services.Get<DataItem.IDataItemAppearanceService>();
                appearance = svc.GetAppearance<DriveItem>() as DataItem.DriveItemAppearance;
            }


            // Assumes the appearance registered for DriveItem is a DriveItemAppearance; otherwise
            // the cast above leaves it null.
            info.Image = appearance.GetImage(driveItem, DataItem.ImageSize.Image48);

            string type = appearance.GetTypeString(driveItem);
            string device = DataItem.DriveItemAppearance.GetRealTypeStringForRootItem(driveItem);

            // By default the row uses the size label with an empty value. Local, USB, card and
            // floppy drives fill in free / total (percent). LAN drives switch the label to
            // connection with online or offline. Other drive types keep the size label with an
            // empty value.
            string key = Strings.SpecPanel.Details_Size;
            string val = string.Empty;
            switch (driveItem.DriveType)
            {
                case DriveType.HDDSystem: case DriveType.HDD: case DriveType.HDDonUSB:
                case DriveType.USBDrive: case DriveType.MemoryCard: case DriveType.Floppy35: case DriveType.Floppy525:
                    // The percent uses format ###.#: free 25 of 100 prints "25", and 12.34 prints
                    // "12.3".
                    val = string.Format("{0} / {1} ({2:###.#}%)",
                                        Helper.GetFileSizeString(driveItem.FreeSize, 6),
                                        Helper.GetFileSizeString(driveItem.TotalSize, 6),
                                        ((double)driveItem.FreeSize / (double)driveItem.TotalSize * 100));
                    break;

                case DriveType.HDDonLAN_Online:
                    key = Strings.SpecPanel.Details_Connection;
                    val = Strings.SpecPanel.Details_Connection_Online;
                    break;

                case DriveType.HDDonLAN_Offline:
                    key = Strings.SpecPanel.Details_Connection;
                    val = Strings.SpecPanel.Details_Connection_Offline;
                    break;
            }

            // For a drive named "C" the Name reads "C: [" followed by the type text and "]".
            info.Name = string.Format("{0}: [{1}]", driveItem.Name, type);
            info.AddInfo(key, val);
            info.AddInfo(Strings.SpecPanel.Details_DeviceType, device);
            if (string.IsNullOrEmpty(driveItem.FileSystem) == false)
                info.AddInfo(Strings.SpecPanel.Details_FileSystemType, driveItem.FileSystem);
        }
    }

    /// <summary>
    /// カレント アイテムの詳細情報を返す。
    /// </summary>
    public class CurrentItemDetailSource : FolderItemDetailSource
    {
        /// <summary>
        /// Derives from FolderItemDetailSource but overrides both CanGiveInfo and AddInfo, so only
        /// the constructor chain is shared.
        /// </summary>
        public CurrentItemDetailSource()
            : base()
        {
            // 最後に近いほどいい
            this.callOrder = 1000;
        }

        public override bool CanGiveInfo(IZenItem item)
        {
            return item is CurrentItem;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            if (item == null || info == null) return;

            IDomainService domainService = Services.Get<IDomainService>();
            // The item's FullPath is converted to a domain item; when no item results, nothing is
            // added.
            IZenItem tar = domainService.Convert(item.FullPath);
            if (tar == null) return;

            IItemDetailsService svc = Services.Get<IItemDetailsService>();
            // Every returned source writes into the same info in array order, so a later source
            // that sets Name or Image overwrites an earlier one.
            ZenItemDetailsSource[] srcs = svc.FindSourceForItem(tar);

            foreach (ZenItemDetailsSource src in srcs)
            {
                src.AddInfo(tar, info);
            }
        }
    }

    /// <summary>
    /// 画像ファイルの詳細情報を返す。
    /// 画像やで
    /// </summary>
    public class ImageSizeSource : ZenItemDetailsSource
    {
        public ImageSizeSource()
            : base()
        {
            // 10000 ranks image rows apart from the 1000 used by the file, folder and drive
            // sources.
            this.callOrder = 10 * 1000;
        }

        public override bool CanGiveInfo(IZenItem item)
        {
            if (item == null) return false;

            // Only the three listed extension patterns qualify.
            if (Engine.Helper.IsPatternFit(item, "*.bmp") == true) return true;
            if (Engine.Helper.IsPatternFit(item, "*.png") == true) return true;
            if (Engine.Helper.IsPatternFit(item, "*.jpg") == true) return true;
            return false;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            if (item == null) return;
            // The thumbnail is set before the size row, so if formatting throws the image stays
            // while the row is dropped; every exception here is swallowed.
            try
            {
                System.Drawing.Image image = Helper.LoadImage(item.FullPath);

                // 画像をセットする。
                info.Image = GetThumbnail(image);

                // サイズ情報を出力する。
                string bpp = GetPixelFormatString(image.PixelFormat);
                string imageSizeText = string.Format("{0}x{1}x{2}",
                                                     image.Width, image.Height, bpp);
                info.AddInfo(Strings.SpecPanel.Details_ImageSize, imageSizeText);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// ピクセルフォーマットから文字列を返す。
        /// </summary>
        /// <param name="pixelformat"></param>
        /// <returns></returns>
        string GetPixelFormatString(System.Drawing.Imaging.PixelFormat pixelformat)
        {
            // Formats not listed give "?".
            switch (pixelformat)
            {
                case System.Drawing.Imaging.PixelFormat.Format1bppIndexed: return "1bpp(i)";
                case System.Drawing.Imaging.PixelFormat.Format4bppIndexed: return "4bpp(i)";
                case System.Drawing.Imaging.PixelFormat.Format8bppIndexed: return "8bpp(i)";
                case System.Drawing.Imaging.PixelFormat.Format16bppGrayScale: return "16bpp(BW)";

                case System.Drawing.Imaging.PixelFormat.Format16bppRgb555: return "16bpp(555)";
                case System.Drawing.Imaging.PixelFormat.Format16bppRgb565: return "16bpp(565)";
                case System.Drawing.Imaging.PixelFormat.Format16bppArgb1555: return "16bpp(555+A)";
                case System.Drawing.Imaging.PixelFormat.Format24bppRgb: return "24bpp";
                case System.Drawing.Imaging.PixelFormat.Format32bppRgb: return "32bpp";
                case System.Drawing.Imaging.PixelFormat.Format32bppArgb: return "32bpp(+A)";
                case System.Drawing.Imaging.PixelFormat.Format32bppPArgb: return "32bpp(+PA)";
                case System.Drawing.Imaging.PixelFormat.Format48bppRgb: return "48bpp";
                case System.Drawing.Imaging.PixelFormat.Format64bppArgb: return "64bpp(+A)";
                case System.Drawing.Imaging.PixelFormat.Format64bppPArgb: return "64bpp(+PA)";
            }
            return "?";
        }

        /// <summary>
        /// 縮小コピーを作る
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        Image GetThumbnail(Image original)
        {
            if (original == null) return null;

            // Fits the longer side to 100 pixels: 400x200 gives r=2, w=100, h=50. 200x400 gives
            // r=0.5, w=50, h=100. A square takes the second branch and comes out 100x100.
            double r = (double)original.Width / (double)original.Height;
            int w = original.Width > original.Height ? 100 : (int)(100 * r);
            int h = original.Width > original.Height ? (int)(100 / r) : 100;
            // GetThumbnailImage requires an abort callback and a callback data pointer; a callback
            // returning false and IntPtr.Zero are passed.
            return original.GetThumbnailImage(w, h, () => false, System.IntPtr.Zero);
        }
    }

    /// <summary>
    /// フォルダ内の要素数を返す。
    /// </summary>
    public class FolderContentsSource : ZenItemDetailsSource
    {
        public override bool CanGiveInfo(IZenItem item)
        {
            return item is FolderItem;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            FolderItem fi = item as FolderItem;
            if (fi == null) return;

            string path = fi.FullPath;
            // For a link the target path is counted instead, with a trailing backslash appended
            // when it lacks one.
            if (fi.IsLink == true)
            {
                path = fi.LinkTarget;
                if (path.EndsWith("\\") == false) path += '\\';
            }

            int folderCount = 0;
            int fileCount = 0;
            // A folder that cannot be read, or a link whose target is missing, adds no contents
            // row.
            try
            {
                // Cancellation is checked after each entry, and returning early here adds no row
                // at all.
                foreach (string s in System.IO.Directory.EnumerateDirectories(path))
                {
                    folderCount++;
                    if (info.IsCanceled == true) return;
                }
                foreach (string s in System.IO.Directory.EnumerateFiles(path))
                {
                    fileCount++;
                    if (info.IsCanceled == true) return;
                }
            }
            catch (System.Exception)
            {
                return;
            }

            // The format receives the file count as {0} and the folder count as {1}.
            string contentsString = string.Format(Strings.SpecPanel.Details_FolderContentsFormat,
                fileCount, folderCount);
            info.AddInfo(Strings.SpecPanel.Details_FolderContents, contentsString);
        }
    }

    /// <summary>
    /// 光学ドライブのメディアタイプを返す。
    /// </summary>
    public class OpticalDriveInfoSource : ZenItemDetailsSource
    {
        public override bool CanGiveInfo(IZenItem item)
        {
            DriveItem driveItem = item as DriveItem;
            if (driveItem == null) return false;

            // Only CD, DVD and BR drive types qualify.
            if (driveItem.DriveType == DriveType.CD ||
                driveItem.DriveType == DriveType.DVD ||
                driveItem.DriveType == DriveType.BR)
            {
                return true;
            }
            return false;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            DriveItem driveItem = item as DriveItem;
            if (driveItem == null) return;

            // Repeats the CanGiveInfo check, so calling AddInfo directly for another drive type
            // adds nothing.
            if (driveItem.DriveType == DriveType.CD ||
                driveItem.DriveType == DriveType.DVD ||
                driveItem.DriveType == DriveType.BR)
            {
                MediaInfo media = driveItem.MediaType;
                if (media != null)
                {
                    // Builds a comma-joined list: blank and finalized only for writable media,
                    // then bootable for any disc. For a blank, bootable writable disc this gives
                    // the media name, then "(" + blank text + ", " + bootable text + ")"; with no
                    // flags the name stands alone.
                    string s = string.Empty;
                    // RW, BluRayの場合はブランク、Finalize状態を確認して作る
                    if (this.IsWritable(media.MediaType) == true)
                    {
                        s = media.IsBlank == true ? Strings.SpecPanel.Details_OpticalMedia_MediaInfo_Blank : string.Empty;
                        if (media.IsFinalized == true)
                            s += (string.IsNullOrEmpty(s) == false ? ", " : string.Empty) + Strings.SpecPanel.Details_OpticalMedia_MediaInfo_Finalized;
                    }
                    // ブートフラグがついている場合はそれも追加
                    if (media.IsBootable == true)
                        s += (string.IsNullOrEmpty(s) == false ? ", " : string.Empty) + Strings.SpecPanel.Details_OpticalMedia_MediaInfo_Bootable;

                    if (string.IsNullOrEmpty(s) == false)
                        s = this.GetMediaTypeString(media.MediaType) + " (" + s + ")";
                    else
                        s = this.GetMediaTypeString(media.MediaType);

                    info.AddInfo(Strings.SpecPanel.Details_OpticalMedia_MediaInfo, s);
                }
                else
                {
                    // A null MediaType is shown as the no-media row.
                    info.AddInfo(Strings.SpecPanel.Details_OpticalMedia_MediaInfo, Strings.SpecPanel.Details_OpticalMedia_MediaInfo_no_media);
                }
            }
        }

        /// <summary>
        /// メディアの型情報からFormatを得る
        /// </summary>
        /// <param name="mediaType"></param>
        /// <returns></returns>
        string GetMediaTypeString(MediaType mediaType)
        {
            // Media types not listed give "Unknown media".
            switch (mediaType)
            {
                case MediaType.CDRom: return "CD-ROM";
                case MediaType.CDR: return "CD-R";
                case MediaType.CDRW: return "CD-RW";
                case MediaType.DVDRom: return "DVD-ROM";
                case MediaType.DVDRam: return "DVD-RAM";
                case MediaType.DVDPlusR: return "DVD+R";
                case MediaType.DVDPlusR_DL: return "DVD+R DL";
                case MediaType.DVDPlusRW: return "DVD+RW";
                case MediaType.DVDPlusRW_DL: return "DVD+RW DL";
                case MediaType.DVDMinusR: return "DVD-R";
                case MediaType.DVDMinusR_DL: return "DVD-R DL";
                case MediaType.DVDMinusRW: return "DVD-RW";
                case MediaType.HDDVDRom: return "HDDVD-ROM";
                case MediaType.HDDVDRam: return "HDDVD-RAM";
                case MediaType.HDDVDR: return "HDDVD-R";
                case MediaType.BluRayRom: return "BluRay-ROM";
                case MediaType.BluRayR: return "BluRay-R";
                case MediaType.BluRayRE: return "BluRay-RW";
            }
            return "Unknown media";
        }

        /// <summary>
        /// 書きこみ可能なメディアかどうか
        /// </summary>
        /// <param name="media"></param>
        /// <returns></returns>
        bool IsWritable(MediaType media)
        {
            // Only the four ROM types count as non-writable; every other value, including unknown
            // ones, is treated as writable.
            if (media == MediaType.CDRom) return false;
            if (media == MediaType.DVDRom) return false;
            if (media == MediaType.HDDVDRom) return false;
            if (media == MediaType.BluRayRom) return false;
            return true;
        }
    }

    /// <summary>
    /// DLL/EXEファイルのバージョン情報を返す。
    /// </summary>
    public class DllVersionInfoSource : ZenItemDetailsSource
    {
        public override bool CanGiveInfo(IZenItem item)
        {
            if (item == null) return false;

            // Only the .dll and .exe patterns qualify.
            if (Engine.Helper.IsPatternFit(item, "*.dll") == true) return true;
            if (Engine.Helper.IsPatternFit(item, "*.exe") == true) return true;
            return false;
        }

        public override void AddInfo(IZenItem item, ItemDetailsInfo info)
        {
            if (item == null) return;
            // Any exception while reading the file ends the method silently; rows added before it
            // stay.
            try
            {
                System.Drawing.Image image = Helper.LoadImage(item.FullPath);
                System.Diagnostics.FileVersionInfo versionInfo =System.Diagnostics.FileVersionInfo.GetVersionInfo(item.FullPath);

                // バージョンを切り出して表記する。
                string text = (versionInfo.FileVersion ?? string.Empty).Trim();
                // A version that is null or blank after trimming produces no row.
                if (string.IsNullOrEmpty(text) == false)
                    info.AddInfo(Strings.SpecPanel.Details_DllFileVersion, text);

                text = (versionInfo.ProductVersion ?? string.Empty).Trim();
                if (string.IsNullOrEmpty(text) == false)
                    info.AddInfo(Strings.SpecPanel.Details_DllProductVersion, text);
            }
            catch (System.Exception)
            {
            }
        }
    }
}

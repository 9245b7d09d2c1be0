using System.Collections.Generic;
using System.Drawing;

using Engine;
using UIControls.FilePanelControl.Extension;
using Engine.DataItems;

namespace UIControls.FilePanelControl.Renderer
{
	/// <summary>
	/// Drawing state for one row of the file list, reused from item to item; it tracks which
	/// columns were already drawn.
	/// </summary>
	public sealed class FileListViewItemRenderData
	{
		private readonly FileListView listView;
		public FileListView ListView { get { return listView; } }
		private readonly Graphics graphics;
		public Graphics Graphics { get { return graphics; } }

		private Point position;
		public Point Position { get { return position; } set { position = value; } }
		private IZenItem itemToRender;
		public IZenItem ItemToRender { get { return itemToRender; } set { itemToRender = value; } }
		private int itemIndex;
		public int ItemIndex { get { return itemIndex; } set { itemIndex = value; } }
		private RenderingOptions options = RenderingOptions.None;
		public RenderingOptions Options { get { return options; } set { options = value; } }
		private List<FilePanelItemExtension> dataExtensions = null;
		public List<FilePanelItemExtension> Extensions { get { return dataExtensions; } set { dataExtensions = value; } }
		
		private FilePanelColumnUsage columnUsage;

		public FileListViewItemRenderData(FileListView panel, Graphics graphics)
		{
			this.listView = panel;
			this.graphics = graphics;
			this.columnUsage = new FilePanelColumnUsage(panel.ColumnSet);
		}

		/// <summary>
		/// پاک سازی وضعیت ستونهای پر شده
		/// </summary>
		internal void CleanColumnDrawStates()
		{
			// Must be called before each row so columns drawn for the previous row are not counted
			// as drawn again.
			columnUsage.Reset();
		}

		/// <summary>
		/// بررسی اینکه می توان روی ستون پر کرد یا اینکه ستون فراموش شده است
		/// </summary>
		/// <param name="columnID">ستونی که می خواهیر خانه ان بکشیم</param>
		/// <returns>درصورت وجود ستون و ترسیم نشده بودن آن باز گشت داده می شوند</returns>
		public bool CanDrawOnColumn(string columnID)
		{
			// اگر ستون وجود نداشته باشد خالی باید برگشت دهد 
			if(!columnUsage.HasColumn(columnID)) return false;
			// True only for a column that is in the column set and not yet marked drawn in this
			// row.
			return !columnUsage.GetValue(columnID);
		}
		/// <summary>
		/// ستون را به حالت ترسیم شده خاص گذاری مینماید
		/// </summary>
		/// <param name="columnID">شماره ستونی که درج شده است</param>
		public void SetColumnDrawn(string columnID)
		{ if(columnUsage.HasColumn(columnID)) columnUsage.SetValue(columnID); }

		/// <summary>
		/// بررسی می کنیم که معلومان خوب تامین شده باشد
		/// </summary>
		public bool IsGood() { return listView != null && graphics != null && itemToRender != null; }
	}
}

/*
 * Shows a bordered, top-down list with one ListPanelItem per plugin; a dictionary lets each plugin
 * appear only once. Clicking a list item hides it and puts one shared DetailsPanelItem for that
 * plugin at the same position. Clicking the details item shows the list items again and hides the
 * details item. On every resize each child's width is recomputed so it fills the panel, minus an
 * allowance for the scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UIControls.Controls;
using Resources;

namespace UIControls.Configuration.Controls.PluginPanels
{
	public class PluginPanel : FlowLayoutPanel, ITranslatable
	{
		/// <summary>
		/// Holds the list items only. The details item is never stored here, so Remove and
		/// Translate do not reach it.
		/// </summary>
		Dictionary<Engine.Plugins.Plugin, Control> panels = new Dictionary<Engine.Plugins.Plugin, Control>();
		/// <summary>
		/// Created on the first list click, then reused by reassigning its Plugin.
		/// </summary>
		DetailsPanelItem activePanel = null;

		public PluginPanel()
			: base()
		{
			FlowDirection = FlowDirection.TopDown;
			AutoScroll = false;
			BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			VScroll = true;
			HScroll = false;
			Padding = new Padding(1);
			
			DoubleBuffered = true;
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		public void Add(Engine.Plugins.Plugin plugin)
		{
			if (plugin == null)
				return;

			// A plugin that is already listed is ignored.
			if (panels.ContainsKey(plugin))
				return;

			ListPanelItem panel = new ListPanelItem();
			SetupPanelItem(panel, plugin);
			
			panels.Add(plugin, panel);
			Controls.Add(panel);
		}

		public void AddRange(IEnumerable<Engine.Plugins.Plugin> plugins)
		{
			if (plugins == null)
				return;

			foreach (var plugin in plugins)
				Add(plugin);
		}

		public void Remove(Engine.Plugins.Plugin plugin)
		{
			if (plugin == null)
				return;

			if (panels.ContainsKey(plugin))
			{
				var panel = panels[plugin];
				Controls.Remove(panel);
				panels.Remove(plugin);
				panel.Click -= PanelClicked;
			}
		}

		public void Clear()
		{
			panels.Clear();
			Controls.Clear();
		}

		protected override void OnResize(EventArgs eventargs)
		{
			SuspendLayout();
			base.OnResize(eventargs);
			foreach (Control control in Controls)
			{
				// Allows 20 px for a visible vertical scroll bar, otherwise 3. Example: width 300,
				// no scroll bar, zero margin, padding 1 on each side gives 300 - 3 - 0 - 2 = 295.
				control.Width = Width - (VerticalScroll.Visible ? 20 : 3) - control.Margin.Horizontal - Padding.Horizontal;
			}
			ResumeLayout(true);
		}

		#region internal help methods


		private void PanelClicked(Object sender, EventArgs e)
		{
			if (sender is DetailsPanelItem) // детальный кликнули, выходим
			{
				// детальный, верхний, в списке панелек
				DetailsPanelItem panel = sender as DetailsPanelItem;

				// возвращаем все остальные на место
				foreach (PluginPanelItemBase control in Controls)
				{
					// The loop also reaches the details item itself, which is then hidden again
					// below.
					control.Visible = true;
					control.RefreshPanelItem();
				}

				// скрываем верхнюю панельку
				panel.Visible = false;
			}
			else  // пока кликнули на панельку из списка
			{
				var panel = sender as IPluginPanelItem;
				if (panel == null)
					return;

				SuspendLayout();
				if (activePanel == null)
				{
					activePanel = new DetailsPanelItem();
					// On first use the details item gets the same setup as list items, which
					// includes this click handler.
					SetupPanelItem(activePanel, panel.Plugin);
				}
				else
					activePanel.Plugin = panel.Plugin;

				// свойства только что выбранного элемента меняются, но в целом он тоже сдесь есть
				var currenPanel = (sender as Control);
				// The index is taken before the details item is inserted, so the details item
				// takes the clicked item's place and the hidden item follows it.
				var indx = Controls.IndexOf(currenPanel);

				// восстанавливаем видимость для всех элементов
				foreach (Control control in Controls)
					control.Visible = true;

				currenPanel.Visible = false;

				if (!Controls.Contains(activePanel))
					Controls.Add(activePanel);

				// переставить детальный элемент на позицию кликнутого
				Controls.SetChildIndex(activePanel, indx);

				ResumeLayout();
			}
		}

		// исходя из того, что для обоих вариантов элементов делается одно и то же - сделал метод выделения этого кода
		private void SetupPanelItem(PluginPanelItemBase panelItem, Engine.Plugins.Plugin plugin)
		{
			panelItem.Plugin = plugin;
			panelItem.BorderSides = BorderSides.Bottom;
			panelItem.Margin = new Padding(0);
			// Same width formula as OnResize, so new items match items that were resized.
			panelItem.Width = Width - (VerticalScroll.Visible ? 20 : 3) - panelItem.Margin.Horizontal - Padding.Horizontal;
			panelItem.Click += PanelClicked;
		}

		#endregion


		public void Translate()
		{
			// Only list items are translated. The shared details item is not in the dictionary, so
			// it is skipped.
			foreach (Control control in panels.Values)
			{
				var ctrl = control as ITranslatable;
				if (ctrl != null)
					ctrl.Translate();
			}
		}
	}


}

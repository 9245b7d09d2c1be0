/*
 * Lays out child panels side by side, as columns when the orientation is Vertical and as rows when
 * it is Horizontal, with a SeparatorPanel between neighbours. AddPanel puts a separator before
 * every panel after the first, and RemovePanel removes one separator with each panel, so the
 * Controls collection alternates panel, separator, panel. ReArrangeControls shares the available
 * length evenly among the panels. It runs after every add, remove, resize, orientation change or
 * separator-width change. DragSeparator moves the border between the two panels next to a
 * separator. Focus entering a child is reported to the panel service as the active panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Engine;

namespace UIControls.Controls
{
    public class MultiPanel : FlowLayoutPanel
    {
        private Orientation orientation = Orientation.Vertical;
        private int separatorWidth = 3;
        private ToolTip percentToolTip;

        /// <summary>
        /// Child that last received focus through its Enter event; cleared when that child is
        /// removed.
        /// </summary>
        Control activeControl;
        /// <summary>
        /// Registered panel found for the focused child, which is either the child itself or a
        /// control inside a ToolStripContainer; null when none matched.
        /// </summary>
        Control activePanel;


        public ToolTip PercentToolTip { get { return percentToolTip; } }

        public Orientation Orientation
        {
            get { return orientation; }
            set
            {
                // Setting the same value returns early and skips the relayout.
                if (orientation == value)
                    return;

                orientation = value;
                ReArrangeControls();
            }
        }

        public int SeparatorWidth
        {
            get { return separatorWidth; }
            set
            {
                if (separatorWidth == value)
                    return;

                separatorWidth = value;
                ReArrangeControls();
            }
        }

        /// <summary>
        /// Hooking ControlAdded and ControlRemoved here means every change to the child collection
        /// triggers ReArrangeControls without callers doing it.
        /// </summary>
        public MultiPanel()
        {
            ControlAdded += new ControlEventHandler(MultiPanel_ControlAdded);
            ControlRemoved += new ControlEventHandler(MultiPanel_ControlRemoved);

            percentToolTip = new ToolTip();
            // ShowAlways lets the tip appear even when the form is not active, and a zero
            // ReshowDelay shows it again at once when the pointer moves to another control.
            percentToolTip.ShowAlways = true;
            percentToolTip.ReshowDelay = 0;
        }

        #region Event handlers

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            ReArrangeControls();
        }

        void MultiPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            // A separator is as thick as SeparatorWidth across the layout direction and spans the
            // full height or width along it; with Vertical orientation, width 3 and Height 400 it
            // becomes 3×400. Other children get the Enter handler so focus can be tracked.
            if (e.Control is SeparatorPanel)
            {
                SeparatorPanel sp = (SeparatorPanel)e.Control;
                sp.Width = (orientation == Orientation.Vertical) ? SeparatorWidth : Width;
                sp.Height = (orientation == Orientation.Vertical) ? Height : SeparatorWidth;
            }
            else e.Control.Enter += new EventHandler(Control_GotFocus);

            ReArrangeControls();
        }

        void MultiPanel_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Removing a new delegate works because delegate equality compares target and method,
            // so this detaches the handler added on insert.
            e.Control.Enter -= new EventHandler(Control_GotFocus);
            if (activeControl == e.Control)
                activeControl = null;

            ReArrangeControls();
        }

        void Control_GotFocus(object sender, EventArgs e)
        {
            activeControl = sender as Control;
            
            PanelService ps = Services.Get<IPanelService>() as PanelService;

            activePanel = null;

            // A child whose own type is registered wins; otherwise a ToolStripContainer is
            // searched for the first registered control in its ContentPanel. That branch also
            // repaints all children and stops at the first match.
            if (ps.IsRegistered(activeControl.GetType()))
            {
                activePanel = activeControl;
                ps.ActivePanel = activeControl;
            }
            else if (activeControl is ToolStripContainer)
            {
                var tsc = (ToolStripContainer)activeControl;
                foreach (Control ctrl in tsc.ContentPanel.Controls)
                    if (ps.IsRegistered(ctrl.GetType()))
                    {
                        activePanel = ctrl;
                        ps.ActivePanel = ctrl;

                        Invalidate(true);

                        return;
                    }
            }

        }

        #endregion

        #region Private methods

        /// <summary>
        /// Panels split the length left after separators: Width 600, separator 3, three panels and
        /// two separators give (600 − 6) / 3 = 198. An odd separator width gives widthStep 1. Each
        /// separator adds that step to xAdj, so the panel after it is one pixel narrower, and the
        /// adjustment resets after each panel. The other dimension keeps the full Height or Width.
        /// </summary>
        private void ReArrangeControls()
        {
            int panelCount = 0, sepCount = 0;
            
            foreach(object obj in Controls)
            {
                Control ctrl = (Control)obj;
                if (ctrl is SeparatorPanel) sepCount++; else panelCount++;
            }
            // With no panels there is nothing to size, so the separators keep their current sizes.
            if (panelCount < 1) return;

            int width = Width, height = Height;
            int halfSepWidth = separatorWidth / 2;

            int widthStep = 0;
            int heightStep = 0;
            if (orientation == Orientation.Vertical)
            {
                width = (Width - separatorWidth * sepCount) / panelCount;
                widthStep = separatorWidth % 2;
            }
            if (orientation == Orientation.Horizontal)
            {
                height = (Height - separatorWidth * sepCount) / panelCount;
                heightStep = separatorWidth % 2;
            }

            int xAdj = 0, yAdj = 0;

            for (int i = 0; i < Controls.Count; i++)
            {
                Control ctrl = Controls[i];

                if (ctrl is SeparatorPanel)
                {
                    SeparatorPanel sp = (SeparatorPanel)ctrl;

                    sp.ResetStyle();
                    // Percent is the separator centre as a fraction of the panel length: X 198
                    // with width 3 gives (198 + 1) / 600 ≈ 0.33.
                    sp.Percent = (orientation == Orientation.Vertical) ? (double)(sp.Location.X + halfSepWidth) / (double)Width : (double)(sp.Location.Y + halfSepWidth) / (double)Height;

                    xAdj += widthStep;
                    yAdj += heightStep;
                }
                else
                {
                    // Margins are subtracted so the panel plus its margins fits its share.
                    ctrl.Width = width - xAdj - ctrl.Margin.Left - ctrl.Margin.Right;
                    ctrl.Height = height - yAdj - ctrl.Margin.Top - ctrl.Margin.Bottom;

                    xAdj = yAdj = 0;
                }
            }
        }

        #endregion //Private methods


        #region Internal methods

        /// <summary>
        /// The point is a drag offset, not a position. AddPanel and RemovePanel keep separators
        /// only between two panels, so positions i−1 and i+1 are the neighbours. With point.X 20
        /// and two 198-pixel panels, the result is 218 and 178, provided neither falls below its
        /// MinimumSize.
        /// </summary>
        internal void DragSeparator(SeparatorPanel separatorPanel, Point point)
        {
            //查找其相邻的两个面板
            int i = Controls.IndexOf(separatorPanel);
            if (i < 0) return;

            Control prevPanel = Controls[i-1];
            Control nextPanel = Controls[i+1];
            
            //以指定量改变两个面板的宽度/高度
            if (orientation == Orientation.Vertical)
            {
                //确认我们不会在左侧或右侧缩小任何面板至其最小尺寸以下
                if (nextPanel.Width - point.X >= nextPanel.MinimumSize.Width &&
                    prevPanel.Width + point.X >= prevPanel.MinimumSize.Width)
                {
                    prevPanel.Width += point.X;
                    nextPanel.Width -= point.X;

                    separatorPanel.Percent = (double)(separatorPanel.Location.X + separatorWidth / 2) / (double)Width;
                }
            }
            else
            {
                //确认我们并不要在上面或下面显示一个小于它的最小尺寸的面板。
                if (nextPanel.Height - point.Y >= nextPanel.MinimumSize.Height &&
                    prevPanel.Height + point.Y >= prevPanel.MinimumSize.Height)
                {
                    prevPanel.Height += point.Y;
                    nextPanel.Height -= point.Y;

                    separatorPanel.Percent = (double) (separatorPanel.Location.Y + separatorWidth/2) / (double)Height;
                }
            }
            // Pending window messages are processed so the resized panels repaint while the drag
            // continues.
            Application.DoEvents();
        }

        #endregion

        //返回插入面板的索引
        public int AddPanel(Control panel)
        {
            // Only the first panel comes without a leading separator.
            if (Controls.Count > 0)
                Controls.Add(new SeparatorPanel());

            Controls.Add(panel);

            IPanelService s = Services.Get<IPanelService>();
            s.AddPanel(panel);
            // Panels sit at even positions 0, 2, 4, so (index + 1) / 2 is their zero-based panel
            // number: index 4 gives 2.
            return (Controls.IndexOf(panel) + 1) / 2;
        }

        public void RemovePanel(Control panel)
        {
            if (panel == null)
                return;

            // The panel is unregistered from the service before the membership check, so this
            // happens even when it is not a child here.
            IPanelService s = Services.Get<IPanelService>();
            s.RemovePanel(panel);

            int i = Controls.IndexOf(panel);
            if (i < 0) return;
            Controls.RemoveAt(i);

            if (Controls.Count < 1)
                return;

            // The separator after the removed panel is removed; if the panel was last, the
            // separator before it is removed instead. For example, removing B from [A, S, B]
            // leaves [A, S], and the trailing S is then removed.
            if (i < Controls.Count)
            {
                if (Controls[i] is SeparatorPanel)
                {
                    Controls.RemoveAt(i); // cleanup/remove for incomplete tandems
                }
            }
            else if (Controls[Controls.Count - 1] is SeparatorPanel)
            {
                Controls.RemoveAt(Controls.Count - 1);
            }


        }

        //交换两个面板（例如切换左右面板）
        //交换位置
        public void SwapPanels(Control panel1, Control panel2)
        {
            if (panel1 == null || panel2 == null ||
                object.ReferenceEquals(panel1, panel2))
                return;

            int i = Controls.IndexOf(panel1), j = Controls.IndexOf(panel2);

            if (i < 0 || j < 0 || i == j)
                return;

            // The later panel is moved to the earlier slot first, which shifts the controls
            // between by one; moving the other panel to the later slot then shifts them back. [A,
            // S, B] becomes [B, A, S] and then [B, S, A], so separators keep their positions.
            if (i < j)
            {
                Controls.SetChildIndex(panel2, i);
                Controls.SetChildIndex(panel1, j);
            }
            else
            {
                Controls.SetChildIndex(panel1, j);
                Controls.SetChildIndex(panel2, i);
            }
        }
    }
}

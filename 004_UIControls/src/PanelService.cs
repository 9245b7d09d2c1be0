/*
 * Keeps an ordered list of WinForms panel controls, a map from panel type to the factory that
 * builds and destroys it, and per-panel lists of typed attachments. It raises events when the list
 * or the active panel changes. Every added panel gets drag-over and drop handlers. These find
 * whichever registered panel reports it is dragging and pass both panels to PanelDragOver or
 * PanelDragDrop subscribers. The constructor hooks the operation service's Finished event and the
 * notification service, so finished non-read operations, root changes, language, theme and content
 * broadcasts each lead to a walk over the panel list that refreshes, translates or renavigates
 * matching panels. RemovePanel calls the panel's factory Destroy but leaves its attachments until
 * ClearAttachments is called.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Resources;
using Engine.DataItems;
using Engine.DomainSystem;
using Engine.Operations;
using Engine;


namespace UIControls
{
    /// <summary>
    /// Panel服务，用于对所有的Panel进行管理。
    /// 注意，Panel服务不管理Panel的生存周期。Panel的生存周期应由Panel的创建人管理。
    /// </summary>
    internal sealed class PanelService : IPanelService
    {
        /// <summary>
        /// Held only while panels is changed by AddPanel and RemovePanel and while it is read by
        /// GetPanels, FindByType and FindTargetPanel; the other members that read or swap panels do
        /// so without it.
        /// </summary>
        private object lockObject = new object();

        /// <summary>
        /// 已注册的Panel列表
        /// </summary>
        private List<Control> panels = new List<Control>();

        /// <summary>
        /// 当前激活的Panel
        /// </summary>
        private Control activePanel = null;

        /// <summary>
        /// Panel类型到Panel工厂的映射
        /// </summary>
        private Dictionary<Type, PanelFactoryBase> panelTypes = new Dictionary<Type, PanelFactoryBase>();

        /// <summary>
        /// 每个Panel的Attachment列表
        /// </summary>
        private Dictionary<Control, List<PanelAttachmentItem>> attachments = new Dictionary<Control, List<PanelAttachmentItem>>();

        /// <summary>
        /// 构造函数
        /// </summary>
        internal PanelService()
        {
            // 监听IOperationService的Finished事件，以确定当一个操作结束后刷新Panel
            IOperationService opSvc = Services.Get<IOperationService>();
            // The handler runs for every finished operation and decides for itself which panels
            // need a refresh.
            opSvc.Finished += new OperationResultEventHandler(operation_Finished);

            // 注册消息处理方法
            RegisterNotificationMethods();
        }

        #region PanelList相关

        /// <summary>
        /// 添加一个Panel
        /// </summary>
        /// <param name="panel">要注册的Panel</param>
        public void AddPanel(Control panel)
        {
            lock (lockObject)
            {
                // panels is a plain List, so adding the same control twice stores it twice and
                // attaches the drag handlers twice.
                panels.Add(panel);
            }

            panel.DragOver += new DragEventHandler(Panel_DragOver);
            panel.DragDrop += new DragEventHandler(Panel_DragDrop);

            if (PanelListChanged != null)
            {
                // The index is read after the lock is released; for a new panel appended to three
                // existing ones it is 3.
                PanelListChanged(new PanelListChangedEventArgs(panel, panels.IndexOf(panel), ListChangedType.Added));
            }
        }

        /// <summary>
        /// 删除一个Panel
        /// </summary>
        /// <param name="panel">要删除的Panel</param>
        public void RemovePanel(Control panel)
        {
            if (panel == null)
            {
                return;
            }

            // Controls that were never added are ignored, so their factory's Destroy is not called
            // from here.
            if (false == panels.Contains(panel))
            {
                return;
            }

            // The lookup uses the exact runtime type, so a subclass of a registered panel type
            // finds no factory and is removed without Destroy.
            PanelFactoryBase factory = FindPanelFactoryByType(panel.GetType());
            if (factory != null)
            {
                // Destroy runs before the panel leaves the list and before PanelListChanged fires,
                // so subscribers receive an already destroyed panel.
                factory.Destroy(panel);
            }

            // Taken before removal, so the Removed event reports the position the panel held;
            // removing the second of three panels reports 1.
            int index = panels.IndexOf(panel);

            lock (lockObject)
            {
                panels.Remove(panel);
            }

            // Removing a freshly created delegate works because delegate equality compares target
            // and method, so this detaches the handlers added in AddPanel.
            panel.DragOver -= new DragEventHandler(Panel_DragOver);
            panel.DragDrop -= new DragEventHandler(Panel_DragDrop);

            if (PanelListChanged != null)
            {
                PanelListChanged(new PanelListChangedEventArgs(panel, index, ListChangedType.Removed));
            }
        }

        /// <summary>
        /// 交换两个Panel的位置
        /// </summary>
        /// <param name="index1">Panel1的位置</param>
        /// <param name="index2">Panel2的位置</param>
        public void SwapPanels(int index1, int index2)
        {
            // Out-of-range or identical indices return quietly without raising PanelListChanged.
            if (index1 < 0 || index1 >= panels.Count ||
                index2 < 0 || index2 >= panels.Count ||
                index1 == index2)
            {
                return;
            }

            Control temp = panels[index1];
            Control temp1 = panels[index2];

            // 交换
            panels[index1] = temp1;
            panels[index2] = temp;

            // 触发列表变化事件
            if (PanelListChanged != null)
            {
                // temp is the panel that was at index1 and now sits at index2; swapping 0 and 2 in
                // [A,B,C] gives [C,B,A] and event args (A,0,C,2).
                PanelListChanged(new PanelSwapEventArgs(temp, index1, temp1, index2));
            }
        }

        /// <summary>
        /// Panel列表变化事件
        /// </summary>
        public event PanelListChangedHandler PanelListChanged;

        /// <summary>
        /// Panel的数量
        /// </summary>
        public int Count
        {
            get { return panels.Count; }
        }

        /// <summary>
        /// 获取Panel的位置
        /// </summary>
        /// <param name="panel">Panel</param>
        public int IndexOf(Control panel)
        {
            // A null panel and a panel that was never added both give -1.
            if (panel == null)
            {
                return -1;
            }
            else if (panels.Contains(panel))
            {
                return panels.IndexOf(panel);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Panel列表索引器
        /// </summary>
        /// <param name="index">索引</param>
        public System.Windows.Forms.Control this[int index]
        {
            // Not range-checked here; an out-of-range index throws from the List indexer.
            get { return panels[index]; }
        }

        /// <summary>
        /// 获取所有注册的Panel列表。
        /// </summary>
        public Control[] GetPanels()
        {
            lock (lockObject)
            {
                // Returns a copy, so callers can iterate it while panels are added or removed.
                return panels.ToArray();
            }
        }

        /// <summary>
        /// 查找类型匹配的Panel
        /// </summary>
        /// <typeparam name="TClass">要匹配的类型</typeparam>
        public TClass[] FindByType<TClass>() where TClass : Control
        {
            ArrayList list = new ArrayList();
            lock (lockObject)
            {
                foreach (Control panel in panels)
                {
                    if (panel is TClass)
                    {
                        list.Add(panel);
                    }
                }
            }
            // ArrayList.ToArray(Type) builds an array of TClass; with no matches the result is an
            // empty TClass array, not null.
            return list.ToArray(typeof(TClass)) as TClass[];
        }

        /// <summary>
        /// 查找目标Panel
        /// </summary>
        public Control FindTargetPanel(Control sourcePanel)
        {
            // Returns the first panel in list order that is not the source; with [A,B] and source
            // A the result is B, with only A registered it is null, and with a null source it is
            // A.
            lock (lockObject)
            {
                foreach (Control p in panels)
                {
                    // 查找第一个不是源面板的控件
                    if (object.ReferenceEquals(p, sourcePanel))
                    {
                        continue;
                    }

                    return p;
                }
            }

            return null;
        }

        /// <summary>
        /// 当前激活的Panel
        /// </summary>
        public System.Windows.Forms.Control ActivePanel
        {
            get { return activePanel; }
            internal set
            {
                // 仅当新设置时触发事件
                if (false == object.ReferenceEquals(activePanel, value))
                {
                    activePanel = value;
                    if (ActivePanelChanged != null)
                    {
                        // The event arguments are null, so handlers must read ActivePanel to learn
                        // the new value.
                        ActivePanelChanged(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// 当前激活面板变化事件
        /// </summary>
        public event EventHandler ActivePanelChanged;

        #endregion

        #region 拖放解析

        private void Panel_DragOver(object sender, DragEventArgs e)
        {
            // sender is the panel being hovered or dropped on, the drop target; draggingPanel is
            // the source and is null when no registered panel reports a drag in progress.
            Control panel = sender as Control;

            Control draggingPanel = GetDraggingPanel();

            if (PanelDragOver != null)
            {
                PanelDragOver(draggingPanel, panel, e);
            }
        }

        private void Panel_DragDrop(object sender, DragEventArgs e)
        {
            Control panel = sender as Control;

            Control draggingPanel = GetDraggingPanel();

            if (PanelDragDrop != null)
            {
                PanelDragDrop(draggingPanel, panel, e);
            }
        }

        public event PanelDragEventHandler PanelDragOver;

        public event PanelDragEventHandler PanelDragDrop;

        /// <summary>
        /// Returns the first registered panel that implements IDragSource and reports IsDragging,
        /// or null if none does, for example when the drag started outside every registered panel.
        /// </summary>
        private Control GetDraggingPanel()
        {
            // 找到拖动源
            foreach (var item in panels)
            {
                if (item is IDragSource)
                {
                    IDragSource dragSource = (IDragSource)item;
                    if (dragSource.IsDragging)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        #endregion

        #region Operation后刷新界面解析

        /// <summary>
        /// 当操作结束时
        /// </summary>
        /// <param name="operation">结束的操作</param>
        /// <param name="arg">操作事件参数</param>
        private void operation_Finished(OperationBase operation, OperationResultEventArgs arg)
        {
            // 文件夹开始更新类型的操作不刷新界面
            if (operation.Mode == OperationMode.Read)
            {
                // Read-mode operations change no folder contents, so no panel is refreshed.
                return;
            }

            // 操作涉及到的文件夹路径
            HashSet<string> folders = new HashSet<string>();

            // The type checks run in order and only the first matching branch collects folders.
            if (operation is MultiTargetOperationBase)
            {
                MultiTargetOperationBase mto = operation as MultiTargetOperationBase;

                // 移动类型的操作，刷新Source文件夹
                if (operation.Mode == OperationMode.Move)
                {
                    // A move also empties the folders the items came from, so their folders join
                    // the set; other multi-target operations refresh only the target folders.
                    foreach (IZenItem item in mto.Items.DoneItems)
                    {
                        folders.Add(item.Folder);
                    }
                }

                // 刷新TargetItem文件夹
                foreach (IZenItem item in mto.Items.DoneTargetItems)
                {
                    folders.Add(item.Folder);
                }
            }
            else if (operation is MultiItemOperationBase)
            {
                MultiItemOperationBase mto = operation as MultiItemOperationBase;
                foreach (IZenItem item in mto.Items.DoneItems)
                {
                    folders.Add(item.Folder);
                }
            }
            else if (operation is SingleItemOperationBase)
            {
                IDomainService domainSvc = Services.Get<IDomainService>();
                SingleItemOperationBase singleOp = operation as SingleItemOperationBase;
                // A single-item operation with no TargetItem adds no folder, so no panel is
                // refreshed.
                IZenItem item = singleOp.TargetItem;
                if (item != null)
                {
                    folders.Add(item.Folder);
                }
            }

            // 找到显示了上述文件夹的FilePanel，刷新之
            foreach (var panel in panels)
            {
                if (panel is IFolderView)
                {
                    IFolderView fileListView = (IFolderView)panel;
                    // HashSet<string> uses the default case-sensitive comparer, so only a view
                    // whose CurrentFolder string equals a collected folder exactly is refreshed;
                    // views showing a subfolder are not.
                    if (folders.Contains(fileListView.CurrentFolder))
                    {
                        fileListView.RefreshContent();
                    }
                }
            }
        }

        #endregion

        #region Panel工厂解析

        /// <summary>
        /// 注册Panel类型
        /// </summary>
        /// <param name="panelFactory">Panel工厂</param>
        /// <returns>注册是否成功</returns>
        public bool RegisterPanelType(PanelFactoryBase panelFactory)
        {
            if (panelFactory == null)
            {
                return false;
            }

            // A factory that names no panel type cannot be keyed and is rejected.
            if (panelFactory.PanelType == null)
            {
                return false;
            }

            if (panelTypes.ContainsKey(panelFactory.PanelType))
            {
                // Registering the same factory again returns true and changes nothing; a different
                // factory for an already registered type returns false and the first one stays.
                return object.ReferenceEquals(panelTypes[panelFactory.PanelType], panelFactory);
            }
            else
            {
                panelTypes.Add(panelFactory.PanelType, panelFactory);
                return true;
            }
        }

        /// <summary>
        /// 删除Panel类型
        /// </summary>
        /// <param name="panelType">Panel类型</param>
        /// <returns>删除是否成功</returns>
        public bool UnregisterPanelType(Type panelType)
        {
            if (panelType == null)
            {
                return false;
            }

            if (panelTypes.ContainsKey(panelType))
            {
                panelTypes.Remove(panelType);
            }

            // Returns true whether or not the type was registered; only a null type gives false.
            // Panels already created from that type stay in the list.
            return true;
        }

        /// <summary>
        /// 判断某个类型是否已经注册
        /// </summary>
        /// <param name="panelType">要判断的类型</param>
        /// <returns>操作是否成功</returns>
        public bool IsRegistered(Type panelType)
        {
            // Dictionary.ContainsKey throws ArgumentNullException for a null type.
            return panelTypes.ContainsKey(panelType);
        }

        /// <summary>
        /// 获取所有已注册的Panel类型的列表。
        /// 列表中包含所有调用了RegisterPanelType方法的类型。
        /// </summary>
        /// <returns>类型列表</returns>
        public Type[] GetRegisteredPanelTypes()
        {
            // Copy全部的Key值并返回之
            Type[] types = new Type[panelTypes.Count];
            // The returned array is a copy, so later registrations do not change it.
            panelTypes.Keys.CopyTo(types, 0);
            return types;
        }

        /// <summary>
        /// 在布局中创建一个Panel，创建的方法由该panel的工厂确定。
        /// </summary>
        /// <param name="typeName">Panel的类型名</param>
        /// <returns>创建成功的Panel，如果创建失败返回null。</returns>
        public Control CreatePanel(string typeName)
        {
            // The new control is not added to the panel list here; the caller must pass it to
            // AddPanel.
            PanelFactoryBase factory = FindPanelFactoryByTypeName(typeName);

            if (factory == null)
            {
                // 找不到工厂类型，返回Null
                return null;
            }
            else
            {
                // 调用工厂方法创建新的Panel
                return factory.CreateControl();
            }
        }

        /// <summary>
        /// 查找指定类型名的Panel工厂
        /// </summary>
        /// <param name="typeName">类型名</param>
        /// <returns>Panel工厂</returns>
        private PanelFactoryBase FindPanelFactoryByTypeName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            foreach (Type panelType in panelTypes.Keys)
            {
                // Matches Type.FullName, so a type Foo in namespace Bar is found by "Bar.Foo" but
                // not by "Foo"; the scan is linear over all registered types.
                if (panelType.FullName == typeName)
                {
                    return panelTypes[panelType];
                }
            }

            return null;
        }

        /// <summary>
        /// 查找指定类型的Panel工厂
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>Panel工厂</returns>
        private PanelFactoryBase FindPanelFactoryByType(Type type)
        {
            if (type == null)
            {
                return null;
            }

            // Exact type match only; base types and interfaces of the panel are not searched.
            if (panelTypes.ContainsKey(type))
            {
                return panelTypes[type];
            }

            return null;
        }

        #endregion

        #region Attachment管理

        /// <summary>
        /// 增加一个Panel的Attachment
        /// </summary>
        /// <param name="panel">Panel</param>
        /// <param name="type">Attachment的类型</param>
        /// <param name="attachment">Attachment</param>
        public void AddAttachment(Control panel, PanelAttachmentType type, object attachment)
        {
            // A null attachment is never stored, so a null from GetAttachment always means none of
            // that type.
            if (panel == null || attachment == null)
            {
                return;
            }

            List<PanelAttachmentItem> attachmentsForPanel = null;
            if (attachments.ContainsKey(panel))
            {
                attachmentsForPanel = attachments[panel];
            }
            else
            {
                attachmentsForPanel = new List<PanelAttachmentItem>();
                // The entry is created even for panels that were never added to the panel list;
                // attachments are keyed by control alone.
                attachments[panel] = attachmentsForPanel;
            }

            // Removing first keeps at most one item per type for each panel; a replaced attachment
            // moves to the end, which changes the order GetAttachments returns.
            RemoveAttachment(panel, type);

            attachmentsForPanel.Add(new PanelAttachmentItem(panel, type, attachment));
        }

        /// <summary>
        /// 删除一个Panel的某个类型的Attachment
        /// </summary>
        /// <param name="panel">Panel</param>
        /// <param name="type">要删除的Attachment类型</param>
        public void RemoveAttachment(Control panel, PanelAttachmentType type)
        {
            if (panel == null)
            {
                return;
            }

            if (false == attachments.ContainsKey(panel))
            {
                return;
            }

            List<PanelAttachmentItem> type2attachments = attachments[panel];
            // i advances only when nothing is removed, because RemoveAt shifts the next item into
            // slot i; for types [X,T,T,Y] removing T checks slot 1 twice, then reaches Y.
            for (int i = 0; i < type2attachments.Count; )
            {
                PanelAttachmentItem item = type2attachments[i];
                if (item.Type == type)
                {
                    type2attachments.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// 清除一个Panel下属的全部Attachment
        /// </summary>
        /// <param name="panel">Panel</param>
        public void ClearAttachments(Control panel)
        {
            // A null panel throws ArgumentNullException from ContainsKey, unlike the other
            // attachment methods, which return early on null.
            if (attachments.ContainsKey(panel))
            {
                attachments.Remove(panel);
            }
        }

        /// <summary>
        /// 清除所有Panel下属的全部Attachment
        /// </summary>
        public void ClearAttachments()
        {
            attachments.Clear();
        }

        /// <summary>
        /// 获取某个Panel的指定类型的Attachment
        /// </summary>
        /// <param name="panel">Panel</param>
        /// <param name="type">Attachment的类型</param>
        /// <returns>Attachment</returns>
        public object GetAttachment(Control panel, PanelAttachmentType type)
        {
            if (panel == null || (false == attachments.ContainsKey(panel)))
            {
                return null;
            }

            List<PanelAttachmentItem> type2attachments = attachments[panel];
            foreach (PanelAttachmentItem item in type2attachments)
            {
                if (item.Type == type)
                {
                    // Returns the first match; given the one-per-type rule kept by AddAttachment
                    // there is at most one.
                    return item.Attachment;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取某个Panel所有的Attachment
        /// </summary>
        /// <param name="panel">Panel</param>
        /// <returns>该Panel所有的Attachment</returns>
        public object[] GetAttachments(Control panel)
        {
            if (panel == null || (false == attachments.ContainsKey(panel)))
            {
                // Returns an empty array rather than null for unknown or null panels.
                return new object[] { };
            }

            List<PanelAttachmentItem> type2attachments = attachments[panel];
            object[] list = new object[type2attachments.Count];
            for (int i = 0; i < type2attachments.Count; i++)
            {
                list[i] = type2attachments[i].Attachment;
            }

            return list;
        }

        /// <summary>
        /// 一个Panel的Attachment
        /// </summary>
        private class PanelAttachmentItem
        {
            /// <summary>
            /// Items are immutable; AddAttachment replaces an attachment by removing the old item
            /// and adding a new one.
            /// </summary>
            private readonly Control panel;

            public Control Panel
            {
                get { return panel; }
            }

            private readonly PanelAttachmentType type;

            public PanelAttachmentType Type
            {
                get { return type; }
            }

            private readonly object attachment;

            public object Attachment
            {
                get { return attachment; }
            }

            public PanelAttachmentItem(Control panel, PanelAttachmentType type, object attachment)
            {
                this.panel = panel;
                this.type = type;
                this.attachment = attachment;
            }
        }

        #endregion

        #region 统一消息处理

        /// <summary>
        /// 注册消息处理回调方法
        /// </summary>
        private void RegisterNotificationMethods()
        {
            INotificationService notificationService = Services.Get<INotificationService>();
            if (notificationService == null)
            {
                // Without a notification service no broadcast handlers are registered, and only
                // the operation-finished refresh stays active.
                return;
            }

            // 注册域根改变的处理方法
            notificationService.RegisterCall("PanelsRootItemsChanged", NotificationReasonCodes.RootItemsChanged,
                new Action<NotificationEventArgs>(RootItemsChangedNotification));

            // 注册更换语言的处理方法
            notificationService.RegisterCall("PanelsTranslateNotification",
                NotificationReasonCodes.LanguageChanged,
                new Action<NotificationEventArgs>(TranslateNotification));

            // 注册切换主题的处理方法
            notificationService.RegisterCall("PanelsThemeNotification",
                NotificationReasonCodes.ThemeChanged,
                new Action<NotificationEventArgs>(ThemeNotification));

            // 注册Panel内容刷新的处理方法
            notificationService.RegisterCall("PanelsContentNotification",
                NotificationReasonCodes.PanelContentChanged,
                new Action<NotificationEventArgs>(PanelContentNotification));
        }

        /// <summary>
        /// 监听域根改变时的处理方法
        /// </summary>
        /// <param name="args">事件参数</param>
        private void RootItemsChangedNotification(NotificationEventArgs args)
        {
            IDomainService domainService = Services.Get<IDomainService>();
            if (domainService == null)
            {
                return;
            }

            // Every folder view is checked against the new roots; if there are no roots, every
            // folder view is navigated away.
            IZenItem[] rootItems = domainService.GetRootItems();

            foreach (Control cc in panels)
            {
                IFolderView fileListView = cc as IFolderView;
                if (fileListView == null)
                {
                    continue;
                }

                // 判断当前文件夹是否被包含在任意新的根之下。是则不作改变，否则回到根节点。
                bool contains = false;
                for (int i = 0; i < rootItems.Length; i++)
                {
                    // A plain string prefix test; a view in a folder such as C:\Data\Logs stays in
                    // place when C:\Data is one of the roots.
                    if (fileListView.CurrentFolder.StartsWith(rootItems[i].FullPath))
                    {
                        contains = true;
                        break;
                    }
                }

                if (!contains)
                {
                    // Views outside every new root are sent to the fixed path given here rather
                    // than to one of the new roots.
                    fileListView.NavigateTo("\\\\");
                }
            }
        }

        /// <summary>
        /// 更换语言次时调用所有Panel的翻译方法
        /// </summary>
        /// <param name="args">事件参数</param>
        private void TranslateNotification(NotificationEventArgs args)
        {
            for (int i = 0; i < panels.Count; i++)
            {
                // The indexer reads the same list as panels[i]; panels that do not implement
                // ITranslatable are skipped.
                ITranslatable translatable = this[i] as ITranslatable;
                if (translatable != null)
                {
                    translatable.Translate();
                }
            }
        }

        /// <summary>
        /// 切换主题时调用所有Panel的ThemeChanged()方法
        /// </summary>
        /// <param name="args">事件参数</param>
        private void ThemeNotification(NotificationEventArgs args)
        {
            for (int i = 0; i < panels.Count; i++)
            {
                IThemeChangeSensitive changeSensitive = panels[i] as IThemeChangeSensitive;
                if (changeSensitive != null)
                {
                    changeSensitive.ThemeChanged();
                }
            }
        }

        /// <summary>
        /// 文件面板内容刷新时刷新所有Panel的内容
        /// </summary>
        /// <param name="args">事件参数</param>
        private void PanelContentNotification(NotificationEventArgs args)
        {
            for (int i = 0; i < panels.Count; i++)
            {
                // Only FilePanel instances are refreshed, and each one is refreshed whatever
                // folder it shows, unlike operation_Finished, which refreshes only matching
                // folders.
                FilePanel fileList = panels[i] as FilePanel;
                if (fileList != null)
                {
                    fileList.FileListView.RefreshContent();
                }
            }
        }

        #endregion
    }
}

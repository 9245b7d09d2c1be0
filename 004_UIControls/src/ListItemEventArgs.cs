/*
 * Event data for list item notifications: the base type carries only the item, and the derived
 * type adds the kind of statistics change and a numeric delta. Both are immutable once built,
 * exposing values only through getters.
 */
using System;

using Engine.DataItems;


namespace UIControls
{
    #region Event Args

    public class ListItemEventArgs : EventArgs
    {
        protected readonly IZenItem item;
        public ListItemEventArgs(IZenItem item)
        {
            this.item = item;
        }

        public IZenItem Item
        {
            get
            {
                return item;
            }
        }
    }   // ListItemEventArgs

    public class ListItemChangeEventArgs : ListItemEventArgs
    {
        private StatisticsChangeType changeType = StatisticsChangeType.Unknown;
        public StatisticsChangeType ChangeType
        {
            get
            {
                return changeType;
            }
        }

        private long delta = 0;
        public long Delta
        {
            get
            {
                return delta;
            }
        }

        public ListItemChangeEventArgs(IZenItem item, StatisticsChangeType changeType)
            : base(item)
        {
            this.changeType = changeType;
        }

        /// <summary>
        /// Chains to the two-argument constructor for the item and change type, then sets the
        /// delta; with the default it stays 0, as with that constructor.
        /// </summary>
        public ListItemChangeEventArgs(IZenItem item, StatisticsChangeType changeType, long delta = 0) : this(item, changeType)
        {
            this.delta = delta;
        }
    }   // class ListItemChangeEventArgs end

    #endregion
}

/*
 * Abstract base for change notifications, with two subclasses. A device change carries an action
 * and a path fixed at construction, while an association change carries no data.
 */
using System;
namespace Engine.WindowsChangeSource
{
    public abstract class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs()
        {

        }
    }
    public class DeviceChangeEventArgs : ChangeEventArgs
    {
        public DeviceActionType Action
        {
            get { return this.action; }
        }
        public string Path
        {
            get { return this.path; }
        }
        private readonly string path;

        /// <summary>
        /// The None initializer is always replaced by the constructor's action argument.
        /// </summary>
        private readonly DeviceActionType action = DeviceActionType.None;
        public DeviceChangeEventArgs(DeviceActionType action, string path)
        {
            this.action = action;
            this.path = path;
        }

    }
    public sealed class AssociationChangeEventArgs: ChangeEventArgs
    {
        public AssociationChangeEventArgs()
        {

        }
    }
}

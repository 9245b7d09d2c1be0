/*
 * Event argument type that carries no data, so only its type tells handlers what happened.
 */
using System;

namespace Engine.ApplicationUpdate
{
    public class UpdateStatusChangedEventArgs : EventArgs
    {
        public UpdateStatusChangedEventArgs()
        {

        }
    }
}

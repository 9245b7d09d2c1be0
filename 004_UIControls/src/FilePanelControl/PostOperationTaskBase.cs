/*
 * Base for tasks run after an operation: Start hands the owner control and operation to the
 * subclass's StartInternal, and IsReady stays false until a subclass sets it, since only derived
 * classes can write it.
 */
using System;
using System.Windows.Forms;
using Engine.Operations;

namespace UIControls.FilePanelControl
{
    public abstract class PostOperationTaskBase
    {
        public PostOperationTaskBase()
        { }

        public void Start(Control ownerControl, OperationBase operation)
        {
            StartInternal(ownerControl, operation);
        }

        private Boolean isReady = false;
        public Boolean IsReady
        {
            get { return isReady; }
            protected set
            {
                isReady = value;
            }
        }

        protected abstract void StartInternal(Control ownerControl, OperationBase operation);

    }// PostOperationTask
}

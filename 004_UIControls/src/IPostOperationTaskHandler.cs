/*
 * A single entry point for handing over a PostOperationTaskBase.
 */
using UIControls.FilePanelControl;

namespace UIControls
{
    public interface IPostOperationTaskHandler
    {
        void AddPostOperationTask(PostOperationTaskBase postOperationTask);
    }
}

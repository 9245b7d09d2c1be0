/*
 * Extends multi-item operations with a source/target item container, a matching progress type, and
 * separate progress snapshots for the item being read and the item being written. Task processors
 * report progress through the update overrides, which store item progress in the reading or
 * writing snapshot by pass name. EstimatedTime then combines the operation's byte totals with the
 * writing snapshot.
 */
using System;

using Engine.Tasks;

namespace Engine.Operations {
  /// <summary>
  /// Base class of operations which have source and target container.
  /// </summary>
  public abstract class MultiTargetOperationBase : MultiItemOperationBase {

    /// <summary>
    /// Item container (source, target)
    /// </summary>
    public new ItemContainerWithTargetItem Items {
      // The as cast yields null when the base container is of another type.
      get { return base.Items as ItemContainerWithTargetItem; }
    }

    /// <summary>
    /// Operation progress (counters, states, etc.)
    /// </summary>
    public new MultiTargetOperationProgress OperationProgress {
      get { return base.OperationProgress as MultiTargetOperationProgress; }
    }


    protected ItemProgress itemReading = new ItemProgress();
    /// <summary>
    /// Status of reading item
    /// </summary>
    public IItemProgress ItemReading {
      get { return this.itemReading; }
    }

    protected ItemProgress itemWriting = new ItemProgress();
    /// <summary>
    /// Status of writing item
    /// </summary>
    public IItemProgress ItemWriting {
      get { return this.itemWriting; }
    }

    public override TimeSpan EstimatedTime {
      get {

        if (this.StartTime > DateTime.Now) return base.EstimatedTime;
        if (this.State == OperationState.Finished) return TimeSpan.MinValue;

        // Adds the bytes already written of the current item, so the estimate moves during a large
        // item instead of only after it finishes.
        long doneWork = this.OperationProgress.DoneSize + (this.itemWriting == null ? 0 : this.itemWriting.SizeReady);
        long wholeWork = this.OperationProgress.FullSize;

        // The result is active time (elapsed minus paused) scaled by whole/done work: 10 s active
        // with 25 of 100 bytes done gives 40 s. Before any bytes count, the item ratio is used
        // instead, and with no progress at all MaxValue is returned.
        if (doneWork < 1 && this.Items.DoneItems.Count < 1) return TimeSpan.MaxValue;
        if (doneWork < 1) return TimeSpan.FromMilliseconds(
          (this.ElapsedTime.TotalMilliseconds - this.PauseTime.TotalMilliseconds)
            * this.Items.Count / this.Items.DoneItems.Count);

        return TimeSpan.FromMilliseconds(
          (this.ElapsedTime.TotalMilliseconds - this.PauseTime.TotalMilliseconds) * wholeWork / doneWork);
      }
    }

    protected override MultiItemOperationProgress CreateOperationProgress() {

      return new MultiTargetOperationProgress(this.Items);
    }

    protected override void UpdateOperationProgress_Set(IMultiTargetOperationProgressConsumable progress, TaskProcessContext context) {

      if (progress != null) this.OperationProgress.CopyFrom(progress);
    }

    protected override void UpdateOperationProgress_Consume(IMultiTargetOperationProgressConsumable progress, TaskProcessContext context) {

      if (progress != null) this.OperationProgress.ConsumeFrom(progress);
    }

    protected override void UpdateItemProgress(IItemProgress progress, TaskProcessContext context) {

      if (context == null || progress == null) return;

      // Progress from any other pass name is ignored.
      if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.ReadingPass") {
        this.itemReading.CopyFrom(progress);
      }

      if (context.ProcessingPass == "Engine.Operations.TaskProcessorPasses.WritingPass") {
        this.itemWriting.CopyFrom(progress);
      }
    }
  }
}

#region USING DIRECTIVES

using System;
using System.IO;

using Engine.DataItems;

#endregion

namespace Engine.Tasks {
  /// <summary>
  /// Provides task of creating an item.
  /// Checks if type of item supports ICreateable.
  /// </summary>
  /// <example>
  /// <code>
  /// IZenItem dirItem = new DirItem(@"C:\test\testdir");
  /// CreateTask aTask = new CreateTask(dirItem);
  /// aTask.TryDo();
  /// </code>
  /// </example>
  /// <example>
  /// <code>
  /// IZenItem dirItem = new DirItem(@"C:\test\testdir");
  /// CreateTask aTask = new CreateTask(dirItem);
  /// 
  /// if(aTask.CanDo()) {
  ///     IZenItem fileItem = new FileItem(@"C:\test\testdir\testfile.txt");
  ///     aTask.AddChildItem(fileItem);
  ///     aTask.TryDo(); // it will also create file item
  /// }
  /// </code>
  /// </example>
  public sealed class CreateTask : TaskBase, IHasItem {

    private IZenItem item;
    /// <summary>
    /// Item which is placed in object as Param.
    /// </summary>
    public IZenItem Item {
      get { return this.item; }
      set { this.item = value; }
    }

    /// <summary>
    /// Defines whether task should return problem
    /// if item already exists and cannot be created.
    /// Default true
    /// </summary>
    public bool DoReportErrorIfAlreadyExists {
      get { return this.doReportErrorIfAlreadyExists; }
      set { this.doReportErrorIfAlreadyExists = value; }
    }

    private bool doReportErrorIfAlreadyExists = true;

    /// <summary>
    /// Constructor
    /// </summary>
    public CreateTask()
      : base() {

      // Creating an item changes its parent, so problems are checked against the parent in the
      // tree.
      this.TreeAffectToCheck = Problems.TreeAffect.Parent;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="item">Object as Param</param>
    public CreateTask(IZenItem item)
      : this() {

      this.item = item;
    }

    protected override bool CanDoCore(out Problems.ProblemDescription problem) {

      problem = null;

      // A null item fails without a problem description, so callers get false with problem null.
      if (this.item == null) return false;

      ICreateable createableItem = this.item as ICreateable;
      if (createableItem == null) {

        // Items that cannot create themselves are reported with a problem naming this task and the
        // item.
        problem = new Problems.ProblemDescription("EvteVia.OfficialProblemType.ItemNotSupportsThisAction", this);
        problem.RelatedItem = this.item;

        return false;
      }
      else {
        return true;
      }
    }

    protected override bool TryDoCore(out Problems.ProblemDescription problem) {

      // CanDo is checked again here, so a task run without a prior CanDo call still fails cleanly
      // on a null or non-creatable item.
      if (!this.CanDo(out problem)) return false;

      ICreateable createableItem = this.item as ICreateable;

      if (createableItem.Create(this, out problem)) {
        this.Result = TaskResult.Successful;
        return true;
      }
      else {

        // this problem should be ignored
        if (!this.doReportErrorIfAlreadyExists
          && problem.ProblemType == "EvteVia.OfficialProblemType.ItemAlreadyExists") {

          this.Result = TaskResult.Successful;
          problem = null;
          return true;
        }
        else {
          return false;
        }
      }
    }
  }
}

using System;

using Engine.Tasks.TaskHandlers;

namespace Engine.Tasks.Problems
{
    using ProblemType = Type;

    /// <summary>
    /// Problems are identified by string, so every value must be unique; two equal strings could
    /// not be told apart.
    /// </summary>
    public static class ProblemTypes
    {
        /// <summary>
        /// Catch-all for a problem that matches no other type here.
        /// </summary>
        public const string UnknownProblem =
            "EvteVia.OfficialProblemType.UnknownProblem";


        // * Common Problems * //

        /// <summary>
        /// Something invalid characters presents.
        /// such as ":" in the name.
        /// </summary>
        public const string BadNameGiven =
            "EvteVia.OfficialProblemType.BadNameGiven";

        /// <summary>
        /// There is no enough space on the target drive.
        /// Give user the opportunity to prepare drive
        /// or choose another drive, or cancel operation.
        /// </summary>
        public const string NotEnoughSpace =
            "EvteVia.OfficialProblemType.NotEnoughSpace";


        // * Item Related Problems * //

        /// <summary>
        /// Item already exists.
        /// </summary>
        public const string ItemAlreadyExists =
            "EvteVia.OfficialProblemType.ItemAlreadyExists";

        /// <summary>
        /// Cannot find the item on its path.
        /// </summary>
        public const string ItemNotExists =
            "EvteVia.OfficialProblemType.ItemNotExists";

        /// <summary>
        /// Item is readonly and some write action denied.
        /// Give user the opportunity to ignore, skip, or change readonly.
        /// </summary>
        public const string ItemReadOnly =
            "EvteVia.OfficialProblemType.ItemReadOnly";

        /// <summary>
        /// ZC says: Parent must be exists to continue the job.
        /// Because it does not exists and ZC cannot create them.
        /// eg. If you use operations on \\ftpserver\path\. On you
        /// trying to write on \\ftpserver\path. Then ftpserver maybe
        /// don/t have a folder before /path. Or it will be different:
        /// backslash.
        /// </summary>
        public const string ParentNotExists =
            "EvteVia.OfficialProblemType.ParentNotExists";

        /// <summary>
        /// Opening for read failed; lack of read permission has its own type, NoPermissionToRead.
        /// </summary>
        public const string UnableToOpenForRead =
            "EvteVia.OfficialProblemType.UnableToOpenForRead";

        /// <summary>
        /// Opening for write failed; lack of write permission has its own type,
        /// NoPermissionToWrite.
        /// </summary>
        public const string UnableToOpenForWrite =
            "EvteVia.OfficialProblemType.UnableToOpenForWrite";

        /// <summary>
        /// Deletion failed; a permission refusal is NoPermissionToDelete instead.
        /// </summary>
        public const string UnableToDelete =
            "EvteVia.OfficialProblemType.UnableToDelete";

        /// <summary>
        /// Creation failed; a permission refusal is NoPermissionToCreate instead.
        /// </summary>
        public const string UnableToCreate =
            "EvteVia.OfficialProblemType.UnableToCreate";

        /// <summary>
        /// Listing a container's contents was refused, as distinct from opening a single item.
        /// </summary>
        public const string NoPermissionToListContainer =
            "EvteVia.OfficialProblemType.NoPermissionToListContainer";

        public const string NoPermissionToOpen =
            "EvteVia.OfficialProblemType.NoPermissionToOpen";

        public const string NoPermissionToRead =
            "EvteVia.OfficialProblemType.NoPermissionToRead";

        public const string NoPermissionToWrite =
            "EvteVia.OfficialProblemType.NoPermissionToWrite";

        public const string NoPermissionToDelete =
            "EvteVia.OfficialProblemType.NoPermissionToDelete";

        public const string NoPermissionToRename =
            "EvteVia.OfficialProblemType.NoPermissionToRename";

        public const string NoPermissionToMove =
            "EvteVia.OfficialProblemType.NoPermissionToMove";

        public const string NoPermissionToCreate =
            "EvteVia.OfficialProblemType.NoPermissionToCreate";

        /// <summary>
        /// The item does not support the requested action; OperationNotSupportsThisItem covers the
        /// operation side.
        /// </summary>
        public const string ItemNotSupportsThisAction =
            "EvteVia.OfficialProblemType.ItemNotSupportsThisAction";


        // * Operation Handling * //

        public const string OperationNotSupportsThisItem =
            "EvteVia.OfficialProblemType.OperationNotSupportsThisItem";
    }
}

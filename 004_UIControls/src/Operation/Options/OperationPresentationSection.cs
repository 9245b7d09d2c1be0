/*
 * Exposes operation progress-window options as a configuration section. The options live in an
 * OperationPresentationOptions object that is not serialized itself; each property reads and
 * writes it and marks the section dirty only on a real change. The serialization attributes write
 * a property only when it differs from its declared default. As an IPrivateOptionSource, the
 * section hands out the result of Clone on the wrapped options rather than the object it holds.
 */
using System;
using Engine.Configuration;
using System.ComponentModel;
using SerializableAttribute = Engine.Configuration.SerializableAttribute;

namespace UIControls.Operation.Options
{
    [ConfigurationSection(OwnTypeID, "v0.50")]
    public class OperationPresentationSection : ConfigSectionBase, Engine.Operations.Options.IPrivateOptionSource
    {
        public const string OwnTypeID = "Operation";

        /// <summary>
        /// Both constructors create this before any property is read, passing the section to it.
        /// </summary>
        [Serializable(SerializableAttribute.Serialize.Never)]
        private OperationPresentationOptions innerData;

        public OperationPresentationSection()
        {
            innerData = new OperationPresentationOptions(this);
        }

        public OperationPresentationSection(string id)
            : base(id)
        {
            innerData = new OperationPresentationOptions(this);
        }

        /// <summary>
        /// Written only when it is false, since true is its declared default.
        /// </summary>
        [Serializable(SerializableAttribute.Serialize.WhenNotDefault, AsAttribute = true)]
        [DefaultValue(true)]
        public bool DisplayOperationProgressFormByDefault
        {
            get { return innerData.DisplayOperationProgressForm; }
            set
            {
                if (innerData.DisplayOperationProgressForm == value)
                    return;

                innerData.DisplayOperationProgressForm = value;
                SetDirty();
            }
        }

        /// <summary>
        /// Written only when it is true, since false is its declared default.
        /// </summary>
        [Serializable(SerializableAttribute.Serialize.WhenNotDefault, AsAttribute = true)]
        [DefaultValue(false)]
        public bool PinOperationProgressFormByDefault
        {
            get { return innerData.PinOperationProgressForm; }
            set
            {
                if (innerData.PinOperationProgressForm == value)
                    return;

                innerData.PinOperationProgressForm = value;
                SetDirty();
            }
        }

        [Serializable(SerializableAttribute.Serialize.WhenNotDefault, AsAttribute = true)]
        [DefaultValue(true)]
        public bool DisplayOperationProgressFormMinimized
        {
            get { return innerData.MinimizeOperationProgressForm; }
            set
            {
                if (innerData.MinimizeOperationProgressForm == value)
                    return;

                innerData.MinimizeOperationProgressForm = value;
                SetDirty();
            }
        }

        [Serializable(SerializableAttribute.Serialize.WhenNotDefault, AsAttribute = true)]
        [DefaultValue("TimeSpan(0;0;1;0;0)")]
        public TimeSpan WaitTimeAfterOperationFinish_Problems
        {
            get { return innerData.WaitTimeAfterOperationFinish_Problems; }
            set 
            {
                // TimeSpan compares by value, so assigning an equal duration does not mark the
                // section dirty.
                if (innerData.WaitTimeAfterOperationFinish_Problems != value)
                {
                    innerData.WaitTimeAfterOperationFinish_Problems = value;
                    SetDirty();
                }
            }
        }

        [Serializable(SerializableAttribute.Serialize.WhenNotDefault, AsAttribute = true)]
        [DefaultValue("TimeSpan(0;0;0;0;0)")]
        public TimeSpan WaitTimeAfterOperationFinish_Success
        {
            get { return innerData.WaitTimeAfterOperationFinish_Success; }
            set
            {
                if (innerData.WaitTimeAfterOperationFinish_Success != value)
                {
                    innerData.WaitTimeAfterOperationFinish_Success = value;
                    SetDirty();
                }
            }
        }

        [Serializable(SerializableAttribute.Serialize.WhenNotDefault, AsAttribute = true)]
        [DefaultValue("TimeSpan(0;0;1;0;0)")]
        public TimeSpan WaitTimeAfterOperationFinish_ToolItem
        {
            get { return innerData.WaitTimeAfterOperationFinish_ToolItem; }
            set
            {
                if (innerData.WaitTimeAfterOperationFinish_ToolItem != value)
                {
                    innerData.WaitTimeAfterOperationFinish_ToolItem = value;
                    SetDirty();
                }
            }
        }

        #region Engine.Operations.Options.IPrivateOptionSource members

        /// <summary>
        /// The result of Clone is cast to OperationPresentationOptions before being returned as
        /// object.
        /// </summary>
        public object GetInstance()
        {
 	        return (OperationPresentationOptions)innerData.Clone();
        }

        /// <summary>
        /// When the instance is not a T, default(T) is returned: null for reference types, or false
        /// or zero for value types.
        /// </summary>
        public T GetInstance<T>()
        {
            object ret = GetInstance();
            if (ret is T)
                return (T)ret;

            return default(T);
        }

        #endregion
    }
}

using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Engine;
using Engine.Operations;

using Resources;

namespace UIControls.Operation
{
    /// <summary>
    /// Implements basic UI informations about a convert processor, and provides an event to notify changes in the informations.
    /// </summary>
    public abstract class ConvertProcessUIInfoBase : IComparable, ITranslatable
    {
        private readonly string id;
        private readonly Type processorType;

        private string text;
        private Image image = null;

        /// <summary>
        /// Backing delegate for Changed. It is null while no handler is subscribed.
        /// </summary>
        private ConvertProcessUIInfoChanged changed;


        /// <summary>
        /// Creates a new <see cref="ConvertProcessUIInfoBase"/> instance.
        /// </summary>
        /// <param name="processorType">The processor type to which the informations belongs.</param>
        /// <exception cref="ArgumentException">The processorType isn't registered in the ConvertOperation.</exception>
        public ConvertProcessUIInfoBase(Type processorType)
        {
            // Checked before any field is set, so an instance never exists for an unregistered
            // processor type and ID always comes from the registry.
            if (!ConvertOperation.IsRegistered(processorType)) throw new ArgumentException("Invalid processor type. The processor must be registered in the ConvertOperation.", "processorType");
            this.processorType = processorType;
            this.id = ConvertOperation.GetProcessorID(processorType);
        }


        /// <summary>
        /// Creates a new UI instance for the given <see cref="ConvertOperationProcessorBase"/> type.
        /// </summary>
        /// <param name="processor">The <see cref="ConvertOperationProcessorBase"/> for which the UI will be created.</param>
        /// <exception cref="ArgumentException">The given UI type is invalid for the UI.</exception>
        public abstract ConvertProcessUIBase CreateUI(ConvertOperationProcessorBase processor);


        #region Properties

        /// <summary>
        /// Gets the unique ID of the processor.
        /// </summary>
        public string ID
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the type of the processor to which the informations belongs.
        /// </summary>
        public Type ProcessorType
        {
            get { return processorType; }
        }


        /// <summary>
        /// Gets or sets the text which describes the processor.
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }

            protected set
            {
                // Assigning the same text again raises no event, so listeners hear only real
                // changes.
                if (text != value)
                {
                    text = value;

                    FireChanged(new ConvertProcessUIInfoChangedEventArgs(ConvertProcessUIInfoChangeType.TextChanged));
                }
            }
        }

        /// <summary>
        /// Gets or sets the image which represents the processor.
        /// </summary>
        public Image Image
        {
            get
            {
                return image;
            }

            protected set
            {
                // Images are compared by reference. A different Image object with the same pixels
                // still raises ImageChanged.
                if (image != value)
                {
                    image = value;

                    FireChanged(new ConvertProcessUIInfoChangedEventArgs(ConvertProcessUIInfoChangeType.ImageChanged));
                }
            }
        }

        #endregion



        #region Events

        /// <summary>
        /// Occurs when informations about the processor was changed.
        /// </summary>
        public event ConvertProcessUIInfoChanged Changed
        {
            add
            {
                ConvertProcessUIInfoChanged snapshot;
                ConvertProcessUIInfoChanged original;
                do
                {
                    // Snapshot the current list, build a new combined delegate, and publish it
                    // only if no other thread replaced the list meanwhile; otherwise retry with
                    // the fresh value. This keeps concurrent subscriptions from losing each other
                    // without taking a lock.
                    snapshot = changed;
                    ConvertProcessUIInfoChanged updated = (ConvertProcessUIInfoChanged)Delegate.Combine(snapshot, value);
                    original = Interlocked.CompareExchange(ref changed, updated, snapshot);
                }
                while (original != snapshot);
            }

            remove
            {
                ConvertProcessUIInfoChanged snapshot;
                ConvertProcessUIInfoChanged original;
                do
                {
                    // Same compare-and-swap retry as in add. Delegate.Remove returns null when the
                    // last handler goes, so the field returns to null.
                    snapshot = changed;
                    ConvertProcessUIInfoChanged updated = (ConvertProcessUIInfoChanged)Delegate.Remove(snapshot, value);
                    original = Interlocked.CompareExchange(ref changed, updated, snapshot);
                }
                while (original != snapshot);
            }
        }

        /// <summary>
        /// Fires the Changed event.
        /// </summary>
        protected void FireChanged(ConvertProcessUIInfoChangedEventArgs args)
        {
            if (changed != null)
                this.changed(this, args);
        }

        #endregion



        /// <summary>
        /// Does nothing by default. Derived classes override it to set Text and Image for the
        /// current language.
        /// </summary>
        public virtual void Translate() { }
        public int CompareTo(object obj)
        {
            // Null and objects that are not ConvertProcessUIInfoBase return -1, so this instance
            // sorts before them.
            if (obj == null) return -1;
            if (object.ReferenceEquals(this, obj)) return 0;

            ConvertProcessUIInfoBase info = obj as ConvertProcessUIInfoBase;
            if (info == null) return -1;

            // Steps are ordered by display text using the current culture's string comparison.
            // Text changes after Translate can therefore reorder a sorted list.
            return this.text.CompareTo(info.Text);
        }
    }
}

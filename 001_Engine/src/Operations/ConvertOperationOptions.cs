/*
 * Holds convert settings, a default processor and existing-item options on top of the item filter,
 * together with a configuration section that persists the default processor. The section owns an
 * inner options object that links back to the section, and it hands out copies through
 * GetInstance. Each copy keeps that link, so calling SetAsDefault on a copy writes its
 * DefaultProcessor into the section. The section marks itself dirty only when the stored value
 * changes, and existing-item options are never written back.
 */
namespace Engine.Operations
{
    using Engine.Configuration;
    using Engine.Operations.Options;

    public class ConvertOperationOptions : MultiItemOperationOptions, IDefaultOptionSetter
    {
        private string defaultProcessor;
        private ExistingItemOptions existingOptions = new ExistingItemOptions();
        /// <summary>
        /// Section that SetAsDefault writes to; when it is null, SetAsDefault does nothing.
        /// </summary>
        private readonly ConvertOperationOptionsSection defaultInstance;

        public string DefaultProcessor
        {
            get { return defaultProcessor; }
            set { defaultProcessor = value; }
        }

        public ExistingItemOptions ExistingOptions
        {
            get { return existingOptions; }
        }

        internal ConvertOperationOptions(ConvertOperationOptionsSection defaultInstance)
        {
            this.defaultInstance = defaultInstance;
        }

        protected override void CopyFrom(OperationOptionsBase otherOptions)
        {
            base.CopyFrom(otherOptions);
            var other = otherOptions as ConvertOperationOptions;
            if (other != null)
            {
                this.defaultProcessor = other.defaultProcessor;
                // Copied into this object's own instance, so the reference returned by
                // ExistingOptions stays the same.
                this.existingOptions.CopyFrom(other.existingOptions);
            }
        }

        public override object GetInstance()
        {
            var result = new ConvertOperationOptions(defaultInstance);
            result.CopyFrom(this);
            return result;
        }

        public void SetAsDefault()
        {
            if (defaultInstance == null)
                return;                        
            defaultInstance.DefaultProcessor = DefaultProcessor;
        }
    }

    [ConfigurationSection(OwnTypeID, "v0.50")]
    internal class ConvertOperationOptionsSection : ConfigSectionBase, IPrivateOptionSource
    {
        public const string OwnTypeID = "ConvertOperationOptions";

        /// <summary>
        /// Not serialized itself; only DefaultProcessor is stored, and only when it is not null.
        /// </summary>
        [Serializable(SerializableAttribute.Serialize.Never)]
        private ConvertOperationOptions innerData;        

        public ConvertOperationOptionsSection()
        {
            ID = OwnTypeID;
            innerData = new ConvertOperationOptions(this);
        }

        [Serializable(SerializableAttribute.Serialize.WhenNotNull)]
        public string DefaultProcessor
        {
            get { return innerData.DefaultProcessor; }
            set
            {
                if (innerData.DefaultProcessor != value)
                {
                    innerData.DefaultProcessor = value;
                    SetDirty();
                }
            }
        }

        public object GetInstance()
        {
            return innerData.GetInstance();
        }

        /// <summary>
        /// Returns default(T) when the copy is not a T, so asking for an unrelated options class
        /// yields null.
        /// </summary>
        public T GetInstance<T>()
        {
            var data = GetInstance();
            if (data is T)
                return (T)data;
            return default(T);
        }        
    }
}

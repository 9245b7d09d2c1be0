/*
 * Base class for a configuration page control that tracks whether its settings have unsaved edits.
 * IsChanged raises Changed whenever it flips. When the control loads, it translates its text and
 * then fills its fields through ResetCore. Apply saves through ApplyCore and clears the flag only
 * on success. Reset reloads the values and clears the flag. Subclasses override the empty virtual
 * hooks to react to page navigation, form closing and context changes.
 */
#region ================== Namespaces

using System;
using System.Windows.Forms;
using Resources;
using Engine;
using Engine.Configuration;

#endregion

namespace UIControls.Configuration
{
    public class ConfigPanelBase : UserControl, ITranslatable
    {
        private string id;
        public string ID
        {
            get { return id; }
            protected set { id = value; }
        }

        private bool isChanged = false;
        public bool IsChanged
        {
            get { return isChanged; }
            protected set 
            { 
                // Changed fires only on a real transition. Setting true several times in a row
                // raises it once, until the flag is cleared again.
                if( isChanged != value ) 
                {
                    isChanged = value; 
                    FireChanged();
                }
            }
        }

        public event EventHandler Changed;
        private void FireChanged()
        {
            if( Changed != null ) Changed( this, EventArgs.Empty );
        }
        
        private ConfigUIContext context;
        public ConfigUIContext Context
        { 
            get { return context; } 
            set { context = value; }
        }

        public ConfigPanelBase()
        {            
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );
            Translate();
            // Unlike Reset, this initial load leaves IsChanged as it is.
            ResetCore();
        }

        public virtual bool CanApply()
        {
            return true;
        }

        public virtual bool CanLeave()
        {
            return true;
        }

        public void Apply()
        {
            // Trying to save the settings could throw an exception which would
            // crash the editor and possibly destroy the config file, so problems
            // when writing are ignored.
            try
            {
                // If ApplyCore returns false or throws, IsChanged stays true, so the page still
                // counts as having unsaved edits.
                if( ApplyCore() ) IsChanged = false;
            }
            catch
            {}
        }

        protected virtual bool ApplyCore()
        {
            return true;
        }
        
        public void Reset()
        {
            ResetCore();
            // The flag is cleared after ResetCore, so any change raised while a subclass refills
            // its controls is dropped.
            IsChanged = false;
        }

        protected virtual void ResetCore()
        {
        }
        
        public virtual void ArrivedPage()
        {
        }

        public virtual void LeftPage()
        {
        }

        public virtual void FormClosed()
        {
        }

        public virtual void ContextChanged()
        {
        }
        
        /// <summary>
        /// This always sends the ThemeChanged notification with the given data. When
        /// setThemeCustomizedFlag is true, it also sets ThemeCustomized on the "Global" config
        /// section.
        /// </summary>
        protected void DoThemeChangedNotification( bool setThemeCustomizedFlag = true, object data = null )
        {
            INotificationService ns = Services.Get<INotificationService>();
            ns.Notify( NotificationReasonCodes.ThemeChanged, data );

            if( setThemeCustomizedFlag )
            {
                IConfigService config = Services.Get<IConfigService>();
                GlobalSection global = config.FindSection<GlobalSection>( "Global" );
                global.ThemeCustomized = true;
            }
        }
        
        public virtual void Translate()
        {
        }
    }
}

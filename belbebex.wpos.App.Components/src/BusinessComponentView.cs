/*
 * Provides a base WinForms user control for business component views. Subclasses override it to
 * render a view object, report whether an update is needed and build the updated object. A
 * subclass calls SendConfig to raise ConfigurationChanging, and the event argument carries its
 * ComponentName to handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components
{
    // 营销，促销业务组件的父类
    public class BusinessComponentView : UserControl
    {
        /// <summary>
        /// Starts true, so a view counts as rendered until something sets IsRendered to false.
        /// </summary>
        private bool isRendered = true;
        public string ComponentName { get; set; }


        [Description("Fires when the user wants to change the configuration."), Browsable(true)]
        public event EventHandler<ConfigChangingEventArgs> ConfigurationChanging;

        protected virtual void SendConfig()
        {
            // Skips raising when no handler is attached; a null ComponentName is passed through as
            // it is.
            if (ConfigurationChanging != null)
            {
                ConfigurationChanging(this, new ConfigChangingEventArgs(ComponentName));
            }
        }


        public virtual void Render(IBusinessComponentViewObject vo)
        {
        }

        public virtual bool CheckForUpdate()
        {
            // The base answers true without inspecting anything, and subclasses override it to
            // give a real answer.
            return true;
        }

        public virtual IBusinessComponentViewObject GenerateUpdatedVO()
        {
            return null;
        }

        public virtual bool IsRendered
        {
            get
            {
                return isRendered;
            }
            set
            {
                isRendered = value;
            }
        }

        public virtual void SetViewCursor(Cursor cursor)
        {
            this.Cursor = cursor;
        }

    }
    public class ConfigChangingEventArgs : EventArgs
    {
        public string ComponentName { get; set; }
        public ConfigChangingEventArgs(string componentName)
        {
            this.ComponentName = componentName;
        }
    }
}

  /*
   * Event data that carries one object of any type, set once by the constructor and then only
   * readable through RefreshObject.
   */
  using System;

namespace belbebex.wpos.App.Components
{
    public class RefreshViewEventArgs : EventArgs
    {
        private object refreshObject;
        public object RefreshObject
        {
            get
            {
                return this.refreshObject;
            }
        }

        public RefreshViewEventArgs(object refreshObj)
        {
            this.refreshObject = refreshObj;
        }
    }
}

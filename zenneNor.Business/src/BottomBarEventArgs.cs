/*
 * Event data carrying one bottom-bar action, fixed at construction because the only public
 * constructor takes it and no setter exists.
 */
using System;

namespace zenneNor.Business
{
    public class BottomBarEventArgs : EventArgs
    {
        private BusinessEnums.BottomBarAction _action;

        public BusinessEnums.BottomBarAction Action
        {
            get { return _action; }
        }

        private BottomBarEventArgs()
        {
        }

        public BottomBarEventArgs(BusinessEnums.BottomBarAction action)
        {
            _action = action;
        }
    }
}

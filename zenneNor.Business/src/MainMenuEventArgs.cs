/*
 * Event data carrying one main-menu action, fixed at construction because the only public
 * constructor takes it and no setter exists.
 */
using System;

namespace zenneNor.Business
{
    public class MainMenuEventArgs : EventArgs
    {
        private BusinessEnums.MainMenuAction _action;

        public BusinessEnums.MainMenuAction Action
        {
            get { return _action; }
        }

        private MainMenuEventArgs()
        {
        }

        public MainMenuEventArgs(BusinessEnums.MainMenuAction action)
        {
            _action = action;
        }
    }
}

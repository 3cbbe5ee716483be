/*
 * Defines an EventArgs subclass that passes an id, an account record and a success flag to event
 * handlers.
 */
using System;

namespace NorbeRia.Tools
{
    public class MyEvents
    {
        #region EventsArgs

        public class ChooseAccountEventArgs : EventArgs
        {
            public int Id { get; set; }
            public Data.account Account { get; set; }
            public bool Success { get; set; }
        }

        #endregion EventsArgs
    }
}

/*
 * Holds data-only types with no behaviour. The nested class is a property bag of strings, plus an
 * int Active flag and a DateTime LastUsed; other code fills and reads it.
 */
using System;

namespace NorbeRia.Tools
{
    public class MyClasses
    {
        #region Class

        /// <summary>
        /// Active is an int rather than a bool, so callers compare it as a number.
        /// </summary>
        public class ClsFireBaseSharp
        {
            #region Properties

            public string ActivationKey { get; set; }
            public int Active { get; set; }
            public string Address { get; set; }
            public string Company { get; set; }
            public string Email { get; set; }
            public string Fax { get; set; }
            public DateTime LastUsed { get; set; }
            public string Mobile { get; set; }
            public string Notes { get; set; }
            public string Phone { get; set; }
            public string Website { get; set; }
            public string SerialKey { get; set; }
            public string Version { get; set; }

            #endregion Properties
        }

        #endregion Class
    }
}

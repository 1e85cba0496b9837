/*
 * Carries data to and from work run under a WaitWindow. The window and argument list are fixed at
 * construction, while Result can be set so the handler can hand back a value. The list is held by
 * reference, not copied.
 */
using System;
using System.Collections.Generic;

namespace POS
{
    public class WaitWindowEventArgs: EventArgs 
    {
        #region Constructor

        public WaitWindowEventArgs(WaitWindow GUI, List<object> args)
        {
            this._Window = GUI;
            this._Arguments = args;
        }

        #endregion

        #region Fields

        WaitWindow _Window;
        List<object> _Arguments;
        object _Result;

        #endregion

        #region Properties

        public WaitWindow Window
        {
            get { return this._Window; }
        }

        public List<object> Arguments
        {
            get { return this._Arguments; }
        }

        public object Result
        {
            get { return this._Result; }
            set { this._Result = value; }
        }


        #endregion
    }
}

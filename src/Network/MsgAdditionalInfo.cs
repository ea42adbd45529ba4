using System;
using UnityEngine;
using CppMsg;

namespace Network
{
    /// <summary>
    /// Please do not use this ,it's obsolete
    /// </summary>
    [Obsolete]
    class MsgAdditionalInfo
    {
        /// <summary>
        /// Marked obsolete; new code should not create this type.
        /// </summary>
        public MsgAdditionalInfo() { }
    };
}

/*
 * Exception carrying a message meant for the user; Caption is set on construction from the
 * engine's WixBundleName variable.
 */
using System;

namespace Torlatix.FlexiCaptureSdk.Setup.UI
{
    class UserMessageException : Exception
    {
        public string Caption { get; set; } = "";
        public UserMessageException(string message, Exception innerException = null) 
            : base(message, innerException)
        {
            Caption = App.Current.Engine.StringVariables["WixBundleName"];
        }
    }
}

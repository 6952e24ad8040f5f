using System;
using System.IO.Pipes;

namespace Torlatix.LicenseServer.Setup.UI
{
    /// <summary>
    /// Exception class for dispalying a message to a user in a message box
    /// </summary>
    class UserMessageException : Exception
    {
        public string Caption { get; set; } = "";

        /// <summary>
        /// The caption is always the bundle name taken from the engine.
        /// </summary>
        public UserMessageException(string message, Exception innerException = null) :
            base(message, innerException)
        {
            Caption = App.Current.Engine.StringVariables["WixBundleName"];
        }
    }

    /// <summary>
    /// Exception class for validation of user input data
    /// </summary>
    class InvalidParameterException : UserMessageException
    {
        string _param;
        string _value;
        string _valuesEnum;

        internal InvalidParameterException(string paramName, object paramValue, Exception innerException = null) : base("", innerException)
        {
            _param = paramName;
            // paramValue must not be null, since ToString is called on it.
            _value = paramValue.ToString();
            _valuesEnum = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of  InvalidParameterException class
        /// </summary>
        /// <param name="paramName">The name of parameter</param>
        /// <param name="paramValue">The value of parameter</param>
        internal InvalidParameterException(string paramName, object paramValue, string valuesEnum, Exception innerException = null) : base("", innerException)
        {
            _param = paramName;
            _value = paramValue.ToString();
            _valuesEnum = valuesEnum;
        }

        /// <summary>
        /// The message is built from the resource strings each time it is read; the list of allowed
        /// values is added only when one was given.
        /// </summary>
        public override string Message
        {
            get
            {
                if (!string.IsNullOrEmpty(_valuesEnum))
                    return string.Format(Resource.Invalid_Parameter_Value_Enum, _param, _valuesEnum, _value);

                return string.Format(Resource.Error_Invalid_Parameter_Value, _param, _value);
            }
        }

    }
}

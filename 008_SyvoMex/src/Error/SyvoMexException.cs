using System;

namespace SyvoMex.Error
{
    /// <summary>
    /// Exception class.
    /// </summary>
    public class SyvoMexException : Exception
    {
        #region Constants

        // The error message prefix (just in case you check the Message property 
        // in your code!!) Idiots.
        private const string MSG_SYVOMEX_NAME = "Exception caught by SyvoMexException.";

        // Unknown version.
        private const string UNKNOWN_VERSION   = "version_unknown_0.0.0.0";
        /// <summary>
        /// Fallback values stored by init() when reading the version or framework throws, so both
        /// properties are never left empty after construction.
        /// </summary>
        private const string UNKNOWN_FRAMEWORK = "framework_unknown_0.0.0.0";

        #endregion

        #region Members

        // The version of the runtime.
        private string m_version   = string.Empty;
        /// <summary>
        /// Both fields stay empty only until init() runs, and every constructor calls it.
        /// </summary>
        private string m_framework = string.Empty;

        // The error code.
        private uint m_errorCode = ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;

        #endregion

        #region CTOR's
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ex">An exception.</param>
        public SyvoMexException(Exception ex)
        : base(MSG_SYVOMEX_NAME, ex)
        {
            // Wrapping keeps the default error code ERR_UNHANDLED_EXCEPTION, and Message is always
            // the fixed prefix; the real cause is in InnerException.
            init();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="errorCode">An error code.</param>
        public SyvoMexException(uint errorCode)
        : base(ErrorServiceHandlerBase.getErrorMessage(errorCode))
        {
            // The message comes from the same code through the base constructor, so Message and
            // ErrorCode always match.
            m_errorCode = errorCode;

            init();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Retrieve the Version for this exception.
        /// </summary>
        /// <value>The version number.</value>
        public string Version
        {
            get
            {
                return m_version;
            }
        }

        /// <summary>
        /// Retrieve the Framework for this exception.
        /// </summary>
        /// <value>The framework.</value>
        public string Framework
        {
            get
            {
                return m_framework;
            }
        }

        /// <summary>
        /// Retrive the error code residing with this exception.
        /// </summary>
        /// <value>The err.</value>
        public uint ErrorCode
        {
            get
            {
                return m_errorCode;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize ardous variables.
        /// </summary>
        private void init()
        {
            // Any failure in either call replaces both values with the unknown pair, even if the
            // version was already read, so the two never come from different sources.
            try
            {
                m_version   = SyvoMex.Version.getVersion();
                m_framework = SyvoMex.Version.getFramework();
            }
            catch
            {
                m_version   = UNKNOWN_VERSION;
                m_framework = UNKNOWN_FRAMEWORK;
            }
        }

        #endregion
    }
}

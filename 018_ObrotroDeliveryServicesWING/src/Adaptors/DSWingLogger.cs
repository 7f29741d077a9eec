using Obrotro.DeliveryServices.Logging.Attributes;
using Obrotro.DeliveryServices.Logging.Common;
using System;
using Obrotro.DeliveryServices.WING.Helpers;

namespace Obrotro.DeliveryServices.WING.Adaptors
{
    /// <summary>
    /// Contains all the logic for logging messages in the WING library
    /// </summary>
    [LoggingConstantsClass]
    public class DSWingLogger
    {
        #region Private Constants

        private const short MissingWingConfigurationSectionCode = 12000;
        private const short InvalidWingConfigurationSectionCode = 12001;
        private const short WingConfigurationParsingErrorCode = 12002;

        #endregion

        #region Static variables

        /// <summary>
        /// Category number attached to every message this class writes to the log.
        /// </summary>
        [LoggingCategory("Delivery Services WING")]
        public static readonly short Category = 4;
        #endregion

        #region Private methods

        /// <summary>
        /// Adds a message to the logging pipeline.
        /// </summary>
        /// <param name="wingEventId">The id of the event to be logged.</param>
        /// <param name="messageType">Marks this message as informational, a warning or an error.</param>
        /// <param name="throwable">The exception to be logged (if any).</param>
        /// <param name="message">The log message to be added to the log.</param>
        internal static void LogWingMessage(short wingEventId, MessageType messageType, Exception throwable, string message)
        {
            // Forwards the event id, category, message type, exception and message straight to
            // Logger.LogMessage.
            Logger.LogMessage(wingEventId, Category, messageType, throwable, message);
        }
        #endregion

        #region Public API methods 

        public static void LogMissingWingConfigurationSection(string sectionName)
        {
            string message = DSWingLocaliser.MissingWingConfigurationSection(sectionName);
            // The missing-section and invalid-section errors log no exception; only the parsing
            // error passes its cause.
            Logger.LogMessage(MissingWingConfigurationSectionCode, Category, MessageType.Error, null, message);
        }

        public static void LogInvalidWingConfigurationSection(string sectionName)
        {
            string message = DSWingLocaliser.InvalidWingConfigurationSection(sectionName);
            Logger.LogMessage(InvalidWingConfigurationSectionCode, Category, MessageType.Error, null, message);
        }

        public static void LogWingConfigurationParsingError(string sectionName, Exception exception)
        {
            string message = DSWingLocaliser.WingConfigurationParsingError(sectionName, exception);
            Logger.LogMessage(WingConfigurationParsingErrorCode, Category, MessageType.Error, exception, message);
        }

        #endregion
    }
}

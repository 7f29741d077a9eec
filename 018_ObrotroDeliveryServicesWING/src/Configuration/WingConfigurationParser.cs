/*
 * Looks up the WING configuration section by name and builds a WingManager from it. A missing
 * section, a section of the wrong type and an exception while building the manager each get their
 * own error. Each error is logged through DSWingLogger and thrown as ConfigurationErrorsException
 * with localised text. The default section name is used when none is given.
 */
using System;
using System.Configuration;
using System.Reflection;
using Obrotro.DeliveryServices.Configuration.Helpers;
using Obrotro.DeliveryServices.Configuration.WING;
using Obrotro.DeliveryServices.WING.Adaptors;
using Obrotro.DeliveryServices.WING.Helpers;

namespace Obrotro.DeliveryServices.WING.Configuration
{
    public class WingConfigurationParser
    {
        private const string DefaultSectionName = "obrotro.deliveryservices/wing/wingConfigurations";
        private readonly string sectionName;

        public WingConfigurationParser(string sectionName = DefaultSectionName)
        {
            this.sectionName = sectionName;
        }

        /// <summary>
        /// The section lookup sits outside the try, so its errors are thrown as they are and are
        /// not reported again as parsing errors.
        /// </summary>
        public WingManager CreateWingManager()
        {
            WingConfigurationSectionHandler section = GetWingSectionElement();
            try
            {
                return new WingManager(section);
            }
            catch (Exception exception)
            {
                // Unwraps one TargetInvocationException level so the log and message name the real
                // cause. The thrown exception carries only that text, not the exception itself.
                var targetInvocationException = exception as TargetInvocationException;
                if (targetInvocationException != null)
                {
                    exception = targetInvocationException.InnerException ?? exception;
                }

                TraceHelper.Tracer.WriteError("Wing parsing error: {0}", exception);
                DSWingLogger.LogWingConfigurationParsingError(sectionName, exception);
                throw new ConfigurationErrorsException(DSWingLocaliser.WingConfigurationParsingError(sectionName, exception));
            }
        }

        public WingConfigurationSectionHandler GetWingSectionElement()
        {
            return GetConfigurationSection(sectionName);
        }

        /// <summary>
        /// A null section is reported as missing. A section of another type is reported as invalid.
        /// </summary>
        private static WingConfigurationSectionHandler GetConfigurationSection(string sectionName)
        {
            System.Configuration.ConfigurationSection configurationSection = ConfigurationUtil.GetSection(sectionName);
            if (configurationSection == null)
            {
                DSWingLogger.LogMissingWingConfigurationSection(sectionName);
                throw new ConfigurationErrorsException(DSWingLocaliser.MissingWingConfigurationSection(sectionName));
            }

            var section = configurationSection as WingConfigurationSectionHandler;
            if (section == null)
            {
                DSWingLogger.LogInvalidWingConfigurationSection(sectionName);
                throw new ConfigurationErrorsException(DSWingLocaliser.InvalidWingConfigurationSection(sectionName));
            }
            return section;
        }
    }
}

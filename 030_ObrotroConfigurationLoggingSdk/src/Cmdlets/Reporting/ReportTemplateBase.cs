namespace Obrotro.ConfigurationLogging.Sdk.Cmdlets.Reporting
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Base of the summary report template: collects the text that TransformText writes.
    /// </summary>
    public class HtmlSummaryReportTemplateBase
    {
        private StringBuilder generationEnvironment;
        private ToStringInstanceHelper toStringHelper = new ToStringInstanceHelper();

        /// <summary>
        /// Gets the text written so far.
        /// </summary>
        protected StringBuilder GenerationEnvironment
        {
            get { return this.generationEnvironment ?? (this.generationEnvironment = new StringBuilder()); }
        }

        /// <summary>
        /// Gets the helper that turns template values into text.
        /// </summary>
        public ToStringInstanceHelper ToStringHelper
        {
            get { return this.toStringHelper; }
        }

        /// <summary>
        /// Appends text to the output.
        /// </summary>
        public void Write(string textToAppend)
        {
            this.GenerationEnvironment.Append(textToAppend);
        }

        /// <summary>
        /// Turns values into text in the invariant culture; a missing value gives empty text.
        /// </summary>
        public class ToStringInstanceHelper
        {
            public string ToStringWithCulture(object objectToConvert)
            {
                IFormattable formattable = objectToConvert as IFormattable;
                if (formattable != null)
                {
                    return formattable.ToString(null, CultureInfo.InvariantCulture);
                }

                return objectToConvert == null ? string.Empty : objectToConvert.ToString();
            }
        }
    }

    /// <summary>
    /// Base of the details report template; it writes the same way as the summary's.
    /// </summary>
    public class HtmlDetailsReportTemplateBase : HtmlSummaryReportTemplateBase
    {
    }
}

using System.IO;
using System.Web.UI;
using System.Web.Mvc;

namespace Obrotro.Web.AuthControllers.Helpers
{
    /// <summary>
    /// Implements a view that disables buffering of output.  This is important
    /// for bidirectional authentication, which requires the authentication headers
    /// to be returned before the client is passed the contents of the authentication
    /// form.
    /// </summary>
    public abstract class ProxyFormsViewBase<T> : ViewPage<T>
    {
        /// <summary>
        /// Sets to headers to indicate streaming
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(System.EventArgs e)
        {
            // Disable buffering of response
            Response.BufferOutput = false;

            // The view output is XML, so the content type is set before unbuffered output starts
            // to send headers.
            Response.ContentType = "application/xml";

            // Call the base implementation
            base.OnLoad(e);
        }

        /// <summary>
        /// Renders the view and writes the trimmed output.
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // The page is rendered to a string first so leading and trailing whitespace can be
            // trimmed; text before an XML declaration makes the document invalid.
            using (HtmlTextWriter renderTempWriter = new HtmlTextWriter(new StringWriter()))
            {
                base.Render(renderTempWriter);
                string renderString = renderTempWriter.InnerWriter.ToString();
                writer.Write(renderString.Trim());
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Obrotro.DeliveryServices.Authentication.Explicit.Core.Interfaces;
using Obrotro.DeliveryServices.Diagnostics;
using Obrotro.DeliveryServices.Mvc.Controllers.ActionResults;
using Obrotro.DeliveryServices.ServiceLocator;

namespace Obrotro.DeliveryServices.Authentication.Explicit.Core.MvcHelpers.Attributes
{
    /// <summary>
    /// This attribute is applied to controller methods which require access 
    /// to the explicit authentication mechanism. 
    /// </summary>
    /// <remarks>Note that any class which overrides OnActionExecuting needs to call
    ///          base.OnActionExecuting(filterContext) for the logic to be invoked
    /// </remarks>
    [Localizable( false )]
    [AttributeUsage( AttributeTargets.Method, AllowMultiple = false, Inherited = false )]
    public class ExplicitLogicConsumerAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// The key in session state retrieved when the AuthenticationStateKey is set.
        /// </summary>
        public static readonly string ExplicitLogicSessionKey = @"ObrotroAuth:ExplicitLogic";

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExplicitLogicConsumerAttribute()
        {
            this.FromSession = false;
        }

        /// <summary>
        /// Indicates whether the logic should be pulled from session state or recreated.
        /// </summary>
        /// <remarks>This should only be indicated when the consuming action is able to 
        ///          guarantee that the shared state is established in session via the 
        ///          ExplicitStateAttribute. Otherwise the attribute should not be used.
        /// </remarks>
        public bool FromSession { get; set; }


        /// <inheritdoc />
        public override void OnActionExecuting( ActionExecutingContext filterContext )
        {
            IExplicitLogicConsumer consumer = filterContext.Controller as IExplicitLogicConsumer;
            if ( consumer == null )
            {
                TraceHelper.Tracer.WriteError( "Misconfigured controller, not IExplicitLogicConsumer: {0}", filterContext.Controller.GetType().Name );
                // Setting a result here stops the action, since the controller has no property to
                // receive the logic.
                EndSession( filterContext, HttpStatusCode.InternalServerError, "Controller does not implement IExplicitLogicConsumer");
            }
            else
            {
                IExplicit logic = null;
                if ( this.FromSession )
                {
                    TraceHelper.Tracer.WriteVerbose( "ExplicitLogicConsumer: from session" );
                    HttpSessionStateBase session = filterContext.HttpContext.Session;
                    if ( session != null )
                    {
                        // The "as" cast yields null for a missing entry or a value of any other
                        // type, and both cases lead to ending the session below.
                        logic = session[ExplicitLogicSessionKey] as IExplicit;
                    }

                    // Expecting this to be supplied via the state attribute on the same method
                    if ( logic == null )
                    {
                        TraceHelper.Tracer.WriteError( Tracer.FormatSupportMessage( "No explict authentication session state found for request. " +
                                                                                    "Session state is invalid session will be ended." ) );
                        // BadRequest rather than a server error, because a session without the
                        // logic means the client skipped the step that stores it, not a fault in
                        // the configuration.
                        EndSession( filterContext, HttpStatusCode.BadRequest, "ExplicitLogicConsumer: no logic found" );
                    }
                }
                else // Create from configured factory
                {
                    TraceHelper.Tracer.WriteVerbose( "ExplicitLogicConsumer: from route data" );
                    // With no registered factory this returns null instead of throwing, which is
                    // why the null check that follows is needed.
                    ExplicitFactory factory = ServiceLocation.GetInstanceOrDefault<ExplicitFactory>();
                    if ( factory == null )
                    {
                        TraceHelper.Tracer.WriteError( Tracer.FormatSupportMessage( "Explicit authentication configuration not found, ending session. Verify StoreFront configuration." ) );
                        EndSession( filterContext, HttpStatusCode.InternalServerError, "Missing ExplicitFactory" );
                    }
                    else
                    {
                        TraceHelper.Tracer.WriteVerbose( "ExplicitLogicConsumer: creating" );
                        // A new instance is created on each request when not reading from session,
                        // so no state carries over between actions.
                        logic = factory.CreateInstance();
                    }
                }
                TraceHelper.Tracer.WriteVerbose( "ExplicitLogicConsumer: setting on controller" );
                // Runs after every error branch as well, so the controller can receive null here;
                // the filter result set by EndSession stops the action from running with it.
                consumer.ExplicitLogic = logic;
            }

            // Called on every path, including the error ones, so any base filter logic still runs
            // once the result has been set.
            base.OnActionExecuting( filterContext );
        }

        /// <summary>
        /// While we are in an error state clear out the session. 
        /// </summary>
        /// <param name="filterContext">
        /// The controller context in which the error state was detected.
        /// </param>
        /// <param name="status">
        /// Status code for the action result.
        /// </param>
        /// <param name="message">
        /// Additional message to include with the result.
        /// </param>
        /// <remarks>
        /// Applications expect a call to clear the authentication 
        /// state key to send them back to the main page and start over for any actions that return 
        /// we should automatically clear the state key and not need to bother the controller.
        /// </remarks>
        private static void EndSession( ActionExecutingContext filterContext, HttpStatusCode status, string message )
        {
            // preempt any further action by the controller. 
            filterContext.Result = string.IsNullOrEmpty( message ) ?
                new HttpStatusActionResult( status ) :
                new HttpStatusActionResult( status, message );

            // Session can be null when session state is disabled for the request; the result is
            // still set and only the clearing is skipped.
            HttpSessionStateBase session = filterContext.HttpContext.Session;
            if ( session != null )
            {
                // Clear empties the items immediately, for the rest of this request, while Abandon
                // only takes effect once the request ends.
                session.Clear();
                session.Abandon();
            }
        }


        /// <inheritdoc />
        public override bool Equals( object obj )
        {
            var other = obj as ExplicitLogicConsumerAttribute;
            if ( other == null ) 
            {
                return false;
            }

            // Order and FromSession are the only configurable values, so two instances that match
            // on both behave the same way.
            if ( this.Order != other.Order )
            {
                return false;
            }
            if ( this.FromSession != other.FromSession )
            {
                return false;
            }
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The shift moves the FromSession bit away from the low bits of Order. For example,
            // Order 1 with FromSession true gives 1 ^ 256 = 257.
            return ( this.Order.GetHashCode() ) ^
                   ( this.FromSession.GetHashCode() << 8 );
        }
    }
}

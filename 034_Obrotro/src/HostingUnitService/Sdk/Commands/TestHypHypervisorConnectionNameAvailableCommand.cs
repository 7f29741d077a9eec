/*
 * Cmdlet that checks whether hypervisor connection names are free. It collects every piped name
 * first and asks the service about all of them in one call. BeginProcessing creates the list,
 * Process appends each input's names, and EndProcessing calls the proxy. EndProcessing then writes
 * one NameAvailability per name, pairing names and returned flags by position. A non-success
 * status or an exception from the call ends the command with a terminating error.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Management.Automation;

    using Obrotro.Host.Sdk;
    using Obrotro.Host.Sdk.Utility;
    using Obrotro.Host.Sdk.Cmdlets;
    using System.Collections;

    [Cmdlet(VerbsDiagnostic.Test, "HypHypervisorConnectionNameAvailable")]
    [OutputType(typeof(NameAvailability))]
    public class TestHypHypervisorConnectionNameAvailableCommand : WcfCmdletBase
    {
        /// <summary>
        /// Each array element must be 1 to 64 characters long and must not contain any of the
        /// listed characters. The nested attribute applies the character check to every element.
        /// </summary>
        [Parameter(Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true)]
        [ValidateCharactersEnumerated(@"\/;:#.*?=<>|[]()""'")]
        [ValidateLength(1,64)]
        public string[] HypervisorConnectionName { get; set; }

        /// <summary>
        /// Recreated in BeginProcessing, so names do not carry over between pipeline runs.
        /// </summary>
        private List<string> names;
        protected override void BeginProcessing()
        {
            names = new List<string>();
            base.BeginProcessing();
        }

        protected override ReturnRecord Process()
        {
            // Duplicates are kept, so a name piped twice is sent twice and reported twice.
            names.AddRange(this.HypervisorConnectionName);
            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        protected override void EndProcessing()
        {
            try
            {
                bool[] result;
                ReturnRecord record = Proxy.TestHypervisorConnectionNameAvailable(out result, names.ToArray());
                if(record.Matches(HostStatus.Success))
                {
                    IEnumerator<string> nameEnumerator = names.GetEnumerator();
                    // The array's enumerator is non-generic, so each Current must be cast to bool
                    // below.
                    IEnumerator boolResult = result.GetEnumerator();

                    // Stops at the shorter sequence, so if fewer flags come back than names, the
                    // extra names produce no output.
                    while (nameEnumerator.MoveNext() && boolResult.MoveNext())
                    {
                        NameAvailability na = new NameAvailability
                        {
                            Name = nameEnumerator.Current,
                            Available = (bool)boolResult.Current
                        };
                        
                        this.WriteObject(na);
                    }
                }
                else
                {
                    // Any non-success status from the service ends the command instead of yielding
                    // partial results.
                    ThrowTerminatingError(CreateErrorRecordForReturnRecord(record));
                }
            }
            catch(CommunicationException e)
            {
                // Communication failures get their own return code, separate from other
                // exceptions.
                ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(e, ReturnCode.CommunicationError));
            }
            catch (Exception e)
            {
                ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(e, ReturnCode.ExceptionThrown));
            }
            // Reached only when no terminating error was thrown above.
            base.EndProcessing();
        }

        /// <summary>
        /// Lets a character check apply to arrays: ValidateEnumeratedArgumentsAttribute calls
        /// ValidateElement once for each element, and each call is passed to a wrapped
        /// ValidateCharactersAttribute.
        /// </summary>
        [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
        public sealed class ValidateCharactersEnumeratedAttribute : ValidateEnumeratedArgumentsAttribute
        {
            private readonly ValidateCharactersAttribute master;
            public ValidateCharactersEnumeratedAttribute(string invalidCharacters)
            {
                this.master = new ValidateCharactersAttribute(invalidCharacters);
            }

            /// <summary>
            /// Exposes the character list held by the wrapped attribute.
            /// </summary>
            public string InvalidCharacters
            {
                get
                {
                    return this.master.InvalidCharacters;
                }

            }

            protected override void ValidateElement(object arguments)
            {
                this.master.Validation(arguments);
            }
        }
    }
}

/*
 * Implements Test-HypHostingUnitNameAvailable, which reports for each given name whether a hosting
 * unit can take it. Process gathers names from every pipeline record, and EndProcessing sends them
 * to the proxy in one batch. EndProcessing then pairs each name with its returned flag and writes
 * a NameAvailability per pair. A nested attribute applies character validation to each element of
 * the name array.
 */
namespace Obrotro.HostingUnitService.Sdk.Commands
{
    using Obrotro.Host.Sdk;
    using Obrotro.Host.Sdk.Cmdlets;
    using Obrotro.Host.Sdk.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management.Automation;
    using System.ServiceModel;

    [OutputType(new Type[] { typeof(NameAvailability) }), Cmdlet("Test", "HypHostingUnitNameAvailable")]
    public class TestHypHostingUnitNameAvailableCommand : WcfCmdletBase
    {
        // Created in BeginProcessing and filled by Process. It keeps input order and duplicates,
        // which the positional pairing with the result flags relies on.
        private List<string> names;

        // Each name must be 1 to 64 characters long (0x40) and contain none of the listed
        // characters, checked element by element.
        [ValidateCharactersEnumerated(@"\/;:#.*?=<>|[]()""'"), Parameter(Mandatory=true, ValueFromPipeline=true, ValueFromPipelineByPropertyName=true), ValidateLength(1, 0x40)]
        public string[] HostingUnitName { get; set; }

        protected override void BeginProcessing()
        {
            this.names = new List<string>();
            base.BeginProcessing();
        }

        protected override void EndProcessing()
        {
            try
            {
                bool[] flagArray;
                // One proxy call covers every name collected across all pipeline records.
                ReturnRecord record = base.Proxy.TestHostingUnitNameAvailable(out flagArray, this.names.ToArray());
                if (record.Matches(HostStatus.Success))
                {
                    List<string>.Enumerator enumerator = this.names.GetEnumerator();
                    IEnumerator enumerator2 = flagArray.GetEnumerator();
                    // Pairing stops at the shorter sequence. For example, three names with two
                    // flags write only two results.
                    while (enumerator.MoveNext() && enumerator2.MoveNext())
                    {
                        NameAvailability sendToPipeline = new NameAvailability {
                            Name = enumerator.Current,
                            Available = (bool) enumerator2.Current
                        };
                        base.WriteObject(sendToPipeline);
                    }
                }
                else
                {
                    // A failed batch ends the cmdlet with a terminating error, and no result
                    // objects are written.
                    base.ThrowTerminatingError(WcfCmdletBase.CreateErrorRecordForReturnRecord(record));
                }
            }
            catch (CommunicationException exception)
            {
                base.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception, ReturnCode.CommunicationError, ErrorCategory.NotSpecified, null));
            }
            catch (Exception exception2)
            {
                base.ThrowTerminatingError(SdkErrorRecord.CreateErrorRecord(exception2, ReturnCode.ExceptionThrown, ErrorCategory.NotSpecified, null));
            }
            base.EndProcessing();
        }

        // Only collects names; nothing is sent until EndProcessing.
        protected override ReturnRecord Process()
        {
            this.names.AddRange(this.HostingUnitName);
            return ReturnRecord.CreateRecord(ReturnCode.Success);
        }

        // Wraps ValidateCharactersAttribute so its check runs on each element of an enumerated
        // argument rather than on the array as a whole.
        [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
        public sealed class ValidateCharactersEnumeratedAttribute : ValidateEnumeratedArgumentsAttribute
        {
            private readonly ValidateCharactersAttribute master;

            public ValidateCharactersEnumeratedAttribute(string invalidCharacters)
            {
                this.master = new ValidateCharactersAttribute(invalidCharacters);
            }

            public string InvalidCharacters
            {
                get
                {
                    return this.master.InvalidCharacters;
                }
            }

            /// <summary>
            /// Called once per element; the wrapped attribute's Validation method performs the
            /// check.
            /// </summary>
            protected override void ValidateElement(object arguments)
            {
                this.master.Validation(arguments);
            }
        }
    }
}

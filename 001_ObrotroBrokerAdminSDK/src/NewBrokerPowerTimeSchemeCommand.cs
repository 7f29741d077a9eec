namespace Obrotro.Broker.Admin.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Management.Automation;
        
    
    /// <summary>
    /// <para>Creates a power management time scheme.</para>
    /// <para>This cmdlet creates a power management time scheme.</para>
    /// <example><code>New-BrokerPowerTimeScheme -Name WeekDays -DaysOfWeek Weekdays -PeakHours (0,0,0,0,1,1,1,1,1,1,1,1,1,1,1,1,0,0,0,0,0,0,0,0) -PoolSize (0,0,0,0,0,1,3,5,7,8,9,10,11,12,14,16,12,0,0,0,0,0,0,0) -PoolUsingPercentage $false -DesktopGroupUid 2</code><para>This command creates a weekday power management time scheme where the desktop group is scaled down outside of peak hours. In peak hours the desktop group is scaled up. Pool size is set to a fixed number.</para></example>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("C:\\tc\\work\\630a105b56634a2c\\buck-out\\gen\\Brokering\\Broker\\Components\\Broker\\SDK\\BrokerSnapin\\snapin-gen__srcs\\SdkGenerator.dll", "7.42.0.0")]
    [CmdletAttribute(VerbsCommon.New, "BrokerPowerTimeScheme")]
    [OutputTypeAttribute(typeof(PowerTimeScheme))]
    public class NewBrokerPowerTimeSchemeCommand : LoggingCmdletBase
    {
        private TimeSchemeDays valueDaysOfWeek;
        private bool setDaysOfWeek;
        private int valueDesktopGroupUid;
        private bool setDesktopGroupUid;
        private string valueDisplayName;
        private bool setDisplayName;
        private string valueName;
        private bool setName;
        private bool[] valuePeakHalfHours;
        private bool setPeakHalfHours;
        private bool[] valuePeakHours;
        private bool setPeakHours;
        private int[] valuePoolSize;
        private bool setPoolSize;
        private int[] valuePoolSizeHalfHours;
        private bool setPoolSizeHalfHours;
        private bool? valuePoolUsingPercentage;
        private bool setPoolUsingPercentage;
    
        
        public NewBrokerPowerTimeSchemeCommand() : 
                base()
        {
        }
    
        /// <summary>
        /// <para type="description">The common scheduling pattern of the time scheme.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public TimeSchemeDays DaysOfWeek
        {
            get
            {
                return this.valueDaysOfWeek;
            }
            set
            {
                valueDaysOfWeek = value;
                setDaysOfWeek = true;
            }
        }
        
        /// <summary>
        /// <para type="description">The uid of the desktop group to link the time scheme to.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=true, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        public int DesktopGroupUid
        {
            get
            {
                return this.valueDesktopGroupUid;
            }
            set
            {
                valueDesktopGroupUid = value;
                setDesktopGroupUid = true;
            }
        }
        
        
        /// <summary>
        /// <para type="description">Text to be displayed to a user. Can be localized.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        [ValidateNotNullOrEmpty]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        
        public string DisplayName
        {
            get
            {
                return this.valueDisplayName;
            }
            set
            {
                valueDisplayName = value;
                setDisplayName = true;
            }
        }
        
        /// <summary>
        /// <para type="description">The unique name for this time scheme.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=true, Position=1, ValueFromPipeline=false, ValueFromPipelineByPropertyName=true)]
        [ValidateNotNullOrEmpty]
        [ValidateCharacters("")]
        [ValidateLength(1, 64)]
        
        public string Name
        {
            get
            {
                return this.valueName;
            }
            set
            {
                valueName = value;
                setName = true;
            }
        }
        
        /// <summary>
        /// <para type="description">Array of 48 bool values, one for each half hour in 24 hours. The first bool is for the period from midnight to 00:30.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        public bool[] PeakHalfHours
        {
            get
            {
                return this.valuePeakHalfHours;
            }
            set
            {
                valuePeakHalfHours = value;
                setPeakHalfHours = true;
            }
        }
        
        /// <summary>
        /// <para type="description">Array of 24 bool values, one for each hour in 24 hours. The first bool is for the period from midnight to 1 am.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        public bool[] PeakHours
        {
            get
            {
                return this.valuePeakHours;
            }
            set
            {
                valuePeakHours = value;
                setPeakHours = true;
            }
        }
        
        /// <summary>
        /// <para type="description">Array of 24 int values, one for each hour in 24 hours. The first int is for the period from midnight to 1 am.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        public int[] PoolSize
        {
            get
            {
                return this.valuePoolSize;
            }
            set
            {
                valuePoolSize = value;
                setPoolSize = true;
            }
        }
        
        /// <summary>
        /// <para type="description">If PoolUsingPercentage is false, then PoolSize defines the number of desktops to scale to. If PoolUsingPercentage is true, then PoolSize defines the percentage of desktops to scale to. In this case, values should only range from 0 to 100.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        public int[] PoolSizeHalfHours
        {
            get
            {
                return this.valuePoolSizeHalfHours;
            }
            set
            {
                valuePoolSizeHalfHours = value;
                setPoolSizeHalfHours = true;
            }
        }
        
        /// <summary>
        /// <para type="description">If this is true then the value in PoolSize defines a percentage of desktops in the pool. If this is False then the value in PoolSize defines the number of desktops in the pool.</para>
        /// </summary>
        [ParameterAttribute(Mandatory=false, ValueFromPipelineByPropertyName=true)]
        public bool? PoolUsingPercentage
        {
            get
            {
                return this.valuePoolUsingPercentage;
            }
            set
            {
                valuePoolUsingPercentage = value;
                setPoolUsingPercentage = true;
            }
        }
        
        /// <summary>
        /// <para>
        /// When overridden in a derived class, performs execution of the command.
        /// </para>
        /// </summary>
        protected override void DoProcessRecord()
        {
            this.CallProxy(null);
        }
        
        private void TimeAdjustedWriteObject(PowerTimeScheme[] objects)
        {
            foreach (var o in objects)
            {
                WriteObject(o);
            }
        }
        
        /// <summary>
        /// <para>
        /// When overridden in a derived class, allows the derived class to control the calling of the proxy and its referral process.
        /// </para>
        /// </summary>
        protected override void CallProxyLogic(IBrokerAdminService proxy)
        {
            List<string> propertyNames = null;
            List<object> propertyValues = null;
            try
            {
                propertyNames = new List<string>();
                propertyValues = new List<object>();
                if (setDaysOfWeek)
                {
                    propertyNames.Add("DaysOfWeek");
                    propertyValues.Add(valueDaysOfWeek);
                }
                if (setDesktopGroupUid)
                {
                    propertyNames.Add("DesktopGroupUid");
                    propertyValues.Add(valueDesktopGroupUid);
                }
                if (setDisplayName)
                {
                    propertyNames.Add("DisplayName");
                    propertyValues.Add(valueDisplayName);
                }
                if (setName)
                {
                    propertyNames.Add("Name");
                    propertyValues.Add(valueName);
                }
                if (setPeakHalfHours)
                {
                    propertyNames.Add("PeakHalfHours");
                    propertyValues.Add(valuePeakHalfHours);
                }
                if (setPeakHours)
                {
                    propertyNames.Add("PeakHours");
                    propertyValues.Add(valuePeakHours);
                }
                if (setPoolSize)
                {
                    propertyNames.Add("PoolSize");
                    propertyValues.Add(valuePoolSize);
                }
                if (setPoolSizeHalfHours)
                {
                    propertyNames.Add("PoolSizeHalfHours");
                    propertyValues.Add(valuePoolSizeHalfHours);
                }
                if (setPoolUsingPercentage)
                {
                    propertyNames.Add("PoolUsingPercentage");
                    propertyValues.Add(valuePoolUsingPercentage);
                }
                ReturnRecord returnRecord;
                PowerTimeScheme powerTimeScheme;
                returnRecord = proxy.NewChbPowerTimeScheme(out powerTimeScheme, SnapIn.Version, propertyNames.ToArray(), propertyValues.ToArray(), this.LoggingId);
                if (returnRecord.IsSuccess)
                {
                    TimeAdjustedWriteObject(new PowerTimeScheme[] { powerTimeScheme });
                }
                else
                {
                    PerformErrorAction(ErrorRecordForReturnRecord(returnRecord));
                }
            }
            catch (PipelineStoppedException)
            {
                throw;
            }
            catch (Exception exception)
            {
                PerformErrorAction(SdkErrorRecordForException(exception));
            }
        }
    }
}

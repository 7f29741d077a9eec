/*
 * Flattens a tree of high-level operations, their parameters, their low-level operations, those
 * operations' parameters and their operation details into one 28-column DataTable, one row per
 * item. Each row fills only the columns for its own kind and leaves the rest empty, so the kind of
 * a row can be told by which column group holds data. Rows are appended depth first: a high-level
 * row, then its parameter rows, then each low-level row followed by its parameter rows and its
 * detail rows. The constructor builds the schema, Populate appends rows, and the instance owns the
 * table until Dispose releases it.
 */
namespace Obrotro.ConfigurationLogging.Sdk.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// Populates and allows access to a System.Data.DataTable containing all of the members of the specified 
    /// collection of HighLevelOperations.
    /// </summary>
    public class LoggingCsvData : IDisposable
    {
        /// <summary>
        /// High-level operation column names; each constant is both the column header created in
        /// BuildSchema and the key used to fill rows, so renaming one changes both together.
        /// </summary>
        private const string HighLevelOperationTextColumnName = "High Level Operation Text";
        private const string HighLevelOperationStartTimeColumnName = "High Level Operation Start Time";
        private const string HighLevelOperationEndTimeColumnName = "High Level Operation End Time";
        private const string HighLevelOperationAdminColumnName = "High Level Operation Admin";
        private const string HighLevelOperationAdminMachineColumnName = "High Level Operation Admin Machine";
        private const string HighLevelOperationSuccessColumnName = "High Level Operation Success";
        private const string HighLevelOperationParameterNameColumnName = "High Level Operation Parameter Name";
        private const string HighLevelOperationParameterValueColumnName = "High Level Operation Parameter Value";

        /// <summary>
        /// Low-level operation column names, filled only on low-level operation rows and low-level
        /// parameter rows.
        /// </summary>
        private const string LowLevelOperationTextColumnName = "Low Level Operation Text";
        private const string LowLevelOperationStartTimeColumnName = "Low Level Operation Start Time";
        private const string LowLevelOperationEndTimeColumnName = "Low Level Operation End Time";
        private const string LowLevelOperationAdminColumnName = "Low Level Operation Admin";
        private const string LowLevelOperationAdminMachineColumnName = "Low Level Operation Admin Machine";
        private const string LowLevelOperationSuccessColumnName = "Low Level Operation Success";
        private const string LowLevelOperationParameterNameColumnName = "Low Level Operation Parameter Name";
        private const string LowLevelOperationParameterValueColumnName = "Low Level Operation Parameter Value";

        /// <summary>
        /// Operation detail column names, filled only on detail rows.
        /// </summary>
        private const string OperationDetailTextColumnName = "Operation Detail Text";
        private const string OperationDetailSuccessColumnName = "Operation Detail Success";
        private const string OperationDetailStartTimeColumnName = "Operation Detail Start Time";
        private const string OperationDetailEndTimeColumnName = "Operation Detail End Time";
        private const string OperationDetailAddValueColumnName = "Operation Detail Add Value";
        private const string OperationDetailRemoveValueColumnName = "Operation Detail Remove Value";
        private const string OperationDetailPreviousValueColumnName = "Operation Detail Previous Value";
        private const string OperationDetailNewValueColumnName = "Operation Detail New Value";
        private const string OperationDetailPropertyNameColumnName = "Operation Detail Property Name";
        private const string OperationDetailTargetUidColumnName = "Operation Detail Target Id";
        private const string OperationDetailTargetNameColumnName = "Operation Detail Target Name";
        private const string OperationDetailTargetTypeColumnName = "Operation Detail Target Type";

        /// <summary>
        /// Created once by BuildSchema and owned by this instance; it becomes null after Dispose,
        /// so GetUnderlyingTable then returns null and Populate cannot be used.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Set only on an explicit Dispose, which makes later Dispose calls do nothing.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Initializes a new instance of the LoggingCsvData class.
        /// </summary>
        public LoggingCsvData()
        {
            // The schema must exist before Populate runs, because every row is created with
            // dataTable.NewRow and filled by column name.
            this.BuildSchema();
        }

        /// <summary>
        /// Finalises an instance of the LoggingCsvData class.
        /// </summary>
        ~LoggingCsvData()
        {
            // Dispose(false) releases nothing, because all the cleanup sits inside the disposing
            // branch.
            this.Dispose(false);
        }

        /// <summary>
        /// Returns a reference to the underlying System.Data.DataTable. This instance of the LoggingCsvData
        /// class retains ownership of the object returned an is responsible for its clean-up. The caller is
        /// advised not to perform any clean-up on the returned DataTable.         /// </summary>
        public DataTable GetUnderlyingTable()
        {
            // The same live table is returned each time, so rows appended by later Populate calls
            // appear in a table obtained earlier.
            return this.dataTable;
        }

        /// <summary>
        /// Populates the underlying System.Data.DataTable with the contents of the specified highLevelOperations
        /// collection.
        /// </summary>
        /// <param name="highLevelOperations">A collection of HighLevelOperations to be added to the underlying
        /// System.Data.DataTable.</param>
        public void Populate(IEnumerable<HighLevelOperation> highLevelOperations)
        {
            // Rows are appended to any already present and nothing is cleared, so populating twice
            // with the same operations duplicates their rows; a null collection throws on
            // enumeration.
            foreach (HighLevelOperation highLevelOperation in highLevelOperations)
            {
                // The operations keep the order in which they are enumerated, each followed by all
                // of its child rows.
                this.PopulateHighLevelOperation(highLevelOperation);
            }
        }

        /// <summary>
        /// Releases all resources owned by this instance of the LoggingCsvData class.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all resources owned by this instance of the LoggingCsvData class.
        /// </summary>
        /// <param name="disposing">specifies whether the Dispose method was called directly.</param> 
        protected virtual void Dispose(bool disposing)
        {
            // Guards against double disposal; the table is released only once.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    if (this.dataTable != null)
                    {
                        this.dataTable.Dispose();
                        this.dataTable = null;
                    }

                    // The flag is set inside the disposing branch, so a finalizer pass leaves it
                    // false.
                    this.disposed = true;
                }
            }
        }

        /// <summary>
        /// For one high-level operation with 2 parameters and 1 low-level operation that has 1
        /// parameter and 3 details, this adds 8 rows in order: the operation, 2 parameter rows, the
        /// low-level row, its parameter row, then 3 detail rows.
        /// </summary>
        private void PopulateHighLevelOperation(HighLevelOperation highLevelOperation)
        {
            // populate data to construct a high level operation
            DataRow row = this.dataTable.NewRow();
            row[HighLevelOperationTextColumnName] = highLevelOperation.Text;
            row[HighLevelOperationSuccessColumnName] = highLevelOperation.IsSuccessful;
            row[HighLevelOperationStartTimeColumnName] = highLevelOperation.StartTime;
            row[HighLevelOperationEndTimeColumnName] = highLevelOperation.EndTime;
            row[HighLevelOperationAdminColumnName] = highLevelOperation.User;
            row[HighLevelOperationAdminMachineColumnName] = highLevelOperation.AdminMachineIP;
            // Adding the operation row before its parameters keeps each parameter row directly
            // after the operation it belongs to.
            this.dataTable.Rows.Add(row);
            
            // Parameters is enumerated without a null check, so every high-level operation must
            // carry a dictionary, which may be empty.
            this.PopulateHighLevelOperationParameters(highLevelOperation.Parameters);
            
            // populate data to construct low level operations
            this.PopulateLowLevelOperations(highLevelOperation.LowLevelOperations);
        }

        /// <summary>
        /// The collection is enumerated directly, so it must not be null; an empty one adds no
        /// rows.
        /// </summary>
        private void PopulateLowLevelOperations(IEnumerable<LowLevelOperation> lowLevelOperations)
        {
            foreach (LowLevelOperation lowLevelOperation in lowLevelOperations)
            {
                this.PopulateLowLevelOperation(lowLevelOperation);
            }
        }

        /// <summary>
        /// Produces one low-level row, then rows for its parameters, then rows for its details, in
        /// that order.
        /// </summary>
        private void PopulateLowLevelOperation(LowLevelOperation lowLevelOperation)
        {
            // populate data for a single low level operation
            DataRow row = this.dataTable.NewRow();
            row[LowLevelOperationTextColumnName] = lowLevelOperation.Text;
            row[LowLevelOperationSuccessColumnName] = lowLevelOperation.IsSuccessful;
            row[LowLevelOperationStartTimeColumnName] = lowLevelOperation.StartTime;
            row[LowLevelOperationEndTimeColumnName] = lowLevelOperation.EndTime;
            row[LowLevelOperationAdminColumnName] = lowLevelOperation.User;
            row[LowLevelOperationAdminMachineColumnName] = lowLevelOperation.AdminMachineIP;
            this.dataTable.Rows.Add(row);

            this.PopulateLowLevelOperationParameters(lowLevelOperation.Parameters);
            // Parameters are written before details, so a consumer reading rows in order sees all
            // of a low-level operation's parameter rows ahead of its detail rows.
            this.PopulateOperationDetails(lowLevelOperation.Details);
        }

        private void PopulateOperationDetails(IEnumerable<OperationDetail> operationDetails)
        {
            // A null details collection is treated as empty and adds no rows, unlike the parameter
            // and low-level collections, which must be present.
            if (operationDetails != null)
            {
                foreach (OperationDetail operationDetail in operationDetails)
                {
                    this.PopulateOperationDetail(operationDetail);
                }
            }
        }

        private void PopulateOperationDetail(OperationDetail operationDetail)
        {
            // populate data for a single operation detail
            DataRow row = this.dataTable.NewRow();
            // The Operation Detail Success column takes the detail's own success flag.
            row[OperationDetailTextColumnName] = operationDetail.Text;
            // The detail fields go into only the twelve detail columns; the high-level and
            // low-level columns stay empty on this row.
            row[OperationDetailSuccessColumnName] = operationDetail.IsSuccessful;
            row[OperationDetailAddValueColumnName] = operationDetail.AddValue;
            row[OperationDetailRemoveValueColumnName] = operationDetail.RemoveValue;            
            row[OperationDetailStartTimeColumnName] = operationDetail.StartTime;
            row[OperationDetailEndTimeColumnName] = operationDetail.EndTime;
            // TargetObjectUid goes into the column whose header reads Operation Detail Target Id.
            row[OperationDetailTargetUidColumnName] = operationDetail.TargetObjectUid;
            row[OperationDetailTargetNameColumnName] = operationDetail.TargetObjectName;
            row[OperationDetailTargetTypeColumnName] = operationDetail.TargetObjectType;
            row[OperationDetailPreviousValueColumnName] = operationDetail.PreviousValue;
            row[OperationDetailNewValueColumnName] = operationDetail.NewValue;
            row[OperationDetailPropertyNameColumnName] = operationDetail.PropertyName;

            this.dataTable.Rows.Add(row);
        }

        /// <summary>
        /// Adds one row per key/value pair, filling only the two low-level parameter columns; an
        /// empty dictionary adds nothing.
        /// </summary>
        private void PopulateLowLevelOperationParameters(IDictionary<string, string> parameters)
        {
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                DataRow row = this.dataTable.NewRow();
                row[LowLevelOperationParameterNameColumnName] = pair.Key;
                row[LowLevelOperationParameterValueColumnName] = pair.Value;
                this.dataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Adds one row per key/value pair with only the two high-level parameter columns set.
        /// </summary>
        private void PopulateHighLevelOperationParameters(IDictionary<string, string> parameters)
        {
            foreach (KeyValuePair<string, string> pair in parameters)
            {
                DataRow row = this.dataTable.NewRow();
                row[HighLevelOperationParameterNameColumnName] = pair.Key;
                row[HighLevelOperationParameterValueColumnName] = pair.Value;
                this.dataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Column order here sets the table's layout, and it differs from the order in which the
        /// Populate methods fill values.
        /// </summary>
        private void BuildSchema()
        {
            // Columns added by name alone take the string data type, so the booleans and times
            // written into rows are stored in string form.
            this.dataTable = new DataTable();
            // The invariant culture makes the table's string conversion of times and other values
            // independent of the machine's current culture.
            this.dataTable.Locale = CultureInfo.InvariantCulture;

            // Eight high-level columns, covering the operation's own fields and its parameter name
            // and value.
            this.dataTable.Columns.Add(HighLevelOperationTextColumnName);
            this.dataTable.Columns.Add(HighLevelOperationStartTimeColumnName);
            this.dataTable.Columns.Add(HighLevelOperationEndTimeColumnName);
            this.dataTable.Columns.Add(HighLevelOperationAdminColumnName);
            this.dataTable.Columns.Add(HighLevelOperationAdminMachineColumnName);
            this.dataTable.Columns.Add(HighLevelOperationSuccessColumnName);
            this.dataTable.Columns.Add(HighLevelOperationParameterNameColumnName);
            this.dataTable.Columns.Add(HighLevelOperationParameterValueColumnName);

            // Eight low-level columns, laid out the same way as the high-level group.
            this.dataTable.Columns.Add(LowLevelOperationTextColumnName);
            this.dataTable.Columns.Add(LowLevelOperationStartTimeColumnName);
            this.dataTable.Columns.Add(LowLevelOperationEndTimeColumnName);
            this.dataTable.Columns.Add(LowLevelOperationAdminColumnName);
            this.dataTable.Columns.Add(LowLevelOperationAdminMachineColumnName);
            this.dataTable.Columns.Add(LowLevelOperationSuccessColumnName);
            this.dataTable.Columns.Add(LowLevelOperationParameterNameColumnName);
            this.dataTable.Columns.Add(LowLevelOperationParameterValueColumnName);

            // Twelve operation detail columns, bringing the table to 28 columns in all.
            this.dataTable.Columns.Add(OperationDetailTextColumnName);
            this.dataTable.Columns.Add(OperationDetailSuccessColumnName);
            this.dataTable.Columns.Add(OperationDetailStartTimeColumnName);
            this.dataTable.Columns.Add(OperationDetailEndTimeColumnName);
            this.dataTable.Columns.Add(OperationDetailAddValueColumnName);
            this.dataTable.Columns.Add(OperationDetailRemoveValueColumnName);
            this.dataTable.Columns.Add(OperationDetailPreviousValueColumnName);
            this.dataTable.Columns.Add(OperationDetailNewValueColumnName);
            this.dataTable.Columns.Add(OperationDetailPropertyNameColumnName);
            this.dataTable.Columns.Add(OperationDetailTargetUidColumnName);
            this.dataTable.Columns.Add(OperationDetailTargetNameColumnName);
            this.dataTable.Columns.Add(OperationDetailTargetTypeColumnName);
        }
    }
}

using System;

namespace Obrotro.Fma.Sdk.Dal
{
    /// <summary>
    /// Identifies a method as a "framework database call method".
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    public sealed class DalAttribute : Attribute
    {

        public MethodTracing Tracing
        { get; set; }


        public bool SingleRow { get; set; }


        public bool MultipleResults { get; set; }


        /// <summary>
        /// Reading this before it has been set throws InvalidOperationException, because
        /// EpilogSetting is still null; check EpilogSetting first when the value may be unset.
        /// </summary>
        public bool Epilog
        {
            get
            {
                return this.EpilogSetting.Value;
            }

            set
            {
                // Assigning either value, false included, makes EpilogSetting non-null, so an
                // explicit false can be told apart from leaving the property out.
                EpilogSetting = value;
            }
        }


        /// <summary>
        /// Contains the value of an explicitly-set Epilog, or null if Epilog was not explicitly-set.
        /// </summary>
        public bool? EpilogSetting
        {
            get;
            private set;
        }


        /// <summary>
        /// Reading this before it has been set throws InvalidOperationException; check
        /// TransactionBodyOnlySetting first when the value may be unset.
        /// </summary>
        public bool TransactionBodyOnly
        {
            get
            {
                return this.TransactionBodyOnlySetting.Value;
            }

            set
            {
                TransactionBodyOnlySetting = value;
            }
        }


        /// <summary>
        /// Contains the value of an explicitly-set TransactionBodyOnly, or null if TransactionBodyOnly was not explicitly-set.
        /// </summary>
        public bool? TransactionBodyOnlySetting
        {
            get;
            private set;
        }


        /// <summary>
        /// Reading this before it has been set throws InvalidOperationException; check
        /// PassTxToReaderSetting first when the value may be unset.
        /// </summary>
        public bool PassTxToReader
        {
            get
            {
                return this.PassTxToReaderSetting.Value;
            }

            set
            {
                PassTxToReaderSetting = value;
            }
        }


        /// <summary>
        /// Contains the value of an explicitly-set PassTxToReader, or null if PassTxToReader was not explicitly-set.
        /// </summary>
        public bool? PassTxToReaderSetting
        {
            get;
            private set;
        }


        /// <summary>
        /// Only a constructor sets this, so a named argument on the attribute usage cannot change
        /// it.
        /// </summary>
        public Call Call { get; }


        public FenvavelTxOptions TxOptions { get; set; }



        /// <summary>
        /// Identifies a method as a "framework database call method", with <see cref="Call"/>
        /// set to <see cref="Dal.Call.SqlInt"/>.
        /// </summary>
        public DalAttribute() : base()
        {
            // A marker with no arguments defaults to SqlInt.
            this.Call = Call.SqlInt;
        }


        /// <summary>
        /// Identifies a method as a "framework database call method", with the given
        /// <see cref="Dal.Call"/> value set on <see cref="Call"/>.
        /// </summary>
        /// <param name="call">The <see cref="Dal.Call"/> value.</param>
        public DalAttribute(Call call) : base()
        {
            this.Call = call;
        }


        public bool Internal { get; set; }
    }
}

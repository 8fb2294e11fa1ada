/*
 * Holds five serialisable flags for filtering jobs: live, closed, permanent, contract and
 * temporary. Each setter raises a property-changed notification only when the value actually
 * changes. DoInitialize sets every flag to true. The object is saved to JSON through GetJson. It
 * is restored through UpdateParameters, which deserialises a separate instance and has CloneParams
 * copy its values into this one.
 */
using Ixledor.Common.Lib.Infrastructure.Serialisers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
using System;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The DataMember names fix the JSON keys, so renaming a property does not break JSON that is
    /// already saved.
    /// </summary>
    [DataContract]
    public class JobFilterParameters : BaseSelectParameters, IJobFilterParameters
    {
        #region Constructor

        /// <summary>
        /// SetGuid is called before InitializeParameters, so the guid is in place before
        /// initialisation runs.
        /// </summary>
        public JobFilterParameters( Guid guid ) : base( true, false )
        {
            SetGuid( guid );
            InitializeParameters();
        }

        #endregion

        #region IJobFilterParameters Members

        [DataMember( Name = "IncludeLive" )]
        public bool IncludeLive
        {
            get => _includeLive;
            set
            {
                // Returning early on an equal value stops redundant change notifications, for
                // example when DoInitialize sets a flag that is already true.
                if( _includeLive == value )
                    return;

                _includeLive = value;
                OnPropertyChanged( "IncludeLive" );
            }
        }

        [DataMember( Name = "IncludeClosed" )]
        public bool IncludeClosed
        {
            get => _includeClosed;
            set
            {
                if( _includeClosed == value )
                    return;

                _includeClosed = value;
                OnPropertyChanged( "IncludeClosed" );
            }
        }

        [DataMember( Name = "IncludePermanent" )]
        public bool IncludePermanent
        {
            get => _includePermanent;
            set
            {
                if( value == _includePermanent )
                    return;

                _includePermanent = value;
                OnPropertyChanged( "IncludePermanent" );
            }
        }

        [DataMember( Name = "IncludeContract" )]
        public bool IncludeContract
        {
            get => _includeContract;
            set
            {
                if( value == _includeContract )
                    return;

                _includeContract = value;
                OnPropertyChanged( "IncludeContract" );
            }
        }

        [DataMember( Name = "IncludeTemporary" )]
        public bool IncludeTemporary
        {
            get => _includeTemporary;
            set
            {
                if( value == _includeTemporary )
                    return;

                _includeTemporary = value;
                OnPropertyChanged( "IncludeTemporary" );
            }
        }

        #endregion

        #region Overrides of BaseSelectParameters

        protected override string GetJson()
        {
            return JsonConvertHelper.Serialise( this );
        }

        /// <summary>
        /// The keepDates flag is passed on unchanged to CloneParams, which decides whether dates
        /// are copied from the deserialised instance.
        /// </summary>
        protected override void UpdateParameters( string jsonString, bool keepDates )
        {
            CloneParams( JsonConvertHelper.Deserialise<JobFilterParameters>( jsonString ), keepDates );
        }

        /// <summary>
        /// The base initialisation runs first, and then all five flags default to true, so by
        /// default no job type is filtered out.
        /// </summary>
        protected override void DoInitialize()
        {
            base.DoInitialize();

            IncludeLive = true;
            IncludeClosed = true;
            IncludePermanent = true;
            IncludeContract = true;
            IncludeTemporary = true;
        }

        private bool _includeLive;
        private bool _includeClosed;
        private bool _includePermanent;
        private bool _includeContract;
        private bool _includeTemporary;

        #endregion
    }
}

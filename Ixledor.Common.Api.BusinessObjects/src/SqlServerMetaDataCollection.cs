/*
 * Bundles SQL Server metadata for two kinds of caller: database files, server properties, table
 * row counts, volumes and users. Private collections back both views. The explicit interface
 * members hand those collections out by reference. The public array DataMembers, which the
 * serializer reads, convert them on each access.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using Ixledor.Common.Lib.Extensions;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    [DataContract]
    public class SqlServerMetaDataCollection : ISqlServerMetaDataCollection
    {
        /// <summary>
        /// The interface and array views share these fields. Each one stays null until either view
        /// sets it, and until then the matching array getter returns null.
        /// </summary>
        private ICollection<IDatabaseFile> _databaseFile;
        private ICollection<ITableRowCount> _tableRowCount;
        private ICollection<IVolumeInfo> _volumeInfo;
        private ICollection<IMetaDataUser> _user;

        #region Properties

        ICollection<IDatabaseFile> ISqlServerMetaDataCollection.DatabaseFile {
            get { return _databaseFile; }
            set { _databaseFile = value; }
        }

        ISqlServerProperties ISqlServerMetaDataCollection.SqlServerProperties {
            get { return SqlServerProperties; }
            // This is a direct cast, so a value that is not a SqlServerProperties throws
            // InvalidCastException, while null is stored as null.
            set { SqlServerProperties = (SqlServerProperties) value; }
        }

        ICollection<ITableRowCount> ISqlServerMetaDataCollection.TableRowCount {
            get { return _tableRowCount; }
            set { _tableRowCount = value; }
        }

        ICollection<IVolumeInfo> ISqlServerMetaDataCollection.VolumeInfo {
            get { return _volumeInfo; }
            set { _volumeInfo = value; }
        }

        ICollection<IMetaDataUser> ISqlServerMetaDataCollection.User {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember(Name = "DatabaseFile")]
        public DatabaseFile[] DatabaseFile {
            // Builds a new array on each read, and an element that is not a DatabaseFile throws
            // InvalidCastException. For example, two DatabaseFile items stored through the
            // interface come back as a two-item array.
            get { return _databaseFile?.Cast<DatabaseFile>().ToArray(); }
            // Stores a new list, so later edits to the passed array do not reach the collection.
            set { _databaseFile = value?.Cast<IDatabaseFile>().ToList(); }
        }

        [DataMember(Name = "SqlServerProperties")]
        public SqlServerProperties SqlServerProperties { get; set; }

        [DataMember(Name = "TableRowCount")]
        public TableRowCount[] TableRowCount {
            get { return _tableRowCount?.Cast<TableRowCount>().ToArray(); }
            set { _tableRowCount = value?.Cast<ITableRowCount>().ToList(); }
        }

        [DataMember(Name = "VolumeInfo")]
        public VolumeInfo[] VolumeInfo {
            get { return _volumeInfo?.Cast<VolumeInfo>().ToArray(); }
            set { _volumeInfo = value?.Cast<IVolumeInfo>().ToList(); }
        }

        [DataMember(Name = "User")]
        public MetaDataUser[] User {
            get { return _user?.Cast<MetaDataUser>().ToArray(); }
            set { _user = value?.Cast<IMetaDataUser>().ToList(); }
        }
        #endregion
    }
}

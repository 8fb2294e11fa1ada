/*
 * Describes the access one source record gets within a permission group as four flags, which
 * PermissionLevel reads and writes as a single ordered level. GetXElementRow writes the stored
 * fields as attributes of one XML row; the display names PermissionGroupName, SourceName1 and
 * SourceName2 are not included.
 */
using System.Xml.Linq;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.DataProxies.Helpers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class PermissionSet : CommonBusinessObject, IPermissionSet
    {
        public int PermissionGroupId { get; set; }

        public DramevioTableId SourceTableId { get; set; }

        public int SourceRecordId { get; set; }

        public string PermissionGroupName { get; set; }

        public string SourceName1 { get; set; }

        public string SourceName2 { get; set; }

        /// <summary>
        /// All four flags start true, so a new instance reports RemoveAndDelete until changed.
        /// </summary>
        public bool CanView { get; set; } = true;

        public bool CanCreateOrAssign { get; set; } = true;

        public bool CanModify { get; set; } = true;

        public bool CanRemoveOrDelete { get; set; } = true;

        public string SourceName
        {
            get
            {
                // A null SourceName2 yields SourceName1 alone; "Ann" and "Lee" give "Ann Lee",
                // while an empty SourceName2 leaves a trailing space.
                if (SourceName2 != null)
                {
                    return $"{SourceName1} {SourceName2}";
                }
                else
                {
                    return SourceName1;
                }
            }
        }

        public PermissionSetLevel PermissionLevel
        {
            get
            {
                // Checks from the highest right down, so any mix of flags maps to the highest one
                // set; CanModify true with CanView false still reads as Modify.
                if (CanRemoveOrDelete)
                {
                    return PermissionSetLevel.RemoveAndDelete;
                }
                if (CanModify)
                {
                    return PermissionSetLevel.Modify;
                }

                if (CanCreateOrAssign)
                {
                    return PermissionSetLevel.CreateAndAssign;
                }

                if (!CanView)
                {
                    return PermissionSetLevel.NoAccess;
                }

                return PermissionSetLevel.ViewOnly;
            }

            set
            {
                // Relies on the enum values rising from ViewOnly through CreateAndAssign and
                // Modify to RemoveAndDelete; setting Modify turns on the first three flags and
                // turns off CanRemoveOrDelete, and the getter then returns Modify.
                CanView = (int)value >= (int)PermissionSetLevel.ViewOnly;
                CanCreateOrAssign = (int)value >= (int)PermissionSetLevel.CreateAndAssign;
                CanModify = (int)value >= (int)PermissionSetLevel.Modify;
                CanRemoveOrDelete = (int)value >= (int)PermissionSetLevel.RemoveAndDelete;
            }
        }

        /// <summary>
        /// An item whose SourceTableId is still zero, meaning no source table was assigned, counts
        /// as the default entry.
        /// </summary>
        public bool IsDefaultItem => SourceTableId == 0;

        public XElement GetXElementRow()
        {
            return new XElement("Row", new[]
            {
                XmlParameterHelper.GetXAttribute("Id",                  Id),
                XmlParameterHelper.GetXAttribute("RecordStatus",        RecordStatus),
                XmlParameterHelper.GetXAttribute("SourceTableId",       SourceTableId),
                XmlParameterHelper.GetXAttribute("SourceRecordId",      SourceRecordId),
                XmlParameterHelper.GetXAttribute("PermissionGroupId",   PermissionGroupId),
                XmlParameterHelper.GetXAttribute("CanView",             CanView),
                XmlParameterHelper.GetXAttribute("CanCreateOrAssign",   CanCreateOrAssign),
                XmlParameterHelper.GetXAttribute("CanModify",           CanModify),
                XmlParameterHelper.GetXAttribute("CanRemoveOrDelete",   CanRemoveOrDelete)
            });
        }

    }
}

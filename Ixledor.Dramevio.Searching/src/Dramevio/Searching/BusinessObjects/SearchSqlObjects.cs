/*
 * Builds the SQL text for a search that filters a table's rows by user field values, and also
 * defines a web search parameter type that has no criteria of its own. The Sql property looks up
 * the table name for TableId and adds a WHERE clause. Each line's fragment is joined to the next
 * with AND. The lines supply EXISTS subqueries that refer to the outer alias tbl, so that alias
 * must stay as it is. TableId must be non-zero before Sql is read.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Helpers;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    public class WebSearchParameters : BaseSearchParameters, Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects.IWebSearchParameters
    {
        public WebSearchParameters()
            : base(0)
        {
        }

        protected override bool CheckCriteriaValid()
        {
            return base.CheckCriteriaValid();
        }

        /// <summary>
        /// Reports no search criteria whatever state the object holds.
        /// </summary>
        protected override bool HasSearchCriteria()
        {
            return false;
        }
    }

    [Serializable]
    public class UserFieldValueSearchSqlObject
    {
        public UserFieldValueSearchSqlObject(DramevioTableId tableId)
        {
            this.TableId = tableId;
            this.Lines = new List<UserFieldValueSearchLine>();
        }

        /// <summary>
        /// Parameterless constructor for XML serialization; it leaves TableId at zero, so callers
        /// must set it before reading Sql.
        /// </summary>
        public UserFieldValueSearchSqlObject()
            : this(0)
        {
        }

        [System.Xml.Serialization.XmlElement("Lines")]
        public List<UserFieldValueSearchLine> Lines { get; set; }

        [System.Xml.Serialization.XmlElement("TableId")]
        public DramevioTableId TableId { get; set; }

        [System.Xml.Serialization.XmlIgnore]
        public string Sql
        {
            get
            {
                // Zero is rejected here, which catches objects built with the parameterless
                // constructor whose TableId was never assigned.
                if (this.TableId == 0)
                {
                    throw new System.IO.InvalidDataException(string.Format("Table Id passed to KeywordSearchSqlObject.Sql was invalid {0}", this.TableId));
                }
                string sql = string.Format("SELECT DISTINCT \r  tbl.Id, \r  0 \rFROM {0} tbl \rWHERE", DramevioHelper.TableNameForTableId(this.TableId));
                for (int ii = 0; ii < this.Lines.Count; ii++)
                {
                    // For two lines this yields "WHERE\r  <line1>\r  AND\r  <line2>".
                    if (ii > 0)
                    {
                        sql += "\r  AND";
                    }
                    sql += "\r  " + this.Lines[ii].SqlLine(this.TableId);
                }
                return sql;
            }
        }
    }
}

/*
 * Builds one condition for UserFieldValueSearchSqlObject's WHERE clause. There is one EXISTS
 * subquery over UserFieldValue per item, the subqueries are joined with OR, and the whole group
 * can be negated. Each subquery is tied to the outer row through tbl.Id and the table id.
 */
using System;
using System.Collections.Generic;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
    [Obsolete("Was an idea but not replaced")]
    [Serializable]
    public class UserFieldValueSearchLine
    {
        public UserFieldValueSearchLine()
        {
            this.Items = new List<UserFieldValueSearchItem>();
        }

        [System.Xml.Serialization.XmlElement("IsNot")]
        public bool IsNot { get; set; }

        [System.Xml.Serialization.XmlElement("Items")]
        public List<UserFieldValueSearchItem> Items { get; set; }

        public string SqlLine(DramevioTableId tableId)
        {
            string sql = (this.IsNot ? "NOT" : "");
            // Parentheses appear only when there are several items, so that NOT and the outer AND
            // cover the whole OR group. A single EXISTS needs no grouping.
            if (this.Items.Count > 1)
            {
                sql += "  (\r  ";
            }

            for (int jj = 0; jj < this.Items.Count; jj++)
            {
                if (jj > 0)
                {
                    sql += "\r  OR";
                }

                // The table id is written with the invariant culture so the number never picks up
                // locale-specific formatting.
                sql += string.Format(
                    "  EXISTS(SELECT 1 FROM UserFieldValue ufv WHERE ufv.TableId = {0} AND ufv.RecordId = tbl.Id AND {1})",
                    ((int)tableId).ToString(System.Globalization.CultureInfo.InvariantCulture),
                    this.Items[jj].SqlLine());
            }
            if (this.Items.Count > 1)
            {
                sql += "\r  )";
            }
            return sql;
        }
    }
}

/*
 * Builds the SQL that finds records linked to chosen keywords. Each KeywordSearchLine yields one
 * EXISTS test against KeywordRecordLink, and KeywordSearchSqlObject joins the lines with AND under
 * a SELECT from the table for TableId, aliased tbl, which the EXISTS tests refer to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Serialization;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
  [Serializable]
  public class KeywordSearchLine
  {
    [XmlElement("IsNot")] public bool IsNot { get; set; }

    [XmlElement("Items")] public List<KeywordSearchItem> Items { get; set; }

    public KeywordSearchLine()
    {
      Items = new List<KeywordSearchItem>();
    }

    public string SqlLine(DramevioTableId tableId)
    {
      var line = IsNot ? "NOT " : "";

      // Several items become one IN list, so the line matches a record linked to any of them; for
      // example, ids 3 and 7 give KeywordId IN(3,7). Items must not be empty, since the
      // single-item branch reads Items[0].
      if (Items.Count > 1)
      {
        line += $@"EXISTS(SELECT 1 FROM KeywordRecordLink lnk WHERE lnk.TableId = {((int)tableId).ToString(CultureInfo.InvariantCulture)} AND lnk.RecordId = tbl.Id AND KeywordId IN(";
        for (var i = 0; i < Items.Count; i++)
          line += (i == 0 ? "" : ",") + Items[i].KeywordId.ToString(CultureInfo.InvariantCulture);
        line += "))";
      }
      else
      {
        line +=        
$@"EXISTS(SELECT 1 FROM KeywordRecordLink lnk WHERE lnk.TableId = {((int)tableId).ToString(CultureInfo.InvariantCulture)} AND lnk.RecordId = tbl.Id AND KeywordId = {Items[0].KeywordId.ToString(CultureInfo.InvariantCulture)})";
      }

      return line;
    }
  }

  [Serializable]
  public class KeywordSearchSqlObject
  {
    public KeywordSearchSqlObject(DramevioTableId tableId)
    {
      TableId = tableId;
      Lines = new List<KeywordSearchLine>();
    }

    /// <summary>
    /// Parameterless constructor for XmlSerializer; it leaves Lines null and TableId at its
    /// default.
    /// </summary>
    public KeywordSearchSqlObject()
    {
    }

    [XmlElement("Lines")] public List<KeywordSearchLine> Lines { get; set; }

    [XmlElement("TableId")] public DramevioTableId TableId { get; set; }

    [XmlIgnore]
    public string Sql
    {
      get
      {
        // None has no table name, so it is rejected before any SQL is built.
        if (TableId == DramevioTableId.None)
          throw new InvalidDataException($"Table Id passed to KeywordSearchSqlObject.Sql was invalid {TableId}");

        var sql = $"SELECT DISTINCT \r  tbl.Id, \r  0 \rFROM {Helpers.DramevioHelper.TableNameForTableId(TableId)} tbl \rWHERE";

        for (var i = 0; i < Lines.Count; i++)
        {
          if (i > 0)
            sql += "\r  AND";
          sql += "\r  " + Lines[i].SqlLine(TableId);
        }

        return sql;
      }
    }
  }
}

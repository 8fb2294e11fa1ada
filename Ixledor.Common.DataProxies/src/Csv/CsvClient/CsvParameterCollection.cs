/*
 * Keeps CsvParameter objects in a list in the order they are added. CsvCommand walks that order to
 * build both the header line and each inserted row, so it fixes the column order of the CSV
 * output. Adding, counting and enumerating all work on that one list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using Ixledor.Common.DataProxies;

namespace Ixledor.Common.DataProxies.Csv.CsvClient
{
  public class CsvParameterCollection : DbParameterCollection
  {
    /// <summary>
    /// Typed as CsvParameter, so only that type can be stored.
    /// </summary>
    private readonly List<CsvParameter> _parameters = new List<CsvParameter>();

    public override int Count
    {
      // The number of parameters added so far.
      get { return _parameters.Count; }
    }

    public override int Add(object value)
    {
      // The cast throws InvalidCastException for any other type. Duplicates by name or by
      // reference are kept as separate entries. The return value is the new item's zero-based
      // index, for example 2 after the third Add.
      _parameters.Add((CsvParameter) value);
      return _parameters.Count - 1;
    }

    public override bool Contains(object value)
    {
      throw new NotImplementedException();
    }

    public override void Clear()
    {
      throw new NotImplementedException();
    }

    public override int IndexOf(object value)
    {
      throw new NotImplementedException();
    }

    public override void Insert(int index, object value)
    {
      throw new NotImplementedException();
    }

    public override void Remove(object value)
    {
      throw new NotImplementedException();
    }

    public override void RemoveAt(int index)
    {
      throw new NotImplementedException();
    }

    public override void RemoveAt(string parameterName)
    {
      throw new NotImplementedException();
    }

    #region Implementation of IList

    public override IEnumerator GetEnumerator()
    {
      // Enumerates in insertion order; CsvCommand casts each item to DbParameter while iterating.
      return _parameters.GetEnumerator();
    }

    #endregion

    #region DbParameterCollection

    public override object SyncRoot
    {
      get { throw new NotImplementedException(); }
    }

    public override int IndexOf(string parameterName)
    {
      throw new NotImplementedException();
    }

    protected override DbParameter GetParameter(int index)
    {
      throw new NotImplementedException();
    }

    protected override DbParameter GetParameter(string parameterName)
    {
      throw new NotImplementedException();
    }

    protected override void SetParameter(int index, DbParameter value)
    {
      throw new NotImplementedException();
    }

    protected override void SetParameter(string parameterName, DbParameter value)
    {
      throw new NotImplementedException();
    }

    #endregion

    #region ICollection

    public override bool IsFixedSize
    {
      get { throw new NotImplementedException(); }
    }

    public override bool IsReadOnly
    {
      get { throw new NotImplementedException(); }
    }

    public override bool IsSynchronized
    {
      get { throw new NotImplementedException(); }
    }

    public override bool Contains(string value)
    {
      throw new NotImplementedException();
    }

    public override void CopyTo(Array array, int index)
    {
      throw new NotImplementedException();
    }

    public override void AddRange(Array values)
    {
      throw new NotImplementedException();
    }

    #endregion
  }
}

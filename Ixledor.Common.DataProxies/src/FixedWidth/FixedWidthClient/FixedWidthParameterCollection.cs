/*
 * Holds FixedWidthParameters in a list in insertion order, which is the order in which
 * FixedWidthCommand concatenates their values into a line. Only Add, Count and GetEnumerator work.
 * Every other member, including index and name lookups, throws NotImplementedException, so
 * parameters can be neither removed nor replaced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient
{
  public class FixedWidthParameterCollection : DbParameterCollection
  {
    /// <summary>
    /// Typed list: Add casts its argument, so any other DbParameter type fails with
    /// InvalidCastException before anything is stored.
    /// </summary>
    private List<FixedWidthParameter> _parameters = new List<FixedWidthParameter>();

    public override int Add(object value)
    {
      this._parameters.Add((FixedWidthParameter)value);
      // Returns the new item's index: the first Add gives 0, the third gives 2.
      return this._parameters.Count - 1;
    }

    public override bool Contains(object value)
    {
      throw new System.NotImplementedException();
    }

    public override void Clear()
    {
      // Because Clear throws, parameters added for one line stay in the collection for every later
      // execute of the same command.
      throw new System.NotImplementedException();
    }

    public override int IndexOf(object value)
    {
      throw new System.NotImplementedException();
    }

    public override void Insert(int index, object value)
    {
      throw new System.NotImplementedException();
    }

    public override void Remove(object value)
    {
      throw new System.NotImplementedException();
    }

    public override void RemoveAt(int index)
    {
      throw new System.NotImplementedException();
    }

    public override void RemoveAt(string parameterName)
    {
      throw new System.NotImplementedException();
    }

    protected override void SetParameter(int index, DbParameter value)
    {
      throw new System.NotImplementedException();
    }

    protected override void SetParameter(string parameterName, DbParameter value)
    {
      throw new System.NotImplementedException();
    }

    public override int Count
    {
      get { return this._parameters.Count; }
    }

    public override object SyncRoot { get { throw new System.NotImplementedException(); } }

    public override bool IsFixedSize { get { throw new System.NotImplementedException(); } }

    public override bool IsReadOnly { get { throw new System.NotImplementedException(); } }

    public override bool IsSynchronized { get { throw new System.NotImplementedException(); } }

    public override int IndexOf(string parameterName)
    {
      throw new System.NotImplementedException();
    }

    public override IEnumerator GetEnumerator()
    {
      // Enumerates the list directly; the Cast<DbParameter> calls in FixedWidthCommand go through
      // this enumerator.
      return this._parameters.GetEnumerator();
    }

    protected override DbParameter GetParameter(int index)
    {
      throw new System.NotImplementedException();
    }

    protected override DbParameter GetParameter(string parameterName)
    {
      throw new System.NotImplementedException();
    }

    public override bool Contains(string value)
    {
      throw new System.NotImplementedException();
    }

    public override void CopyTo(Array array, int index)
    {
      throw new System.NotImplementedException();
    }

    public override void AddRange(Array values)
    {
      throw new System.NotImplementedException();
    }
  }
}

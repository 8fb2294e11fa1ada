/*
 * A DbParameter whose members are plain auto-properties with no validation or conversion.
 * FixedWidthCommand reads only Value and calls ToString on it to build each output line.
 */
using System.Data;
using System.Data.Common;

namespace Ixledor.Common.DataProxies.FixedWidth.FixedWidthClient
{
  public class FixedWidthParameter : DbParameter
  {
    public override void ResetDbType()
    {
      throw new System.NotImplementedException();
    }

    /// <summary>
    /// DbType is stored but never used to format Value.
    /// </summary>
    public override DbType DbType { get; set; }

    public override ParameterDirection Direction { get; set; }

    public override bool IsNullable { get; set; }

    public override string ParameterName { get; set; }

    /// <summary>
    /// Any value of source
    /// </summary>
    public override string SourceColumn { get; set; }

    public override DataRowVersion SourceVersion { get; set; }

    /// <summary>
    /// The parameter value.
    /// </summary>
    public override object Value { get; set; }

    public override bool SourceColumnNullMapping { get; set; }

    public override int Size { get; set; }
  }
}

/*
 * Holds the values of a CSV command parameter: ParameterName becomes a header column and Value one
 * field of an inserted row.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Ixledor.Common.DataProxies.Csv.CsvClient
{
  public class CsvParameter : DbParameter
	{
		#region Implementation of DbParameter

		public override void ResetDbType()
		{
			throw new NotImplementedException();
		}

		public override DbType DbType { get; set; }
		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		/// <summary>
		/// PrepareWithHeader writes this name as a header cell exactly as it is, without quoting.
		/// </summary>
		public override string ParameterName { get; set; }
		public override string SourceColumn { get; set; }
		public override DataRowVersion SourceVersion { get; set; }
		public override object Value { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public override int Size { get; set; }

		#endregion
	}
}

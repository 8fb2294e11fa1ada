/*
 * Business object that adds a single login name to the common base fields.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;


namespace Ixledor.Dramevio.BusinessObjects
{
	public class SqlUserLogin : CommonBusinessObject, ISqlUserLogin
	{
		public string LoginName
		{
			get;
			set;
		}
	}
}

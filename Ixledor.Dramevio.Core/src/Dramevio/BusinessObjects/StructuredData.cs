/*
 * Pairs a document file id with the file's raw bytes and the CvParserType to apply, held as one
 * business object.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Attributes;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;


namespace Ixledor.Dramevio.BusinessObjects
{
	public class StructuredData : CommonBusinessObject, IStructuredData
	{
		public int DocumentFileId
		{
			get;
			set;
		}
		
		public byte[] FileContent
		{
			get;
			set;
		}

		public CvParserType Parser
		{
			get;
			set;
		}
	}
}

/*
 * Holds the source and output file name lists for a document conversion, plus an error message.
 * The constructor creates both lists, and they have no setters, so callers add to them rather than
 * replace them.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Arguments;

public class DocumentConversionArgs : IDocumentConversionArgs
{

	public DocumentConversionArgs()
	{
		SourceFileNames = new List<string>();
		OutputFileNames = new List<string>();
	}

	public List<string> SourceFileNames { get; }
	public List<string> OutputFileNames { get; }
	public string ErrorMessage { get; set; }

}

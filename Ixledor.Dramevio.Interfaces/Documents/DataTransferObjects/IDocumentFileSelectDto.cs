using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Documents.DataTransferObjects
{
    public interface IDocumentFileSelectDto : IDocumentFileDto
    {
        string FileName { get; set; }
    }
}

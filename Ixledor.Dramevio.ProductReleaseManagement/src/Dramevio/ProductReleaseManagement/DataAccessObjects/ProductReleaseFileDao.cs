/*
 * Reads and writes product release files through stored procedures. Select sends every filter flag
 * to the select procedure and maps the rows into select DTOs. Insert, Update and Delete each build
 * an input parameter list from the DTO and call their own procedure. Insert writes the returned id
 * back into the DTO, so callers can read dto.Id afterwards. Insert and Update pass an explicit
 * timeout value of 600, while Delete uses the base default.
 */
using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects
{
  public class ProductReleaseFileDao : BaseDataAccessObject<IProductReleaseFileDto, ProductReleaseFileDto>,
    IProductReleaseFileDao
  {
    public ProductReleaseFileDao(IDataProxy dataProxy = null) : base(dataProxy)
    {
    }

    /// <summary>
    /// Every filter is always sent, even at its default. How includeAllFiles, the type-only flags
    /// and fileNameList combine is decided by the procedure.
    /// </summary>
    public ICollection<IProductReleaseFileSelectDto> Select(
      int? id,
      int productReleaseId,
      bool includeData,
      bool includeAllFiles = true, 
      bool launchConfigurationFileTypeOnly = false, 
      bool dacpacFileTypeOnly = false, 
      bool thirdPartyComponentFileTypeOnly = false,
      bool installerFileTypeOnly = false,
      string fileNameList = null)
    {
      // Most names come from nameof, so renaming a C# parameter changes the name the procedure
      // receives. productReleaseId is the exception: it is spelled literally as
      // "ProductReleaseId".
      IList<IDataParameter> collection = new List<IDataParameter>()
      {
        new DataParameter(nameof (id),  id, ParameterDirection.Input),
        new DataParameter("ProductReleaseId",  productReleaseId, ParameterDirection.Input),
        new DataParameter(nameof (includeData),  includeData, ParameterDirection.Input),
        new DataParameter(nameof (includeAllFiles),  includeAllFiles, ParameterDirection.Input),
        new DataParameter(nameof (launchConfigurationFileTypeOnly),  launchConfigurationFileTypeOnly, ParameterDirection.Input),
        new DataParameter(nameof (dacpacFileTypeOnly),  dacpacFileTypeOnly, ParameterDirection.Input),
        new DataParameter(nameof (thirdPartyComponentFileTypeOnly),  thirdPartyComponentFileTypeOnly, ParameterDirection.Input),
        new DataParameter(nameof (installerFileTypeOnly),  installerFileTypeOnly, ParameterDirection.Input),
        new DataParameter(nameof(fileNameList),  fileNameList, ParameterDirection.Input)
      };
      // Rows are mapped into ProductReleaseFileSelectDto objects and returned through the
      // interface type.
      return Execute<IProductReleaseFileSelectDto, ProductReleaseFileSelectDto>("ip_ProductReleaseFileSelect", collection);
    }

    public override bool Insert(IProductReleaseFileDto dto)
    {
      IList<IDataParameter> parameterList = new List<IDataParameter>();
      // Insert sends CreatedUserId and no Id, and FileSize is never sent.
      parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
      parameterList.Add(new DataParameter("CreatedUserId", dto.CreatedUserId, ParameterDirection.Input));
      parameterList.Add(new DataParameter("ProductReleaseId", dto.ProductReleaseId, ParameterDirection.Input));
      parameterList.Add(new DataParameter("FileName", dto.FileName, ParameterDirection.Input));
      parameterList.Add(new DataParameter("FileData", dto.FileData, ParameterDirection.Input));
      parameterList.Add(new DataParameter("FileType", dto.FileType, ParameterDirection.Input));
      // The scalar result overwrites dto.Id before success is checked.
      dto.Id = ExecuteScalar<int>("ip_ProductReleaseFileInsert", parameterList, CommandType.StoredProcedure, new int?(600));
      // A non-positive id, such as 0, returns false, but dto.Id has already been set to that
      // value.
      return dto.Id > 0;
    }

    public override bool Update(IProductReleaseFileDto dto)
    {
      IList<IDataParameter> parameterList = new List<IDataParameter>();
      // Update identifies the row by Id and sends ModifiedUserId instead of CreatedUserId.
      // FileData is sent again in full.
      parameterList.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
      parameterList.Add(new DataParameter("RecordStatus", dto.RecordStatus, ParameterDirection.Input));
      parameterList.Add(new DataParameter("ModifiedUserId", dto.ModifiedUserId, ParameterDirection.Input));
      parameterList.Add(new DataParameter("ProductReleaseId", dto.ProductReleaseId, ParameterDirection.Input));
      parameterList.Add(new DataParameter("FileName", dto.FileName, ParameterDirection.Input));
      parameterList.Add(new DataParameter("FileData", dto.FileData, ParameterDirection.Input));
      parameterList.Add(new DataParameter("FileType", dto.FileType, ParameterDirection.Input));
      // Returns ExecuteNonQuery's boolean unchanged.
      return ExecuteNonQuery("ip_ProductReleaseFileUpdate", parameterList, CommandType.StoredProcedure, new int?(600));
    }

    public override bool Delete(IProductReleaseFileDto dto)
    {
      IList<IDataParameter> parameterList = new List<IDataParameter>();
      // Only the Id is read, so any other fields on the DTO have no effect on the delete.
      parameterList.Add(new DataParameter("Id", dto.Id, ParameterDirection.Input));
      return ExecuteNonQuery("ip_ProductReleaseFileDelete", parameterList, CommandType.StoredProcedure);
    }
  }
}

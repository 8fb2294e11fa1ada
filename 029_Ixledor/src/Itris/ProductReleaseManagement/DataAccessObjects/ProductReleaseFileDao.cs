using System.Collections.Generic;
using System.Data;
using Ixledor.Common.DataProxies;
using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.DataTransferObjects;
using Ixledor.Dramevio.ProductReleaseManagement.DataTransferObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.DataAccessObjects
{
  /// <summary>
  /// Data access for release files, mapping each operation onto a stored procedure whose parameter
  /// names must match the procedure's declared parameters.
  /// </summary>
  public class ProductReleaseFileDao : BaseDataAccessObject<IProductReleaseFileDto, ProductReleaseFileDto>,
    IProductReleaseFileDao
  {
    public ProductReleaseFileDao(IDataProxy dataProxy = null) : base(dataProxy)
    {
    }

    /// <summary>
    /// Passing a null id lets the stored procedure decide whether to return every file of the
    /// release; the type flags and the file name list are all forwarded unchanged for it to filter
    /// on.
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
      // Most parameter names come from nameof, so renaming one of these arguments silently renames
      // the database parameter as well.
      IList<IDataParameter> collection = new List<IDataParameter>()
      {
        (IDataParameter) new DataParameter(nameof (id), (object) id, ParameterDirection.Input),
        (IDataParameter) new DataParameter("ProductReleaseId", (object) productReleaseId, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof (includeData), (object) includeData, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof (includeAllFiles), (object) includeAllFiles, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof (launchConfigurationFileTypeOnly), (object) launchConfigurationFileTypeOnly, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof (dacpacFileTypeOnly), (object) dacpacFileTypeOnly, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof (thirdPartyComponentFileTypeOnly), (object) thirdPartyComponentFileTypeOnly, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof (installerFileTypeOnly), (object) installerFileTypeOnly, ParameterDirection.Input),
        (IDataParameter) new DataParameter(nameof(fileNameList), (object) fileNameList, ParameterDirection.Input)
      };
      // The select result is a separate DTO type from the one used for inserts and updates.
      return Execute<IProductReleaseFileSelectDto, ProductReleaseFileSelectDto>("ip_ProductReleaseFileSelect", collection);
    }

    /// <summary>
    /// Sets dto.Id from the scalar the procedure returns, and reports success only when that id is
    /// positive.
    /// </summary>
    public override bool Insert(IProductReleaseFileDto dto)
    {
      IList<IDataParameter> parameterList = (IList<IDataParameter>) new List<IDataParameter>();
      parameterList.Add((IDataParameter)new DataParameter("RecordStatus", (object)dto.RecordStatus, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("CreatedUserId", (object)dto.CreatedUserId, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("ProductReleaseId", (object)dto.ProductReleaseId, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("FileName", (object)dto.FileName, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("FileData", (object)dto.FileData, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("FileType", (object)dto.FileType, ParameterDirection.Input));
      // File data can be large, so this call passes an explicit 600-second timeout, as Update
      // does; Delete uses the default.
      dto.Id = ExecuteScalar<int>("ip_ProductReleaseFileInsert", parameterList, CommandType.StoredProcedure, new int?(600));
      return dto.Id > 0;
    }

    /// <summary>
    /// Rewrites every column of the row with the given Id, including FileData, so a caller must
    /// supply the full file contents.
    /// </summary>
    public override bool Update(IProductReleaseFileDto dto)
    {
      IList<IDataParameter> parameterList = (IList<IDataParameter>) new List<IDataParameter>();
      parameterList.Add((IDataParameter)new DataParameter("Id", (object)dto.Id, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("RecordStatus", (object)dto.RecordStatus, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("ModifiedUserId", (object)dto.ModifiedUserId, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("ProductReleaseId", (object)dto.ProductReleaseId, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("FileName", (object)dto.FileName, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("FileData", (object)dto.FileData, ParameterDirection.Input));
      parameterList.Add((IDataParameter)new DataParameter("FileType", (object)dto.FileType, ParameterDirection.Input));
      return ExecuteNonQuery("ip_ProductReleaseFileUpdate", parameterList, CommandType.StoredProcedure, new int?(600));
    }

    public override bool Delete(IProductReleaseFileDto dto)
    {
      IList<IDataParameter> parameterList = (IList<IDataParameter>) new List<IDataParameter>();
      parameterList.Add((IDataParameter)new DataParameter("Id", (object)dto.Id, ParameterDirection.Input));
      return ExecuteNonQuery("ip_ProductReleaseFileDelete", parameterList, CommandType.StoredProcedure);
    }
  }
}

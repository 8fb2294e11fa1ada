/*
 * Maps one record's name and description in a given language between the stored select form, the
 * dto and the business object. The select result also carries LanguageName, which the dto lacks.
 * So only CreateBusinessObject fills all six fields, while the dto pair round-trips the other
 * five.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Adaptors
{
	/// <summary>
	/// A name and description in another language for one record of one table.
	/// </summary>
	public class AlternateLanguageNameAdaptor : CommonWorkspaceAdaptor<IAlternateLanguageName, IAlternateLanguageNameSelectDto, IAlternateLanguageNameDto>
	{

		public override IAlternateLanguageName CreateBusinessObject(IAlternateLanguageNameSelectDto item)
		{
			// TableId is stored as an int, and the cast to DramevioTableId does not check it, so
			// an unknown number gives an undefined enum value.
			return new AlternateLanguageName
			{
				LanguageId = item.LanguageId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				Name = item.Name,
				Description = item.Description,
				LanguageName = item.LanguageName
			};
		}

		/// <summary>
		/// LanguageName is not copied from the dto and stays unset here.
		/// </summary>
		public override IAlternateLanguageName CreateBusinessObjectFromDto(IAlternateLanguageNameDto item)
		{
			return new AlternateLanguageName
			{
				LanguageId = item.LanguageId,
				TableId = (DramevioTableId)item.TableId,
				RecordId = item.RecordId,
				Name = item.Name,
				Description = item.Description
			};
		}

		public override IAlternateLanguageNameDto CreateDataTransferObject(IAlternateLanguageName item)
		{
			// TableId goes out as an int, the same form both readers cast from, so a table id read
			// back matches.
			return new DataTransferObjects.AlternateLanguageNameDto
			{
				LanguageId = item.LanguageId,
				TableId = (int)item.TableId,
				RecordId = item.RecordId,
				Name = item.Name,
				Description = item.Description
			};
		}

	}
}

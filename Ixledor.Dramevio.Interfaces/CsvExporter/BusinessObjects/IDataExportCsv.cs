namespace Ixledor.Dramevio.Interfaces.CsvExporter.BusinessObjects
{
    public interface IDataExportCsv
    {
    }
}

/*
 * Shapes of the backend's information-file answers: the file types for a selector, one file's row
 * carrying both its type id and type name, and a page of such rows.
 */
namespace Galletix.Entities
{
    public class ListFileType
    {
        public int FileTypeId { get; set; }
        public string Name { get; set; }
    }

    public class DetailInformationFilesForAdmin
    {
        public int InformationFilesId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public int FileTypeId { get; set; }
        public string FileType { get; set; }
        public string FileName { get; set; }
    }

    public class GetInformationFilesForAdminPagination : Pagination<DetailInformationFilesForAdmin>
    {
    }
}

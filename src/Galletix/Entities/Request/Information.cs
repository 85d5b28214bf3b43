/*
 * Request bodies for information files: a paged filter by title and type, and an id to fetch or
 * delete one. The insert and update bodies carry the stored file name, and the update also names
 * the file it replaces.
 */
namespace Galletix.Entities.Request
{
    public class RequestInformationFiles : RequestPagination
    {
        public string Title { get; set; }
        public int? FileTypeId { get; set; }
    }

    public class RequestInformationFilesId
    {
        public int InformationFilesId { get; set; }
    }

    /// <summary>
    /// Its property names are the form fields the page posts.
    /// </summary>
    public class RequestInsertInformationFiles
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public int FileTypeId { get; set; }
        public string fileName { get; set; }
    }

    public class RequestUpdateInformationFiles : RequestInsertInformationFiles
    {
        public int InformationFilesId { get; set; }
        /// <summary>
        /// The name of the file being replaced, sent beside the new fileName.
        /// </summary>
        public string oldFileName { get; set; }
    }

    public class RequestOldFileNameInformation
    {
        public string oldFileName { get; set; }
    }
}

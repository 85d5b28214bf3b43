/*
 * Exercises the information file pages: listing file types, filtering files by type and by part of
 * the title, and uploading, replacing, keeping and deleting files. Uploads go as forms with an
 * attached file. Each stored file is then fetched back by the name the site reports, to check its
 * content or that it is gone. A broken upload setting must make the save fail without leaving a
 * listed record.
 */
using System.Net;
using Xunit;

namespace GaldaRix.Tests
{
    public class InformationTests : SiteTest
    {
        public InformationTests(SiteFixture fixture) : base(fixture)
        {
        }

        [Fact]
        public async Task FilesFilterByTitleAndType()
        {
            Assert.Equal(3, (await Post("/Information/GetListFileType")).GetArrayLength());
            Assert.Equal(new[] { "1" }, Values(await Post("/Information/GetInformationFilesForAdmin", new { FileTypeId = 1 }), "informationFilesId"));
            // The lower-case fragment "catá" finds "Catálogo 2026", so the title filter matches
            // part of the title regardless of case.
            Assert.Equal(new[] { "Catálogo 2026" }, Values(await Post("/Information/GetInformationFilesForAdmin", new { Title = "catá" }), "title"));
        }

        [Fact]
        public async Task NewFileIsListedAndOpens()
        {
            Assert.True((await PostForm("/Information/SaveInformationFile", new { Title = "Reglamento 2027", Description = "Nuevo", FileTypeId = 2 }, "reglamento-2027.txt")).GetBoolean());

            var file = (await Post("/Information/GetInformationFilesForAdmin", new { Title = "2027" })).GetProperty("items")[0];
            // The stored name is read from the list rather than taken from the upload, so the test
            // follows whatever name the site gave the file. Its content must equal the text sent
            // with the upload.
            var stored = await StoredFile(file.GetProperty("fileName").GetString());
            Assert.Equal("content of reglamento-2027.txt", await stored.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task FailedUploadIsRefusedAndSavesNoFile()
        {
            // With the address that stores the file broken, the save must answer isSuccess false,
            // and no file titled Manual 2027 may be listed.
            BreakSetting("ApiSettings:UrlSaveFileNameInformationFile");
            await SignIn();

            var answer = await Send("/Information/SaveInformationFile", Form(new { Title = "Manual 2027", Description = "Nuevo", FileTypeId = 2 }, "manual-2027.txt"));

            Assert.False(answer.GetProperty("isSuccess").GetBoolean());
            Assert.Equal(0, (await Post("/Information/GetInformationFilesForAdmin", new { Title = "Manual 2027" })).GetProperty("items").GetArrayLength());
        }

        [Fact]
        public async Task EditWithANewFileReplacesTheOld()
        {
            await PostForm("/Information/UpdateInformationFile", new { InformationFilesId = 1, Title = "Catálogo 2026", Description = "Precios", FileTypeId = 1, fileName = "catalogo-2026.txt", oldFileName = "catalogo-2026.txt" }, "catalogo.txt");

            var file = await Post("/Information/GetDetailInformationFilesForAdmin", new { InformationFilesId = 1 });
            Assert.Equal("content of catalogo.txt", await (await StoredFile(file.GetProperty("fileName").GetString())).Content.ReadAsStringAsync());
            // The old name must now give 404, so replacing the file also removes the previous one
            // from storage.
            Assert.Equal(HttpStatusCode.NotFound, (await StoredFile("catalogo-2026.txt")).StatusCode);
        }

        [Fact]
        public async Task EditWithoutAFileKeepsIt()
        {
            // No file is attached, so the stored file must stay under its old name while the type
            // changes to 3, which shows as Presentación.
            await PostForm("/Information/UpdateInformationFile", new { InformationFilesId = 2, Title = "Reglamento 2026", Description = "Reglas", FileTypeId = 3, fileName = "reglamento.txt", oldFileName = "reglamento.txt" });

            var file = await Post("/Information/GetDetailInformationFilesForAdmin", new { InformationFilesId = 2 });
            Assert.Equal("Presentación", file.GetProperty("fileType").GetString());
            Assert.Equal("reglamento.txt", file.GetProperty("fileName").GetString());
            Assert.Equal(HttpStatusCode.OK, (await StoredFile("reglamento.txt")).StatusCode);
        }

        [Fact]
        public async Task DeletedFileIsGoneFromTheList()
        {
            Assert.True((await Post("/Information/DeleteInformationFiles", new { InformationFilesId = 3 })).GetBoolean());

            // A deleted file's detail comes back as JSON null rather than as an error.
            Assert.Equal(System.Text.Json.JsonValueKind.Null, (await Post("/Information/GetDetailInformationFilesForAdmin", new { InformationFilesId = 3 })).ValueKind);
        }
    }
}

ns('Galletix.Site.Information.Index');
Galletix.Site.Information.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.Information.Actions;
    var form = { hdnInformationFilesId: 'InformationFilesId', txtTitle: 'Title', txtDescription: 'Description', slcFileType: 'FileTypeId', hdnFileName: 'FileName', hdnOldFileName: 'FileName' };
    var filter = { txtTitleFilter: 'Title', slcFileTypeFilter: 'FileTypeId' };
    var modal = function () { return bootstrap.Modal.getOrCreateInstance('#modalInformation'); };

    var grid = new site.Grid({
        url: actions.GetInformationFilesForAdmin, tbody: '#tbodyInformation', pager: '#pagination', header: 'th.order',
        filter: function () { return site.read(filter); },
        row: function (item) {
            return '<tr>' + site.buttons(item.informationFilesId, true) + site.cells(item, ['informationFilesId', 'title', 'description', 'fileType'])
                + '<td>' + site.link(item.fileName) + '</td></tr>';
        }
    });

    var open = function (file) {
        $('#frmInformation')[0].reset();
        site.fill(form, file);
        $('#lnkFile').html(site.link(file.fileName));
        modal().show();
    };

    this.Initialize = function () {
        site.post(actions.GetListFileType, {}, function (items) {
            site.fillSelect('#slcFileTypeFilter', items, 'fileTypeId', 'name', 'Todos los tipos');
            site.fillSelect('#slcFileType', items, 'fileTypeId', 'name');
        });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('#btnNew').on('click', function () { open({}); });
        $('#tbodyInformation').on('click', '.btn-edit', function () {
            site.post(actions.GetDetailInformationFilesForAdmin, { InformationFilesId: $(this).data('id') }, open);
        });
        site.deleteRows('#tbodyInformation', actions.DeleteInformationFiles, 'InformationFilesId', 'el archivo', grid);
        $('#frmInformation').on('submit', function (event) {
            event.preventDefault();
            site.postForm($('#hdnInformationFilesId').val() ? actions.UpdateInformationFile : actions.SaveInformationFile, this, function () {
                modal().hide();
                grid.load();
            });
        });
        grid.load(1);
    };
};

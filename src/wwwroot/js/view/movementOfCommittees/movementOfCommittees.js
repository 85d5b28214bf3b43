ns('Galletix.Site.MovementOfCommittees.Index');
Galletix.Site.MovementOfCommittees.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.MovementOfCommittees.Actions;
    var form = { hdnMovementId: 'MovementOfCommitteesId', txtUserId: 'UserId', slcPeriod: 'ComissionPeriodId', txtAmount: 'Amount', txtDescription: 'Description' };
    var filter = { txtUserIdFilter: 'UserId', slcPeriodFilter: 'ComissionPeriodId' };

    var grid = new site.Grid({
        url: actions.GetMovements, tbody: '#tbodyMovement', pager: '#pagination', header: 'th.order',
        filter: function () { return site.read(filter); },
        row: function (item) {
            return '<tr>' + site.buttons(item.movementOfCommitteesId)
                + site.cells(item, ['movementOfCommitteesId', 'userId', 'comissionPeriod', 'amount', 'description']) + '</tr>';
        }
    });

    this.Initialize = function () {
        site.post(actions.GetPeriods, {}, function (items) {
            site.fillSelect('#slcPeriodFilter', items, 'comissionPeriodId', 'name', 'Todos los periodos');
            site.fillSelect('#slcPeriod', items, 'comissionPeriodId', 'name');
        });
        $('#btnSearch').on('click', function () { grid.load(1); });
        new site.Editor({
            modal: '#modalMovement', form: form, idInput: 'hdnMovementId', tbody: '#tbodyMovement', grid: grid, newButton: '#btnNew',
            saveButton: '#btnSaveModal', detail: actions.GetDetail, save: actions.Save, update: actions.Update
        });
        $('#btnInsertToBeReceived').on('click', function () {
            site.periodAction(actions.InsertToBeReceived, '#slcPeriodFilter', 'ComissionPeriodId', $(this).text());
        });
        $('#btnReport').on('click', function () {
            site.post(actions.Report, site.read(filter), function (data) { site.download(data, 'MovimientosComision.csv'); });
        });
        grid.load(1);
    };
};

ns('Galletix.Site.CommissionWholesale.Index');
Galletix.Site.CommissionWholesale.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.CommissionWholesale.Actions;
    var form = { hdnMovementId: 'MovementOfCommitteesWholesaleId', slcStore: 'StoreId', slcPeriod: 'ComissionPeriodId', txtAmount: 'Amount', txtDescription: 'Description' };

    var grid = new site.Grid({
        url: actions.GetMovements, tbody: '#tbodyMovement', pager: '#pagination', header: 'th.order',
        filter: function () { return { ComissionPeriodId: $('#slcPeriodFilter').val() || null }; },
        row: function (item) {
            return '<tr>' + site.buttons(item.movementOfCommitteesWholesaleId)
                + site.cells(item, ['movementOfCommitteesWholesaleId', 'store', 'comissionPeriod', 'amount', 'description']) + '</tr>';
        }
    });

    this.Initialize = function () {
        site.post(actions.GetStores, {}, function (items) { site.fillSelect('#slcStore', items, 'storeId', 'name'); });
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
        grid.load(1);
    };
};

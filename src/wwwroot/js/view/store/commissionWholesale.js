ns('Galletix.Site.CommissionWholesale.Index');
Galletix.Site.CommissionWholesale.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.CommissionWholesale.Actions;
    var form = { hdnMovementId: 'MovementOfCommitteesWholesaleId', slcStore: 'StoreId', slcPeriod: 'ComissionPeriodId', txtAmount: 'Amount', txtDescription: 'Description' };
    var modal = function () { return bootstrap.Modal.getOrCreateInstance('#modalMovement'); };

    var grid = new site.Grid({
        url: actions.GetMovements, tbody: '#tbodyMovement', pager: '#pagination', header: 'th.order',
        filter: function () { return { ComissionPeriodId: $('#slcPeriodFilter').val() || null }; },
        row: function (item) {
            return '<tr><td><button type="button" class="btn btn-primary btn-sm btn-edit" data-id="' + item.movementOfCommitteesWholesaleId + '">Editar</button></td>'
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
        $('#btnNew').on('click', function () {
            site.fill(form, {});
            modal().show();
        });
        $('#tbodyMovement').on('click', '.btn-edit', function () {
            site.post(actions.GetDetail, { MovementOfCommitteesWholesaleId: $(this).data('id') }, function (movement) {
                site.fill(form, movement);
                modal().show();
            });
        });
        $('#btnSaveModal').on('click', function () {
            site.post($('#hdnMovementId').val() ? actions.Update : actions.Save, site.read(form), function () {
                modal().hide();
                grid.load();
            });
        });
        $('#btnInsertToBeReceived').on('click', function () {
            var period = $('#slcPeriodFilter').val();
            if (!period) {
                alert('Seleccione un periodo.');
                return;
            }
            site.post(actions.InsertToBeReceived, { ComissionPeriodId: period }, function (done) {
                alert(done ? 'Comisión por cobrar insertada.' : 'No se insertó la comisión por cobrar.');
            });
        });
        grid.load(1);
    };
};

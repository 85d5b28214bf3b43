ns('Galletix.Site.MovementOfCommittees.Index');
Galletix.Site.MovementOfCommittees.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.MovementOfCommittees.Actions;
    var form = { hdnMovementId: 'MovementOfCommitteesId', txtUserId: 'UserId', slcPeriod: 'ComissionPeriodId', txtAmount: 'Amount', txtDescription: 'Description' };
    var filter = { txtUserIdFilter: 'UserId', slcPeriodFilter: 'ComissionPeriodId' };
    var modal = function () { return bootstrap.Modal.getOrCreateInstance('#modalMovement'); };

    var grid = new site.Grid({
        url: actions.GetMovements, tbody: '#tbodyMovement', pager: '#pagination', header: 'th.order',
        filter: function () { return site.read(filter); },
        row: function (item) {
            return '<tr><td><button type="button" class="btn btn-primary btn-sm btn-edit" data-id="' + item.movementOfCommitteesId + '">Editar</button></td>'
                + site.cells(item, ['movementOfCommitteesId', 'userId', 'comissionPeriod', 'amount', 'description']) + '</tr>';
        }
    });

    this.Initialize = function () {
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
            site.post(actions.GetDetail, { MovementOfCommitteesId: $(this).data('id') }, function (movement) {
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
            if (!$('#slcPeriodFilter').val()) {
                alert('Seleccione un periodo.');
                return;
            }
            site.post(actions.InsertToBeReceived, { ComissionPeriodId: $('#slcPeriodFilter').val() }, function (done) {
                alert(done ? 'Comisión por cobrar insertada.' : 'No se insertó la comisión por cobrar.');
            });
        });
        $('#btnReport').on('click', function () {
            site.post(actions.Report, site.read(filter), function (data) { site.download(data, 'MovimientosComision.csv'); });
        });
        grid.load(1);
    };
};

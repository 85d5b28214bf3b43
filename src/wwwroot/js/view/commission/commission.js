ns('Galletix.Site.Commission.Index');
Galletix.Site.Commission.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.Commission.Actions;
    var form = { hdnCommissionId: 'CommissionId', txtNames: 'Names', txtAmount: 'Amount', slcStatus: 'Status' };
    var period = function () { return { ComissionPeriodId: $('#slcPeriod').val() }; };

    var grid = new site.Grid({
        url: actions.GetUserCommissionForAdmin, tbody: '#tbodyCommission', pager: '#pagination', header: 'th.order',
        filter: function () { return { ComissionPeriodId: $('#slcPeriod').val(), UserId: $('#txtUserId').val() || null }; },
        row: function (item) {
            return '<tr>' + site.buttons(item.commissionId)
                + site.cells(item, ['commissionId', 'userId', 'names', 'amount', 'status']) + '</tr>';
        }
    });

    this.Initialize = function () {
        site.post(actions.GetComissionPeriodForComission, {}, function (items) {
            site.fillSelect('#slcPeriod', items, 'comissionPeriodId', 'name');
            grid.load(1);
        });
        $('#slcPeriod').on('change', function () { grid.load(1); });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('.btn-recalculation').on('click', function () {
            site.periodAction(actions[$(this).data('action')], '#slcPeriod', 'ComissionPeriodId', $(this).text());
        });
        $('.btn-report').on('click', function () {
            var file = $(this).data('file');
            site.post(actions[$(this).data('action')], period(), function (data) { site.download(data, file); });
        });
        new site.Editor({
            modal: '#modalCommission', form: form, idInput: 'hdnCommissionId', tbody: '#tbodyCommission', grid: grid, saveButton: '#btnSaveModal',
            detail: actions.GetDetailCommissionByCommissionId, update: actions.UpdateCommissionUserByCommissionId
        });
    };
};

ns('Galletix.Site.AvailableBalance.Index');
Galletix.Site.AvailableBalance.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.AvailableBalance.Actions;

    var grid = new site.Grid({
        url: actions.GetAvailableBalanceForAdmin, tbody: '#tbodyBalance', pager: '#pagination', header: 'th.order',
        row: function (item) {
            return '<tr>' + site.cells(item, ['availableBalanceId', 'store']) + '<td><input type="number" step="0.01" class="form-control form-control-sm" value="' + item.balance + '"></td>'
                + '<td><button type="button" class="btn btn-success btn-sm btn-balance" data-id="' + item.availableBalanceId + '">Guardar</button></td></tr>';
        }
    });

    this.Initialize = function () {
        $('#tbodyBalance').on('click', '.btn-balance', function () {
            var request = { AvailableBalanceId: $(this).data('id'), Balance: $(this).closest('tr').find('input').val() };
            site.post(actions.UpdateAvailableBalance, request, site.saved(function () { grid.load(); }));
        });
        grid.load(1);
    };
};

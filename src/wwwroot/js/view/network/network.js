ns('Galletix.Site.Network.Index');
Galletix.Site.Network.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.Network.Actions;

    var grid = new site.Grid({
        url: actions.GetUserNetworkForAdmin, tbody: '#tbodyNetwork', pager: '#pagination', header: 'th.order',
        filter: function () { return { NetworkPeriodId: $('#slcPeriod').val(), Names: $('#txtNames').val() || null }; },
        row: function (item) {
            return '<tr>' + site.cells(item, ['userId', 'names', 'patronId', 'level', 'range', 'personalPoints', 'groupPoints']) + '</tr>';
        }
    });

    this.Initialize = function () {
        site.post(actions.GetNetworkPeriodForMLM, {}, function (items) {
            site.fillSelect('#slcPeriod', items, 'networkPeriodId', 'name');
            grid.load(1);
        });
        $('#slcPeriod').on('change', function () { grid.load(1); });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('.btn-recalculation').on('click', function () {
            site.periodAction(actions[$(this).data('action')], '#slcPeriod', 'NetworkPeriodId', $(this).text());
        });
    };
};

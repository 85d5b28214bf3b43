ns('Galletix.Site.StoreInventory.Index');
Galletix.Site.StoreInventory.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.StoreInventory.Actions;
    var storeId = null;
    var selected = function () { return $('#slcStore').val() || null; };

    var grid = new site.Grid({
        url: actions.GetStoreInventoryForAdmin, tbody: '#tbodyStore', pager: '#pagination', header: 'th.order',
        filter: function () { return { StoreId: selected() }; },
        row: function (item) {
            return '<tr><td><button type="button" class="btn btn-primary btn-sm btn-detail" data-id="' + item.storeId + '">Ver productos</button></td>'
                + site.cells(item, ['storeId', 'name', 'address', 'phone']) + '</tr>';
        }
    });

    var detail = new site.Grid({
        url: actions.GetDetailStoreInventoryForAdmin, tbody: '#tbodyDetail', pager: '#paginationDetail', header: 'th.orderDetail',
        filter: function () { return { StoreId: storeId }; },
        row: function (item) {
            return '<tr>' + site.cells(item, ['productId', 'product']) + '<td><input type="number" class="form-control form-control-sm" value="' + item.stock + '"></td>'
                + '<td><button type="button" class="btn btn-success btn-sm btn-stock" data-id="' + item.storeInventoryId + '">Guardar</button></td></tr>';
        }
    });

    this.Initialize = function () {
        site.post(actions.GetStores, {}, function (items) { site.fillSelect('#slcStore', items, 'storeId', 'name', 'Todos'); });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('#btnReport').on('click', function () {
            site.post(actions.GenerateStoreInventoryReport, { StoreId: selected() }, function (data) { site.download(data, 'Inventario.csv'); });
        });
        $('#tbodyStore').on('click', '.btn-detail', function () {
            storeId = $(this).data('id');
            $('#titleDetail').text('Productos de ' + $(this).closest('tr').children().eq(2).text());
            detail.load(1);
        });
        $('#tbodyDetail').on('click', '.btn-stock', function () {
            var request = { StoreInventoryId: $(this).data('id'), Stock: $(this).closest('tr').find('input').val() };
            site.post(actions.UpdateStockForAdmin, request, function () { detail.load(); });
        });
        grid.load(1);
    };
};

ns('Galletix.Site.OrderHistory.Index');
Galletix.Site.OrderHistory.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.OrderHistory.Actions;
    var orderId = null;
    var button = function (css, action, text, id) {
        return '<button type="button" class="btn ' + css + ' btn-sm me-1 btn-action" data-action="' + action + '" data-id="' + id + '">' + text + '</button>';
    };

    var grid = new site.Grid({
        url: actions.GetWholesaleOrderForAdmin, tbody: '#tbodyOrder', pager: '#pagination', header: 'th.order',
        filter: function () { return { StoreId: $('#slcStore').val() || null }; },
        row: function (item) {
            var id = item.orderWholesaleId;
            return '<tr><td class="text-nowrap"><button type="button" class="btn btn-primary btn-sm me-1 btn-detail" data-id="' + id + '">Ver</button>'
                + button('btn-success', 'ApproveOrderWholesale', 'Aprobar', id) + button('btn-info', 'ApproveShippingStatus', 'Aprobar envío', id)
                + button('btn-danger', 'DeleteOrderWholesale', 'Eliminar', id) + '</td>'
                + site.cells(item, ['orderWholesaleId', 'registrationDate', 'store', 'totalAmount', 'status', 'shippingStatus']) + '</tr>';
        }
    });

    var detail = new site.Grid({
        url: actions.GetDetailWholesaleOrder, tbody: '#tbodyDetail', pager: '#paginationDetail', header: 'th.orderDetail',
        filter: function () { return { OrderWholesaleId: orderId }; },
        row: function (item) { return '<tr>' + site.cells(item, ['product', 'quantity', 'amount']) + '</tr>'; }
    });

    this.Initialize = function () {
        site.post(actions.GetStores, {}, function (items) { site.fillSelect('#slcStore', items, 'storeId', 'name', 'Todos'); });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('#tbodyOrder').on('click', '.btn-detail', function () {
            orderId = $(this).data('id');
            $('#titleModal').text('Detalle del Pedido ' + orderId);
            detail.load(1);
            bootstrap.Modal.getOrCreateInstance('#modalDetail').show();
        });
        $('#tbodyOrder').on('click', '.btn-action', function () {
            var action = $(this).data('action');
            if (action !== 'DeleteOrderWholesale' || confirm('¿Eliminar el pedido ' + $(this).data('id') + '?')) {
                site.post(actions[action], { OrderWholesaleId: $(this).data('id') }, function (answer) {
                    if (!answer.status) {
                        alert(answer.message);
                    }
                    grid.load();
                });
            }
        });
        grid.load(1);
    };
};

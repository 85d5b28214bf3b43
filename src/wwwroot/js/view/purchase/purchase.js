ns('Galletix.Site.Purchase.Index');
Galletix.Site.Purchase.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.Purchase.Actions;
    var columns = ['purchaseId', 'registrationDate', 'registrationHour', 'paymentDate', 'paymentHour', 'userId', 'names', 'surnames',
        'totalAmount', 'realPoints', 'promotionPoints', 'typePurchase', 'store', 'typePayment', 'statusPurchase', 'shippingStatus'];
    var form = {
        txtPurchaseId: 'PurchaseId', txtRegistrationDate: 'RegistrationDate', txtRealPoints: 'RealPoints', txtPromotionPoints: 'PromotionPoints',
        txtPointsWholesale: 'PointsWholesale', slcTypePurchase: 'TypePurchaseId', slcStore: 'StoreId', slcTypePayment: 'TypePaymentId',
        slcStatusPurchase: 'StatusPurchase', slcShippingStatus: 'ShippingStatus'
    };
    var filter = { txtPurchaseIdFilter: 'PurchaseId', txtUserId: 'UserId', txtUserName: 'Names', txtStartDate: 'StartDate', txtEndDate: 'EndDate' };

    var grid = new site.Grid({
        url: actions.GetDataPurchase, tbody: '#tbodyPurchase', pager: '#pagination', header: 'th.order',
        filter: function () { return site.read(filter); },
        row: function (item) {
            return '<tr>' + site.buttons(item.purchaseId, true) + site.cells(item, columns) + '<td>' + site.link(item.voucher) + '</td></tr>';
        }
    });

    var detail = new site.Grid({
        url: actions.GetPurchaseDetailForAdmin, tbody: '#tbodyDetailPurchase', pager: '#paginationModal', header: 'th.orderDetail',
        filter: function () { return { PurchaseId: $('#txtPurchaseId').val() }; },
        row: function (item) {
            return '<tr>' + site.cells(item, ['product']) + '<td><img src="' + site.fileUrl(item.image) + '" width="40"></td>'
                + site.cells(item, ['quantity', 'netAmount', 'realPoints', 'promotionPoints']) + '</tr>';
        }
    });

    var edit = function (id) {
        site.post(actions.GetEditPurchaseAndDetail, { PurchaseId: id }, function (purchase) {
            site.fill(form, purchase);
            detail.load(1);
            bootstrap.Modal.getOrCreateInstance('#modalUpdate').show();
        });
    };

    var report = function (url, fileName) {
        site.post(url, grid.request(), function (data) { site.download(data, fileName); });
    };

    this.Initialize = function () {
        $('.bt-datepicker').datepicker({ format: 'dd/mm/yyyy', autoclose: true });
        site.post(actions.GetTypePurchases, {}, function (items) { site.fillSelect('#slcTypePurchase', items, 'typePurchaseId', 'name'); });
        site.post(actions.GetTypePayments, {}, function (items) { site.fillSelect('#slcTypePayment', items, 'typePaymentId', 'name'); });
        site.post(actions.GetStores, {}, function (items) { site.fillSelect('#slcStore', items, 'storeId', 'name'); });

        $('#btnSearch').on('click', function () { grid.load(1); });
        $('#btnClear').on('click', function () {
            $.each(filter, function (id) { $('#' + id).val(''); });
            grid.load(1);
        });
        $('#tbodyPurchase').on('click', '.btn-edit', function () { edit($(this).data('id')); });
        site.deleteRows('#tbodyPurchase', actions.DeletePurchase, 'PurchaseId', 'la compra', grid);
        $('#btnUpdateModal').on('click', function () {
            site.post(actions.UpdatePurchseForAdmin, site.read(form), function (updated) {
                if (updated) {
                    bootstrap.Modal.getOrCreateInstance('#modalUpdate').hide();
                    grid.load();
                } else {
                    alert('No se pudo actualizar la compra.');
                }
            });
        });
        $('#btnReportPurchase').on('click', function () { report(actions.GeneratePurchaseReport, 'Compras.csv'); });
        $('#btnReportDetailPurchase').on('click', function () { report(actions.GenerateDetailPurchaseReport, 'DetalleCompras.csv'); });
        grid.load(1);
    };
};

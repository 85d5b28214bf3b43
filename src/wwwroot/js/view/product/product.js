ns('Galletix.Site.Product.Index');
Galletix.Site.Product.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.Product.Actions;
    var form = { hdnProductId: 'ProductId', txtName: 'Name', txtDescription: 'Description', txtPrice: 'Price', txtPoints: 'Points', hdnImageName: 'ImageName', hdnOldImageName: 'ImageName' };
    var modal = function () { return bootstrap.Modal.getOrCreateInstance('#modalProduct'); };

    var grid = new site.Grid({
        url: actions.GetProductForAdmin, tbody: '#tbodyProduct', pager: '#pagination', header: 'th.order',
        filter: function () { return { Name: $('#txtNameFilter').val() || null }; },
        row: function (item) {
            return '<tr>' + site.buttons(item.productId)
                + site.cells(item, ['productId', 'name', 'description', 'price', 'points'])
                + '<td><img src="' + site.fileUrl(item.imageName) + '" width="40" alt="' + site.text(item.imageName) + '"></td></tr>';
        }
    });

    var open = function (product) {
        $('#frmProduct')[0].reset();
        site.fill(form, product);
        $('#imgProduct').attr('src', site.fileUrl(product.imageName)).toggle(!!product.imageName);
        modal().show();
    };

    this.Initialize = function () {
        $('#txtNameFilter').on('input', function () {
            site.post(actions.GetDropDownProduct, { Name: $(this).val() }, function (items) {
                site.fillSelect('#lstProducts', items, 'name', 'name');
            });
        });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('#btnClear').on('click', function () { $('#txtNameFilter').val(''); grid.load(1); });
        $('#btnNew').on('click', function () { open({}); });
        $('#tbodyProduct').on('click', '.btn-edit', function () {
            site.post(actions.GetProductForEdit, { ProductId: $(this).data('id') }, open);
        });
        $('#frmProduct').on('submit', function (event) {
            event.preventDefault();
            var url = $('#hdnProductId').val() ? actions.UpdateProduct : actions.SaveProduct;
            site.postForm(url, this, function () {
                modal().hide();
                grid.load();
            });
        });
        grid.load(1);
    };
};

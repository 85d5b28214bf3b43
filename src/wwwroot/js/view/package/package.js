ns('Galletix.Site.Package.Index');
Galletix.Site.Package.Index.Controller = function () {
    this.Initialize = function () {
        Galletix.Site.post(Galletix.Site.Package.Actions.GetPackageDropDown, {}, function (items) {
            $('#tbodyPackage').html($.map(items, function (item) {
                return '<tr>' + Galletix.Site.cells(item, ['packageId', 'name', 'price']) + '</tr>';
            }).join(''));
        });
    };
};

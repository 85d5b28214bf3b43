ns('Galletix.Site.User.Index');
Galletix.Site.User.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.User.Actions;
    var form = {
        hdnUserId: 'UserId', txtUserName: 'UserName', txtNames: 'Names', txtSurnames: 'Surnames', txtEmail: 'Email', txtPhone: 'Phone',
        slcPatron: 'PatronId', slcPackage: 'PackageId', slcDepartment: 'DepartmentId', slcProvince: 'ProvinceId', slcDistrict: 'DistrictId', slcStatus: 'Status'
    };
    var filter = { txtUserIdFilter: 'UserId', txtUserNameFilter: 'UserName', txtNamesFilter: 'Names' };
    var locations = new Galletix.Site.Location.Selects('#slcDepartment', '#slcProvince', '#slcDistrict');
    var modal = function () { return bootstrap.Modal.getOrCreateInstance('#modalUser'); };

    var grid = new site.Grid({
        url: actions.GetUserForAdmin, tbody: '#tbodyUser', pager: '#pagination', header: 'th.order',
        filter: function () { return site.read(filter); },
        row: function (item) {
            return '<tr>' + site.buttons(item.userId, true) + site.cells(item, ['userId', 'userName', 'names', 'surnames', 'email', 'patronId', 'package', 'district', 'status']) + '</tr>';
        }
    });

    this.Initialize = function () {
        site.post(actions.GetDropDownPatrons, {}, function (items) {
            site.fillSelect('#slcPatron', $.map(items, function (user) {
                return { userId: user.userId, name: user.userId + ' - ' + user.names + ' ' + user.surnames };
            }), 'userId', 'name');
        });
        site.post(actions.GetPackageDropDown, {}, function (items) { site.fillSelect('#slcPackage', items, 'packageId', 'name'); });
        $('#btnSearch').on('click', function () { grid.load(1); });
        $('#btnReport').on('click', function () {
            site.post(actions.GenerateUserReport, {}, function (data) { site.download(data, 'Usuarios.csv'); });
        });
        $('#tbodyUser').on('click', '.btn-edit', function () {
            site.post(actions.GetUserDetailForAdmin, { UserId: $(this).data('id') }, function (user) {
                site.fill(form, user);
                locations.load(user);
                modal().show();
            });
        });
        site.deleteRows('#tbodyUser', actions.DeleteUser, 'UserId', 'el usuario', grid);
        $('#btnUpdateModal').on('click', function () {
            site.post(actions.UpdateUserForAdmin, site.read(form), site.saved(function () {
                modal().hide();
                grid.load();
            }));
        });
        grid.load(1);
    };
};

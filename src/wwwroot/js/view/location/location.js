ns('Galletix.Site.Location');
// Fills the department, province and district selects, each from the one chosen before it.
Galletix.Site.Location.Selects = function (department, province, district) {
    var site = Galletix.Site;
    var actions = Galletix.Site.Location.Actions;

    var fill = function (select, url, request, field, value, done) {
        $(select).html('');
        if (request === null) {
            return;
        }
        site.post(url, request, function (items) {
            site.fillSelect(select, items, field, 'name', 'Seleccione');
            $(select).val(value ? String(value) : '');
            if (done) {
                done();
            }
        });
    };
    var districts = function (provinceId, districtId) {
        fill(district, actions.GetDistrictForAdmin, provinceId ? { ProvinceId: provinceId } : null, 'districtId', districtId);
    };
    var provinces = function (departmentId, provinceId, districtId) {
        $(district).html('');
        fill(province, actions.GetProvinceForAdmin, departmentId ? { DepartmentId: departmentId } : null, 'provinceId', provinceId, function () {
            districts(provinceId, districtId);
        });
    };

    this.load = function (item) {
        fill(department, actions.GetDepartmentForAdmin, {}, 'departmentId', item.departmentId, function () {
            provinces(item.departmentId, item.provinceId, item.districtId);
        });
    };

    $(department).on('change', function () { provinces($(this).val()); });
    $(province).on('change', function () { districts($(this).val()); });
};

ns('Galletix.Site.Location.Index');
Galletix.Site.Location.Index.Controller = function () {
    this.Initialize = function () {
        new Galletix.Site.Location.Selects('#slcDepartment', '#slcProvince', '#slcDistrict').load({});
    };
};

ns('Galletix.Site.Promotion.Index');
Galletix.Site.Promotion.Index.Controller = function () {
    var site = Galletix.Site;
    var actions = Galletix.Site.Promotion.Actions;
    var form = {
        hdnPromotionAmountId: 'PromotionAmountId', chkActive: 'Active', txtPointsEvaluated: 'PointsEvaluated', txtQuantity: 'Quantity',
        txtStartDateEvaluation: 'StartDatePromotionEvaluation', txtStartHourEvaluation: 'StartHourPromotionEvaluation',
        txtEndDateEvaluation: 'EndDatePromotionEvaluation', txtEndHourEvaluation: 'EndHourPromotionEvaluation',
        txtStartDateRun: 'StartDatePromotionRun', txtStartHourRun: 'StartHourPromotionRun',
        txtEndDateRun: 'EndDatePromotionRun', txtEndHourRun: 'EndHourPromotionRun'
    };
    var modal = function () { return bootstrap.Modal.getOrCreateInstance('#modalPromotion'); };
    var dateTime = function (iso) {
        return iso.substr(8, 2) + '/' + iso.substr(5, 2) + '/' + iso.substr(0, 4) + ' ' + iso.substr(11, 5);
    };

    var grid = new site.Grid({
        url: actions.GetPromotionAmount45Admin, tbody: '#tbodyPromotion', pager: '#pagination', header: 'th.order',
        row: function (item) {
            var dates = $.map(['startDatePromotionEvaluation', 'endDatePromotionEvaluation', 'startDatePromotionRun', 'endDatePromotionRun'], function (field) {
                return '<td>' + dateTime(item[field]) + '</td>';
            });
            return '<tr>' + site.buttons(item.promotionAmountId, true) + site.cells({ id: item.promotionAmountId, active: item.active ? 'Sí' : 'No' }, ['id', 'active'])
                + site.cells(item, ['pointsEvaluated', 'quantity']) + dates.join('') + '</tr>';
        }
    });

    var fill = function (promotion) {
        site.fill(form, promotion);
        $('.bt-datepicker').datepicker('update');
    };

    var save = site.saved(function () {
        modal().hide();
        grid.load();
    }, 'No se guardó la promoción.');

    this.Initialize = function () {
        $('.bt-datepicker').datepicker({ format: 'dd/mm/yyyy', autoclose: true });
        $('#btnNew').on('click', function () {
            fill({});
            modal().show();
        });
        $('#tbodyPromotion').on('click', '.btn-edit', function () {
            var id = $(this).data('id');
            site.post(actions.GetDetailPromotionAmount45, { PromotionAmountId: id }, function (promotion) {
                fill(promotion);
                $('#hdnPromotionAmountId').val(id);
                modal().show();
            });
        });
        site.deleteRows('#tbodyPromotion', actions.DeletePromotionAmount45, 'PromotionAmountId', 'la promoción', grid);
        $('#btnSaveModal').on('click', function () {
            var url = $('#hdnPromotionAmountId').val() ? actions.UpdatePromotionAmount45 : actions.InsertPromotionAmount45;
            site.post(url, site.read(form), save, 'Revise las fechas (dd/mm/aaaa) y las horas (HH:mm).');
        });
        grid.load(1);
    };
};

// Creates the nested namespace objects of a dotted name, keeping those that exist.
function ns(namespace) {
    var parent = window;
    $.each(namespace.split('.'), function (i, part) {
        parent[part] = parent[part] || {};
        parent = parent[part];
    });
    return parent;
}

ns('Galletix.Site');

// Sends a request and hands the data of a successful answer to done; a failure is told, with the
// page's own message where it gives one.
Galletix.Site.send = function (settings, done, failMessage) {
    return $.ajax($.extend({ type: 'POST' }, settings))
        .done(function (result) {
            if (result.isSuccess) {
                done(result.data);
            } else {
                alert(failMessage || 'No se pudo completar la operación.');
            }
        })
        .fail(function () { alert('No se pudo conectar con el servidor.'); });
};

Galletix.Site.post = function (url, data, done, failMessage) {
    return Galletix.Site.send({ url: url, contentType: 'application/json', data: JSON.stringify(data || {}) }, done, failMessage);
};

// Hands a save's answer to done when the backend saved, and tells a refused save, with the page's
// own message where it gives one.
Galletix.Site.saved = function (done, refusedMessage) {
    return function (saved) {
        if (saved) {
            done(saved);
        } else {
            alert(refusedMessage || 'No se pudo guardar.');
        }
    };
};

// Posts a form (with its file) as multipart, as the controllers that upload read it; done runs
// only when the form was saved.
Galletix.Site.postForm = function (url, form, done) {
    return Galletix.Site.send({ url: url, data: new FormData(form), processData: false, contentType: false }, Galletix.Site.saved(done), 'No se pudo guardar.');
};

Galletix.Site.text = function (value) {
    return $('<div>').text(value === null || value === undefined ? '' : value).html();
};

// The cells of a row: one td for each named field of the item.
Galletix.Site.cells = function (item, fields) {
    return $.map(fields, function (field) {
        return '<td style="text-align: center;">' + Galletix.Site.text(item[field]) + '</td>';
    }).join('');
};

// The address of a file the backend stored.
Galletix.Site.fileUrl = function (fileName) {
    return fileName ? Galletix.Site.FilesUrl + encodeURIComponent(fileName) : '';
};

Galletix.Site.link = function (fileName) {
    return fileName ? '<a href="' + Galletix.Site.fileUrl(fileName) + '" target="_blank">' + Galletix.Site.text(fileName) + '</a>' : '';
};

// The first cell of a row: its edit button, and its delete button where the page deletes.
Galletix.Site.buttons = function (id, withDelete) {
    return '<td class="text-nowrap"><button type="button" class="btn btn-primary btn-sm me-1 btn-edit" data-id="' + id + '">Editar</button>'
        + (withDelete ? '<button type="button" class="btn btn-danger btn-sm btn-delete" data-id="' + id + '">Eliminar</button>' : '') + '</td>';
};

// Fills the pager list with previous, the page numbers and next; a click loads that page.
Galletix.Site.pager = function (list, page, totalPages, load) {
    var items = ['<li class="page-item"><a class="page-link" href="#" data-page="' + Math.max(1, page - 1) + '">&lsaquo;</a></li>'];
    for (var i = 1; i <= totalPages; i++) {
        items.push('<li class="page-item' + (i === page ? ' active' : '') + '"><a class="page-link" href="#" data-page="' + i + '">' + i + '</a></li>');
    }
    items.push('<li class="page-item"><a class="page-link" href="#" data-page="' + Math.max(1, Math.min(totalPages, page + 1)) + '">&rsaquo;</a></li>');
    $(list).html(items.join('')).find('a').off('click').on('click', function (event) {
        event.preventDefault();
        load(Number($(this).data('page')));
    });
};

// A table filled page by page from a list action: the filter, the order of the clicked column
// (its value-hidden number) and the page go with each request; a page past the last shows the last.
Galletix.Site.Grid = function (options) {
    var self = this;
    self.page = 1;
    self.orderColumn = 0;
    self.orderDirection = 'asc';

    self.request = function () {
        return $.extend(options.filter ? options.filter() : {},
            { Page: self.page, PageSize: options.pageSize || 5, OrderColumn: self.orderColumn, OrderDirection: self.orderDirection });
    };

    self.load = function (page) {
        self.page = page || self.page;
        Galletix.Site.post(options.url, self.request(), function (data) {
            if (self.page > data.totalPages && data.totalPages > 0) {
                self.load(data.totalPages);
                return;
            }
            $(options.tbody).html($.map(data.items, options.row).join(''));
            Galletix.Site.pager(options.pager, self.page, data.totalPages, self.load);
        });
    };

    $(options.header).on('click', function () {
        var column = Number($(this).attr('value-hidden'));
        self.orderDirection = self.orderColumn === column && self.orderDirection === 'asc' ? 'desc' : 'asc';
        self.orderColumn = column;
        self.load(1);
    });
};

// A modal form over a grid: New empties it, a row's Edit fills it from the detail action, Save posts
// it to the update action when it holds an id and to the save action otherwise, and closes it once saved.
Galletix.Site.Editor = function (options) {
    var site = Galletix.Site;
    var modal = function () { return bootstrap.Modal.getOrCreateInstance(options.modal); };
    $(options.newButton).on('click', function () {
        site.fill(options.form, {});
        modal().show();
    });
    $(options.tbody).on('click', '.btn-edit', function () {
        var request = {};
        request[options.form[options.idInput]] = $(this).data('id');
        site.post(options.detail, request, function (item) {
            site.fill(options.form, item);
            modal().show();
        });
    });
    $(options.saveButton).on('click', function () {
        site.post($('#' + options.idInput).val() ? options.update : options.save, site.read(options.form), site.saved(function () {
            modal().hide();
            options.grid.load();
        }));
    });
};

// A row's Delete asks to confirm, then posts the row's id to the delete action and reloads the grid.
Galletix.Site.deleteRows = function (tbody, url, field, name, grid) {
    $(tbody).on('click', '.btn-delete', function () {
        var id = $(this).data('id');
        if (confirm('¿Eliminar ' + name + ' ' + id + '?')) {
            var request = {};
            request[field] = id;
            Galletix.Site.post(url, request, function () { grid.load(); });
        }
    });
};

// Runs a period's action (a recalculation, an insert) for the period chosen in the select and
// tells whether it was done.
Galletix.Site.periodAction = function (url, select, field, name) {
    if (!$(select).val()) {
        alert('Seleccione un periodo.');
        return;
    }
    var request = {};
    request[field] = $(select).val();
    Galletix.Site.post(url, request, function (done) {
        alert(name + ': ' + (done ? 'completado.' : 'no se realizó.'));
    });
};

Galletix.Site.fillSelect = function (select, items, valueField, textField, emptyText) {
    var options = emptyText === undefined ? [] : ['<option value="">' + Galletix.Site.text(emptyText) + '</option>'];
    $.each(items, function (i, item) {
        options.push('<option value="' + Galletix.Site.text(item[valueField]) + '">' + Galletix.Site.text(item[textField]) + '</option>');
    });
    $(select).html(options.join(''));
};

// Reads the fields of a map { elementId: RequestField } into a request; an empty input is null
// and a checkbox is true or false.
Galletix.Site.read = function (map) {
    var request = {};
    $.each(map, function (id, field) {
        var input = $('#' + id);
        request[field] = input.is(':checkbox') ? input.is(':checked') : (input.val() === '' ? null : input.val());
    });
    return request;
};

// Writes the item's fields into the inputs of the same map; the page's data is camelCase.
Galletix.Site.fill = function (map, item) {
    $.each(map, function (id, field) {
        var value = item[field.charAt(0).toLowerCase() + field.slice(1)];
        var input = $('#' + id);
        if (input.is(':checkbox')) {
            input.prop('checked', !!value);
        } else {
            input.val(value === null || value === undefined ? '' : String(value));
            if (input.is('select') && input.val() === null) {
                input.prop('selectedIndex', 0);
            }
        }
    });
};

// Downloads a report answered as base64 CSV.
Galletix.Site.download = function (base64, fileName) {
    var bytes = Uint8Array.from(atob(base64), function (c) { return c.charCodeAt(0); });
    var link = document.createElement('a');
    link.href = URL.createObjectURL(new Blob([bytes], { type: 'text/csv' }));
    link.download = fileName;
    document.body.appendChild(link);
    link.click();
    link.remove();
};

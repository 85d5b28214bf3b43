ns('Galletix.Site.Login.Index');
Galletix.Site.Login.Index.Controller = function () {
    var actions = Galletix.Site.Login.Actions;

    this.Initialize = function () {
        $('#frmLogin').on('submit', function (event) {
            event.preventDefault();
            var request = { UserName: $('#txtUserName').val(), Password: $('#txtPassword').val() };
            Galletix.Site.post(actions.Login, request, function (valid) {
                if (valid) {
                    window.location.href = actions.Home;
                } else {
                    $('#lblMessage').text('Usuario o contraseña incorrectos.');
                }
            });
        });
    };
};

// Envia os formulários .ajax e mostra a resposta: a mensagem do JSON ({status|Status, message|Message}), a Url a seguir
// (entrada no sistema), os documentos enviados, ou a lista parcial (HTML) no elemento data-alvo do formulário.
// Um botão com formaction (exportações) envia o formulário do modo normal.
document.addEventListener('submit', function (e) {
    var form = e.target;
    if (!form.classList.contains('ajax') || (e.submitter && e.submitter.hasAttribute('formaction'))) return;
    e.preventDefault();
    var dados = new FormData(form);
    form.querySelectorAll('input[type=file]').forEach(function (i) { if (!i.files.length) dados.delete(i.name); });
    enviar(form.action, dados, form.getAttribute('data-alvo'));
});

document.addEventListener('click', function (e) {
    var botao = e.target.closest('[data-excluir]');
    if (!botao || !confirm('Excluir o registro?')) return;
    enviar(botao.getAttribute('data-excluir'), new FormData(), null, function () {
        var pesquisa = document.querySelector('form[data-alvo]');
        if (pesquisa) pesquisa.requestSubmit();
    });
});

function enviar(url, dados, alvo, depois) {
    fetch(url, { method: 'POST', body: dados, credentials: 'same-origin', headers: { 'X-Requested-With': 'XMLHttpRequest' } })
        .then(function (r) { return (r.headers.get('Content-Type') || '').indexOf('json') >= 0 ? r.json() : r.text(); })
        .then(function (d) {
            var mensagem = document.getElementById('mensagem');
            if (typeof d === 'string') {
                document.getElementById(alvo || 'mensagem').innerHTML = d;
                return;
            }
            if (d.Url) {
                location.href = d.Url;
                return;
            }
            mensagem.textContent = d.message || d.Message;
            mensagem.className = d.status || d.Status;
            (d.DocumentoViewModel || []).forEach(function (doc) {
                document.getElementById('documentos').insertAdjacentHTML('beforeend',
                    '<li><a href="' + url.replace(/FileUpload.*/i, 'FileDownload?idDocumento=' + doc.IdDocumento) + '"></a></li>');
                document.getElementById('documentos').lastChild.firstChild.textContent = doc.Nome;
            });
            if (depois) depois();
        });
}

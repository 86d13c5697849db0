// Small client helpers of the web client.

// Shows the employee's balances (ZeigeSaldo.aspx?ID=...) as the tooltip of the element with the given id.
function ZeigeSaldo(pElementID, pMitarbeiterID) {
    var lElement = document.getElementById(pElementID);
    if (!lElement || lElement.getAttribute('data-saldo')) return;
    lElement.setAttribute('data-saldo', '1');
    var lAnfrage = new XMLHttpRequest();
    lAnfrage.open('GET', 'ZeigeSaldo.aspx?ID=' + encodeURIComponent(pMitarbeiterID), true);
    lAnfrage.onload = function () { if (lAnfrage.status === 200) lElement.title = lAnfrage.responseText; };
    lAnfrage.send();
}

// Writes the browser's position into the hidden field (sent with a stamp) and shows it.
function TSZ_Position(pFeldID, pAnzeigeID) {
    var lFeld = document.getElementById(pFeldID);
    var lAnzeige = document.getElementById(pAnzeigeID);
    if (!lFeld || !lAnzeige || !navigator.geolocation) return;
    navigator.geolocation.getCurrentPosition(function (pPosition) {
        var lText = pPosition.coords.latitude.toFixed(6) + ';' + pPosition.coords.longitude.toFixed(6);
        lFeld.value = lText;
        lAnzeige.textContent = lText;
    });
}

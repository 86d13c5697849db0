// Scripts the Blazor pages call through IJSRuntime (TSZScripts, FortschrittService, GeoDatenManager).

// Offers bytes (Base64) as a file download with the given name.
window.saveAsFile = function (dateiname, base64) {
    const bytes = Uint8Array.from(atob(base64), c => c.charCodeAt(0));
    const blob = new Blob([bytes], { type: "application/octet-stream" });
    const url = URL.createObjectURL(blob);
    const link = document.createElement("a");
    link.href = url;
    link.download = dateiname;
    document.body.appendChild(link);
    link.click();
    link.remove();
    setTimeout(() => URL.revokeObjectURL(url), 10000);
};

// Reads the browser position and reports it to the .NET object (OnSuccessAsync / OnErrorAsync).
window.getCurrentPosition = function (dotnetRef, hohePraezision, maxAlterMs) {
    if (!navigator.geolocation) {
        dotnetRef.invokeMethodAsync("OnErrorAsync", { errorCode: 0, ErrorMessage: "Geolocation nicht verfügbar" });
        return;
    }
    navigator.geolocation.getCurrentPosition(
        pos => dotnetRef.invokeMethodAsync("OnSuccessAsync", {
            latitude: pos.coords.latitude, longitude: pos.coords.longitude, accuracy: pos.coords.accuracy
        }),
        err => dotnetRef.invokeMethodAsync("OnErrorAsync", { errorCode: err.code, ErrorMessage: err.message }),
        { enableHighAccuracy: !!hohePraezision, maximumAge: maxAlterMs, timeout: 30000 });
};

// Scrolls a multi-line text field to its end.
window.scrollTextFieldToEnd = function (element) {
    if (element) {
        element.scrollTop = element.scrollHeight;
    }
};

// Busy overlay: shown after a delay, so short operations do not flicker.
window.busyOverlay = (function () {
    let timer = null;
    function element() { return document.getElementById("busy-overlay"); }
    return {
        "verzögertAnzeigen": function (verzoegerungMs, meldung) {
            clearTimeout(timer);
            timer = setTimeout(function () {
                const e = element();
                if (!e) return;
                const text = document.getElementById("busy-overlay-text");
                if (text) text.textContent = meldung || "";
                e.classList.add("tsz-busy-sichtbar");
            }, verzoegerungMs || 0);
        },
        "verbergen": function () {
            clearTimeout(timer);
            timer = null;
            const e = element();
            if (e) e.classList.remove("tsz-busy-sichtbar");
        }
    };
})();

<%@ Application Language="C#" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Global" %>

#!/usr/bin/env python3
"""Writes the admin's BI report templates TSZBIBuchungen.xltx and TSZBIZeiteinträge.xltx beside this file
(the same bytes at every run): an Excel template, one sheet "Auswertung" with one pivot table "PivotTable1"
over one pivot cache (cacheId 1) whose data come from an OLE DB connection with a query of the bookings,
resp. the time entries. BcExcelAutomation.RufePivotAuswertungAuf opens the template as a new workbook,
sets each pivot cache's connection to the program's database (server, database, login) and refreshes it.
Run: python3 ErzeugeVorlagen.py"""
import os, zipfile

HAUPT = "http://schemas.openxmlformats.org/spreadsheetml/2006/main"
BEZ = "http://schemas.openxmlformats.org/officeDocument/2006/relationships"
KOPF = '<?xml version="1.0" encoding="UTF-8" standalone="yes"?>\n'
# the database the connection names here is replaced by the program's at each run
VERBINDUNG = "Provider=SQLOLEDB;Data Source=.;Initial Catalog=TimeSafeZeiterfassung;Integrated Security=SSPI"
MITARBEITER = "b.Nachname + ISNULL(' ' + b.Vorname, '') AS Mitarbeiter"

VORLAGEN = {
    "TSZBIBuchungen.xltx": dict(
        name="TimeSafe Buchungen",
        sql="SELECT " + MITARBEITER + ", a.Name AS Buchungsart, t.Datum, t.Dauer / 60.0 AS Stunden"
            " FROM dbo.tBuchung t JOIN dbo.tBenutzer b ON b.ID = t.BenutzerID"
            " JOIN dbo.tBuchungsArt a ON a.ID = t.BuchungsArtID WHERE t.Gelöscht = 0",
        felder=["Mitarbeiter", "Buchungsart", "Datum", "Stunden"], wert=("Summe von Stunden", "sum")),
    "TSZBIZeiteinträge.xltx": dict(
        name="TimeSafe Zeiteinträge",
        sql="SELECT " + MITARBEITER + ", f.bezeichnung AS Funktion, z.Zeitpunkt"
            " FROM dbo.tZeiteintrag z JOIN dbo.tBenutzer b ON b.ID = z.BenutzerID"
            " LEFT JOIN dbo.tStempelFunktion f ON f.funktionsnummer = z.Funktion",
        felder=["Mitarbeiter", "Funktion", "Zeitpunkt"], wert=("Anzahl von Zeitpunkt", "count")),
}


def esc(s):
    return s.replace("&", "&amp;").replace("<", "&lt;").replace(">", "&gt;").replace('"', "&quot;")


def beziehungen(*ziele):
    return KOPF + '<Relationships xmlns="http://schemas.openxmlformats.org/package/2006/relationships">' + "".join(
        '<Relationship Id="rId%d" Type="%s/%s" Target="%s"/>' % (i + 1, BEZ, typ, ziel)
        for i, (typ, ziel) in enumerate(ziele)) + "</Relationships>"


def teile(v):
    ct = "application/vnd.openxmlformats-officedocument.spreadsheetml."
    n = len(v["felder"])
    wert, art = v["wert"]
    # the pivot table before its first refresh: employees as rows (none yet), the value as its one data field
    zelle = lambda r, t: '<c r="%s" t="inlineStr"><is><t>%s</t></is></c>' % (r, t)
    return [
        ("[Content_Types].xml", KOPF + '<Types xmlns="http://schemas.openxmlformats.org/package/2006/content-types">'
            '<Default Extension="rels" ContentType="application/vnd.openxmlformats-package.relationships+xml"/>'
            '<Default Extension="xml" ContentType="application/xml"/>'
            '<Override PartName="/xl/workbook.xml" ContentType="' + ct + 'template.main+xml"/>'
            '<Override PartName="/xl/worksheets/sheet1.xml" ContentType="' + ct + 'worksheet+xml"/>'
            '<Override PartName="/xl/pivotTables/pivotTable1.xml" ContentType="' + ct + 'pivotTable+xml"/>'
            '<Override PartName="/xl/pivotCache/pivotCacheDefinition1.xml" ContentType="' + ct + 'pivotCacheDefinition+xml"/>'
            '<Override PartName="/xl/connections.xml" ContentType="' + ct + 'connections+xml"/></Types>'),
        ("_rels/.rels", beziehungen(("officeDocument", "xl/workbook.xml"))),
        ("xl/workbook.xml", KOPF + '<workbook xmlns="%s" xmlns:r="%s"><sheets><sheet name="Auswertung" sheetId="1" r:id="rId1"/></sheets>'
            '<pivotCaches><pivotCache cacheId="1" r:id="rId2"/></pivotCaches></workbook>' % (HAUPT, BEZ)),
        ("xl/_rels/workbook.xml.rels", beziehungen(("worksheet", "worksheets/sheet1.xml"),
            ("pivotCacheDefinition", "pivotCache/pivotCacheDefinition1.xml"), ("connections", "connections.xml"))),
        ("xl/connections.xml", KOPF + '<connections xmlns="%s"><connection id="1" name="%s" type="5" refreshedVersion="3" background="0" savePassword="1">'
            '<dbPr connection="%s" command="%s" commandType="2"/></connection></connections>' % (HAUPT, v["name"], esc(VERBINDUNG), esc(v["sql"]))),
        ("xl/pivotCache/pivotCacheDefinition1.xml", KOPF + '<pivotCacheDefinition xmlns="%s" saveData="0" refreshedVersion="3">'
            '<cacheSource type="external" connectionId="1"/><cacheFields count="%d">%s</cacheFields></pivotCacheDefinition>'
            % (HAUPT, n, "".join('<cacheField name="%s" numFmtId="0"><sharedItems/></cacheField>' % f for f in v["felder"]))),
        ("xl/worksheets/sheet1.xml", KOPF + '<worksheet xmlns="%s"><sheetData><row r="3">%s%s</row><row r="4">%s</row></sheetData></worksheet>'
            % (HAUPT, zelle("A3", "Zeilenbeschriftungen"), zelle("B3", wert), zelle("A4", "Gesamtergebnis"))),
        ("xl/worksheets/_rels/sheet1.xml.rels", beziehungen(("pivotTable", "../pivotTables/pivotTable1.xml"))),
        ("xl/pivotTables/pivotTable1.xml", KOPF + '<pivotTableDefinition xmlns="%s" name="PivotTable1" cacheId="1" dataCaption="Werte" '
            'updatedVersion="3" createdVersion="3" outline="1" outlineData="1">'
            '<location ref="A3:B4" firstHeaderRow="1" firstDataRow="1" firstDataCol="1"/><pivotFields count="%d">'
            '<pivotField axis="axisRow" showAll="0"><items count="1"><item t="default"/></items></pivotField>%s'
            '<pivotField dataField="1" showAll="0"/></pivotFields><rowFields count="1"><field x="0"/></rowFields>'
            '<rowItems count="1"><i t="grand"><x/></i></rowItems><colItems count="1"><i/></colItems>'
            '<dataFields count="1"><dataField name="%s" fld="%d" subtotal="%s" baseField="0" baseItem="0"/></dataFields></pivotTableDefinition>'
            % (HAUPT, n, '<pivotField showAll="0"/>' * (n - 2), wert, n - 1, art)),
        ("xl/pivotTables/_rels/pivotTable1.xml.rels", beziehungen(("pivotCacheDefinition", "../pivotCache/pivotCacheDefinition1.xml"))),
    ]


for datei, v in VORLAGEN.items():
    with zipfile.ZipFile(os.path.join(os.path.dirname(os.path.abspath(__file__)), datei), "w") as z:
        for name, inhalt in teile(v):
            z.writestr(zipfile.ZipInfo(name, (1980, 1, 1, 0, 0, 0)), inhalt.encode("utf-8"))

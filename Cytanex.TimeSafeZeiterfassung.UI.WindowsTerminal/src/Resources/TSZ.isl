<?xml version="1.0" encoding="utf-8"?>
<!-- Style library "TSZ" of the terminal, loaded by Hauptfenster.LadeStyle: the plain default look. -->
<styleLibrary>
  <styleSets defaultStyleSet="Default">
    <styleSet name="Default" />
  </styleSets>
</styleLibrary>

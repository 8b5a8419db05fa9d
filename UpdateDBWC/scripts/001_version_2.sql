/* Update of the WC database from version 1 to 2 (App.config BASEVERSION 1 -> 2).
   The updater runs every file of this folder, then writes version 2 into BASEVERSION and DLLVERSION. */
COMMENT ON DATABASE IS 'Talnovio WC, database version 2';

-- Settings database of the stake-out (NavigationData.DbFileName). NavigationData updates the rows with id 2.
CREATE TABLE appsettings (id INTEGER PRIMARY KEY, messverzoegerung REAL, selektionsradius REAL, statmodus TEXT, logging INTEGER, messmodus TEXT, vorschau INTEGER);
CREATE TABLE devicesettings (id INTEGER PRIMARY KEY, stabhoehe REAL, prismentyp TEXT, stationierung TEXT, fp1 TEXT, fp2 TEXT, stationierungdatetime TEXT, stationierungproject TEXT);
CREATE TABLE recents (name TEXT, folder TEXT, pinned TEXT, recenttime TEXT, extension TEXT);
CREATE TABLE errors (id TEXT, type TEXT, short TEXT, description TEXT);
CREATE TABLE devices (id INTEGER PRIMARY KEY AUTOINCREMENT, mac TEXT, name TEXT);
INSERT INTO appsettings VALUES (2, 500, 15, 'Tachymeter', 1, 'Dauer', 1);
INSERT INTO devicesettings VALUES (2, 2, 'BAP_USER1', '', '', '', '00:00', '');

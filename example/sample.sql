-- A small sample catalogue for the example, in the schema of stubs/catalogue.sql.
-- Languages: 0 (default) and 1031 (German). Node types, subtypes and info types are numbered as in
-- stubs/Structure/StructureEnums.cs.

-- Article 1, a downlight: luminaire geometry 10, LEO 11 with surface 12, equipment 14 and lamps 15, 16.
INSERT INTO Node VALUES (1, 1, 0), (10, 2, 1), (11, 4, 0), (12, 2, 4), (13, 5, 12), (14, 2, 3),
    (15, 2, 2), (16, 2, 2), (17, 5, 10), (18, 5, 11), (19, 7, 51), (20, 8, 61), (21, 8, 62), (22, 8, 61),
    (23, 6, 21), (24, 5, 10);
INSERT INTO NodeRelation VALUES (1, 10, 0), (10, 11, 0), (11, 12, 0), (12, 13, 0), (11, 14, 0), (11, 15, 1),
    (11, 16, 2), (1, 17, 0), (1, 18, 1), (1, 19, 0), (1, 20, 0), (1, 21, 1), (21, 22, 0), (1, 23, 0), (23, 24, 0);
INSERT INTO Article VALUES (1, 1, 'DL-100', 0, 1);
INSERT INTO Geometry VALUES (10, 3, 220, 220, 95, NULL, NULL, 0), (12, NULL, NULL, NULL, NULL, NULL, NULL, 0),
    (14, NULL, NULL, NULL, NULL, 2, 58, 0);
INSERT INTO LampData (NodeID, Flux, Power, ILCOS, SocketType, ColorTemperature) VALUES
    (15, 1800, 26, 'FSQ-26', 'G24q-3', 3000), (16, 1710, 26, 'FSM-26', 'GX24q-3', 4000);
INSERT INTO LeoLampData VALUES (11, 0, 0, 14, 15, NULL), (11, 1, 1, 14, 16, NULL);
INSERT INTO File VALUES (13, 0, 'dl100.ldt', 0, 'a1'), (17, 0, 'dl100.jpg', 1, 'b2'), (18, 0, 'Pic1', 1, 'c3'),
    (24, 0, 'group.jpg', 1, 'd4');
INSERT INTO Mounting VALUES (20, 1, 1), (22, 2, 1);
INSERT INTO MountingType VALUES (1, 1, 0, 'Recessed'), (1, 1, 1031, 'Einbau'), (2, 1, 0, 'Surface'), (2, 1, 1031, 'Anbau');

-- Article 2, a spot with absolute photometry: LEO 31 holds combination 33 of equipment 34 and lamp 35;
-- the lamp hangs below the combination and the LEO.
INSERT INTO Node VALUES (2, 1, 0), (30, 2, 1), (31, 4, 0), (32, 2, 4), (33, 3, 0), (34, 2, 3), (35, 2, 2), (36, 5, 12);
INSERT INTO NodeRelation VALUES (2, 30, 0), (30, 31, 0), (31, 32, 0), (31, 33, 1), (33, 34, 0), (33, 35, 1),
    (31, 35, 2), (34, 36, 0);
INSERT INTO Article VALUES (2, 2, 'SP-20', 0, 2);
INSERT INTO Geometry VALUES (30, 1, 80, 80, 120, NULL, NULL, 0), (32, NULL, NULL, NULL, NULL, NULL, NULL, 1),
    (34, NULL, NULL, NULL, NULL, 1, 12.5, 1);
INSERT INTO LampData (NodeID, IsAbsolutePhotometry, Flux, Power) VALUES (35, 1, 950, 0);
INSERT INTO LeoLampData VALUES (31, 0, 0, 34, 35, NULL);
INSERT INTO File VALUES (36, 0, 'sp20.ldt', 0, 'e5');

-- Article 3 is a selector and article 4 has no internal identifier: the build leaves both out.
INSERT INTO Node VALUES (3, 1, 0), (4, 1, 0);
INSERT INTO Article VALUES (3, 3, 'SEL', 1, 1), (4, 4, NULL, 0, 1);

-- Texts: names (2), numbers (3) and descriptions (1) per language, a design category name and a group's texts.
INSERT INTO LanguageDependentInfo VALUES
    (100, 0, 2, 1, 'Downlight DL 100'), (100, 1031, 2, 1, 'Einbaudownlight DL 100'),
    (101, 0, 3, 1, '100-26'), (101, 1031, 3, 1, '100-26'),
    (102, 0, 1, 1, 'Recessed downlight for two compact lamps'), (102, 1031, 1, 1, 'Einbaudownlight fuer zwei Kompaktlampen'),
    (103, 0, 2, 1, 'Spot SP 20'), (103, 1031, 2, 1, 'Strahler SP 20'),
    (104, 0, 3, 1, '20-12'), (104, 1031, 3, 1, '20-12'),
    (105, 0, 2, 1, 'TC-D 26W'), (105, 1031, 2, 1, 'TC-D 26W'),
    (106, 0, 2, 1, 'TC-DEL 26W'), (106, 1031, 2, 1, 'TC-DEL 26W'),
    (107, 0, 2, 1, 'LED module 950 lm'), (107, 1031, 2, 1, 'LED-Modul 950 lm'),
    (108, 0, 2, 1, 'Ceiling'), (108, 1031, 2, 1, 'Decke'),
    (109, 0, 2, 1, 'Frames'), (109, 1031, 2, 1, 'Rahmen'),
    (110, 0, 101, 1, 'White or black frame'), (110, 1031, 101, 1, 'Rahmen weiss oder schwarz');
INSERT INTO NodeLanguageDependentInfo VALUES (1, 100, 0), (1, 101, 1), (1, 102, 2), (2, 103, 0), (2, 104, 1),
    (15, 105, 0), (16, 106, 0), (35, 107, 0), (19, 108, 0), (23, 109, 0), (23, 110, 1);
INSERT INTO Information VALUES (1, 13, 1, '4012345000017', NULL), (2, 13, 1, '4012345000024', NULL);
INSERT INTO ProductType VALUES (1, 0, 'Downlight'), (1, 1031, 'Downlight'), (2, 0, 'Spot'), (2, 1031, 'Strahler');

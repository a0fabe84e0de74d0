-- The tests' catalogue, in the schema of stubs/catalogue.sql; languages 0 and 1031.
-- 1: conventional downlight; 2: spot with absolute photometry; 3: selector; 4: no internal identifier;
-- 5: luminaire without LEO; 60: hidden lamp outside any article.
INSERT INTO Node VALUES (1, 1, 0), (10, 2, 1), (11, 4, 0), (12, 2, 4), (13, 5, 12), (14, 2, 3), (15, 2, 2), (16, 2, 2),
    (17, 5, 10), (18, 5, 11), (19, 7, 51), (20, 8, 61), (21, 8, 62), (22, 8, 61), (23, 6, 21), (24, 5, 10), (25, 6, 21), (26, 7, 0),
    (2, 1, 0), (30, 2, 1), (31, 4, 0), (32, 2, 4), (33, 3, 0), (34, 2, 3), (35, 2, 2), (36, 5, 12), (37, 9, 71),
    (3, 1, 0), (4, 1, 0), (5, 1, 0), (50, 2, 1), (60, 2, 2);
INSERT INTO NodeRelation VALUES (1, 10, 0), (10, 11, 0), (11, 12, 0), (12, 13, 0), (11, 14, 0), (11, 15, 1), (11, 16, 2),
    (1, 17, 0), (1, 18, 1), (1, 19, 0), (1, 20, 0), (1, 21, 1), (21, 22, 0), (1, 23, 0), (23, 24, 0), (15, 25, 0),
    (2, 30, 0), (30, 31, 0), (31, 32, 0), (31, 33, 1), (33, 34, 0), (33, 35, 1), (31, 35, 2), (34, 36, 0), (5, 50, 0);
INSERT INTO Article VALUES (1, 1, 'DL-100', 0, 1), (2, 2, 'SP-20', 0, 2), (3, 3, 'SEL', 1, 1), (4, 4, NULL, 0, 1), (5, 5, 'LN-5', 0, 1);
INSERT INTO Geometry VALUES (10, 3, 220, 220, 95, NULL, NULL, 0), (12, NULL, NULL, NULL, NULL, NULL, NULL, 0),
    (14, NULL, NULL, NULL, NULL, 2, 58, 0), (30, 1, 80, 80, 120, NULL, NULL, 0), (32, NULL, NULL, NULL, NULL, NULL, NULL, 1),
    (34, NULL, NULL, NULL, NULL, 1, 12.5, 1), (50, 1, 1200, 60, 40, NULL, NULL, 0);
INSERT INTO LampData (NodeID, LampTypeID, IsAbsolutePhotometry, IsHidden, Flux, Power, ILCOS) VALUES
    (15, 26, 0, 0, 1800, 26, 'FSQ-26'), (16, 26, 0, 0, 1710, 26, 'FSM-26'), (35, NULL, 1, 0, 950, 0, NULL), (60, NULL, 0, 1, 100, 5, NULL);
INSERT INTO LeoLampData VALUES (11, 0, 0, 14, 15, NULL), (11, 1, 1, 14, 16, NULL), (31, 0, 0, 34, 35, 37);
INSERT INTO File VALUES (13, 0, 'dl100.ldt', 0, 'a'), (17, 0, 'dl100.jpg', 1, 'b'), (18, 0, 'Pic1', 1, 'c'),
    (24, 0, 'frame.jpg', 1, 'd'), (36, 0, 'sp20.ldt', 0, 'e');
INSERT INTO Mounting VALUES (20, 1, 1), (22, 2, 1);
INSERT INTO MountingType VALUES (1, 1, 0, 'Recessed'), (1, 1, 1031, 'Einbau'), (2, 1, 0, 'Surface'), (2, 1, 1031, 'Anbau');
INSERT INTO LanguageDependentInfo VALUES (100, 0, 2, 1, 'Downlight'), (100, 1031, 2, 1, 'Einbauleuchte'),
    (101, 0, 3, 1, '100-26'), (101, 1031, 3, 1, '100-26'), (102, 0, 1, 1, 'For two lamps'), (102, 1031, 1, 1, 'Fuer zwei Lampen'),
    (103, 0, 2, 1, 'Spot'), (103, 1031, 2, 1, 'Strahler'), (104, 0, 2, 1, 'Linear'), (104, 1031, 2, 1, 'Linear'),
    (105, 0, 2, 1, 'TC-D'), (105, 1031, 2, 1, 'TC-D'), (106, 0, 2, 1, 'TC-DEL'), (106, 1031, 2, 1, 'TC-DEL'),
    (107, 0, 2, 1, 'LED'), (107, 1031, 2, 1, 'LED'), (108, 0, 2, 1, 'Ceiling'), (108, 1031, 2, 1, 'Decke'),
    (109, 0, 2, 1, 'Frames'), (109, 1031, 2, 1, 'Rahmen'), (110, 0, 101, 1, 'White'), (110, 1031, 101, 1, 'Weiss'),
    (111, 0, 2, 1, 'Accessories'), (111, 1031, 2, 1, 'Zubehoer'), (112, 0, 2, 1, 'Compact'), (112, 1031, 2, 1, 'Kompakt'),
    (113, 0, 2, 1, 'LED module'), (113, 1031, 2, 1, 'LED-Modul'), (114, 0, 2, 1, 'Hidden'), (114, 1031, 2, 1, 'Versteckt');
INSERT INTO NodeLanguageDependentInfo VALUES (1, 100, 0), (1, 101, 1), (1, 102, 2), (2, 103, 0), (4, 104, 0), (5, 104, 0),
    (15, 105, 0), (16, 106, 0), (35, 107, 0), (19, 108, 0), (23, 109, 0), (23, 110, 1), (25, 111, 0), (26, 112, 0),
    (37, 113, 0), (60, 114, 0);
INSERT INTO Information VALUES (1, 13, 1, '4012345000017', NULL), (37, 12, 1, NULL, 1);
INSERT INTO ProductType VALUES (1, 0, 'Downlight'), (1, 1031, 'Downlight'), (2, 0, 'Spot'), (2, 1031, 'Strahler');

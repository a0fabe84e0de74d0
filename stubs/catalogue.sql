-- Catalogue schema of the stand-in for Structure (stubs/Structure), in place of the maker's Access
-- catalogue: the plainest form that holds what SearchTableWorks reads. The search tables are made by
-- SearchTableManager itself in the same file. The numbers of types, subtypes and infos are those of
-- stubs/Structure/StructureEnums.cs.

-- Articles, geometries (luminaire, lamp, equipment, light emitting surface), geometry combinations,
-- LEOs, files, groups, design categories, mountings, modules and channels are nodes.
CREATE TABLE Node (ID INTEGER PRIMARY KEY, NodeType INT NOT NULL, NodeSubType INT NOT NULL DEFAULT 0);
-- A node may have several parents; SortNo orders the children of a parent.
CREATE TABLE NodeRelation (ParentID INT NOT NULL, ChildID INT NOT NULL, SortNo INT NOT NULL DEFAULT 0);
CREATE TABLE Article (NodeID INT PRIMARY KEY, ArticleInfoID INT NOT NULL DEFAULT 0, InternalIdentifier VARCHAR(255),
    Status INT NOT NULL DEFAULT 0, ProductTypeID INT NOT NULL DEFAULT 0);
-- Luminaire geometries: Color and sizes; equipments: NoLamps and TotalLoad; equipments and light
-- emitting surfaces: LampCanOverridePhotometry.
CREATE TABLE Geometry (NodeID INT PRIMARY KEY, Color INT, SizeX DOUBLE, SizeY DOUBLE, SizeZ DOUBLE,
    NoLamps INT, TotalLoad DOUBLE, LampCanOverridePhotometry INT NOT NULL DEFAULT 0);
-- The data of a lamp; LampTypeID is the ID of a design category.
CREATE TABLE LampData (NodeID INT PRIMARY KEY, LampTypeID INT, IsAbsolutePhotometry INT NOT NULL DEFAULT 0,
    IsHidden INT NOT NULL DEFAULT 0, Flux DOUBLE, Power DOUBLE, Efficacy DOUBLE, ColorTemperature DOUBLE,
    ColorIndex DOUBLE, BeamAngle DOUBLE, UtilityFrequency DOUBLE, Voltage DOUBLE, Length DOUBLE, Width DOUBLE,
    Height DOUBLE, LifeTime DOUBLE, ILCOS VARCHAR(255), Zvei VARCHAR(255), Manufacturer VARCHAR(255),
    EnergyLabel VARCHAR(255), SocketType VARCHAR(255), IntegratedBallast VARCHAR(255), RequiredBallast VARCHAR(255));
-- The lamp data of a LEO (IsOptional 0) and its optional ones (IsOptional 1), ordered by SortNo.
CREATE TABLE LeoLampData (LeoID INT NOT NULL, SortNo INT NOT NULL DEFAULT 0, IsOptional INT NOT NULL DEFAULT 0,
    EquipmentID INT, LampID INT, ModuleID INT);
CREATE TABLE Mounting (NodeID INT PRIMARY KEY, MountingType INT NOT NULL, DialDefined INT NOT NULL DEFAULT 1);
CREATE TABLE MountingType (ID INT NOT NULL, DialDefined INT NOT NULL, LanguageID INT NOT NULL, Name VARCHAR(255));
CREATE TABLE File (NodeID INT PRIMARY KEY, LanguageID INT NOT NULL DEFAULT 0, InternalName VARCHAR(255),
    FileCategory INT NOT NULL DEFAULT 0, Checksum VARCHAR(255));
-- A language dependent text is one ID with a row per language; nodes link to it.
CREATE TABLE LanguageDependentInfo (ID INT NOT NULL, LanguageID INT NOT NULL, LanguageDependentInfoTypeID INT NOT NULL,
    DialDefined INT NOT NULL DEFAULT 1, Content TEXT);
CREATE TABLE NodeLanguageDependentInfo (NodeID INT NOT NULL, LanguageDependentInfoID INT NOT NULL, SortNo INT NOT NULL DEFAULT 0);
-- Infos that are the same in every language.
CREATE TABLE Information (NodeID INT NOT NULL, InformationTypeID INT NOT NULL, DialDefined INT NOT NULL DEFAULT 1,
    Content TEXT, NumericContent DOUBLE);
CREATE TABLE ProductType (ID INT NOT NULL, LanguageID INT NOT NULL, Label VARCHAR(255));
CREATE TABLE _DatabaseStatus (Property VARCHAR(255), [Value] TEXT);

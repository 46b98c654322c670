-- The tables of both editions' databases, laid out as sqlite-net maps the classes in MainDB.cs and
-- PriorityOverride.cs: the class name is the table, each read-write property not marked Ignore a column.
CREATE TABLE Settings (ID integer PRIMARY KEY AUTOINCREMENT NOT NULL, "Group" varchar, "Key" varchar, Value varchar);
CREATE TABLE EffectGroup (ID integer PRIMARY KEY AUTOINCREMENT NOT NULL, GroupName varchar);
CREATE TABLE EffectName (ID integer PRIMARY KEY AUTOINCREMENT NOT NULL, FormID bigint NOT NULL DEFAULT 0, ReqName varchar, EffName varchar,
    EffectGroup integer NOT NULL DEFAULT 0, BaseCost float NOT NULL DEFAULT 0, BaseCostMaster float NOT NULL DEFAULT 0, Flags varchar, EffectDescription varchar);
CREATE TABLE Ingredient (ID integer PRIMARY KEY AUTOINCREMENT NOT NULL, FormID bigint NOT NULL DEFAULT 0, EditorID varchar, Hidden integer NOT NULL DEFAULT 0,
    Checked integer NOT NULL DEFAULT 0, Count integer NOT NULL DEFAULT 0, Name varchar, Value integer NOT NULL DEFAULT 0,
    IngrValue integer NOT NULL DEFAULT 0, IngrValueMaster integer NOT NULL DEFAULT 0);
CREATE TABLE IngrEffect (ID integer PRIMARY KEY AUTOINCREMENT NOT NULL, IngrID integer NOT NULL DEFAULT 0, EffNameID integer NOT NULL DEFAULT 0,
    Magnitude float NOT NULL DEFAULT 0, Duration float NOT NULL DEFAULT 0, Priority integer NOT NULL DEFAULT 0,
    MagAdjust float NOT NULL DEFAULT 0, DurAdjust float NOT NULL DEFAULT 0, CostAdjust float NOT NULL DEFAULT 0);
CREATE TABLE Keyword (FormId bigint PRIMARY KEY NOT NULL, EditorId varchar);
CREATE TABLE EffectKeyword (EffectNameId bigint NOT NULL, KeywordFormId bigint NOT NULL, PRIMARY KEY (EffectNameId, KeywordFormId));
CREATE TABLE PriorityOverride (Effect1Id integer NOT NULL, Effect2Id integer NOT NULL, WinnerId integer NOT NULL DEFAULT 0, PRIMARY KEY (Effect1Id, Effect2Id));
CREATE TABLE FavouriteRecipe (Hashcode bigint PRIMARY KEY NOT NULL, FirstIngrId bigint NOT NULL DEFAULT 0, SecondIngrId bigint NOT NULL DEFAULT 0,
    ThirdIngrId bigint NOT NULL DEFAULT 0);

-- The rows both editions share: the version the program requires, the effect groups (10 takes what the
-- importer adds) and the base game's alchemy keywords, which Enderal keeps.
INSERT INTO Settings ("Group", "Key", Value) VALUES ('Global', 'DBVersion', '0.3.71');
INSERT INTO EffectGroup (ID, GroupName) VALUES (1, 'Restore');
INSERT INTO EffectGroup (ID, GroupName) VALUES (2, 'Fortify');
INSERT INTO EffectGroup (ID, GroupName) VALUES (3, 'Resist');
INSERT INTO EffectGroup (ID, GroupName) VALUES (4, 'Regenerate');
INSERT INTO EffectGroup (ID, GroupName) VALUES (5, 'Damage');
INSERT INTO EffectGroup (ID, GroupName) VALUES (6, 'Ravage');
INSERT INTO EffectGroup (ID, GroupName) VALUES (7, 'Weakness');
INSERT INTO EffectGroup (ID, GroupName) VALUES (8, 'Lingering Damage');
INSERT INTO EffectGroup (ID, GroupName) VALUES (9, 'Other');
INSERT INTO EffectGroup (ID, GroupName) VALUES (10, 'Imported');
INSERT INTO Keyword (FormId, EditorId) VALUES (271619, 'MagicAlchRestoreHealth');
INSERT INTO Keyword (FormId, EditorId) VALUES (271624, 'MagicAlchRestoreMagicka');
INSERT INTO Keyword (FormId, EditorId) VALUES (271625, 'MagicAlchRestoreStamina');
INSERT INTO Keyword (FormId, EditorId) VALUES (271651, 'MagicAlchHarmful');

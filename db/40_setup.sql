-- What the database synchronizer and setup program (003) reads in each company database: the
-- program version the database belongs to. Its wizard lists only the databases whose
-- LogicProgramVersion is Lib.DataLogicName + 'WEB' (compared in upper case).
CREATE TABLE dbo."S_BaseSetup" (
    "Name" varchar(100) PRIMARY KEY,
    "StrValue" text
);

INSERT INTO dbo."S_BaseSetup" ("Name", "StrValue") VALUES ('LogicProgramVersion', 'AccountingWEB');

-- Tables of the relation samples (SQLite): Many2Many, One2Many, One2ManySelf, One2OneFk,
-- One2OneFkSelf and One2OnePk. Every ID is an identity key except one2one_pk_UserProfile's UserID,
-- which is the User's ID.
CREATE TABLE [many2many_Group] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127)
);

CREATE TABLE [many2many_User] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127)
);

CREATE TABLE [many2many_UserGroup] (
    [UserID] int NOT NULL,
    [GroupID] int NOT NULL,
    PRIMARY KEY ([UserID], [GroupID])
);

CREATE TABLE [one2many_fk_Team] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127)
);

CREATE TABLE [one2many_fk_User] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127),
    [TeamID] int
);

CREATE TABLE [one2many_fk_self_Group] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127),
    [ParentID] int
);

CREATE TABLE [one2one_fk_User] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127)
);

CREATE TABLE [one2one_fk_UserProfile] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Content] nvarchar(127),
    [UserID] int NOT NULL
);

CREATE TABLE [one2one_fk_self_Student] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127),
    [DeskMateID] int
);

CREATE TABLE [one2one_pk_User] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127)
);

CREATE TABLE [one2one_pk_UserProfile] (
    [UserID] int NOT NULL PRIMARY KEY,
    [Content] nvarchar(127)
);

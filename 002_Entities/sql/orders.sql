-- Tables of Entities.Orders, OrderItem and UserGroup (SQLite). Entities.Orders maps a table named
-- Orders, as Entities.Order does with other columns, so these need a database apart from northwind.sql.
CREATE TABLE [Orders] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127),
    [Value] real,
    [Value2] float
);

CREATE TABLE [OrderItem] (
    [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Name] nvarchar(127),
    [OrderID] int
);

CREATE TABLE [UserGroup] (
    [UserID] uniqueidentifier NOT NULL,
    [GroupID] uniqueidentifier NOT NULL,
    PRIMARY KEY ([UserID], [GroupID])
);

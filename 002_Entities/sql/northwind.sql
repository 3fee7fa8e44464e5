-- Tables and view of the Entities namespace (SQLite). Entities.Orders, OrderItem and UserGroup map a
-- table named Orders too and are in orders.sql; CustOrderHistResult is a result type with no table.
-- Read-only int keys are identity keys, which the database generates.
CREATE TABLE [Categories] (
    [CategoryID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CategoryName] nvarchar(15),
    [Description] ntext,
    [Picture] image
);

CREATE TABLE [Customers] (
    [CustomerID] nchar(5) NOT NULL PRIMARY KEY,
    [CompanyName] nvarchar(40),
    [ContactName] nvarchar(30),
    [ContactTitle] nvarchar(30),
    [Address] nvarchar(60),
    [City] nvarchar(15),
    [Region] nvarchar(15),
    [PostalCode] nvarchar(10),
    [Country] nvarchar(15),
    [Phone] nvarchar(24),
    [Fax] nvarchar(24)
);

CREATE TABLE [CustomerDemographics] (
    [CustomerTypeID] nchar(10) NOT NULL PRIMARY KEY,
    [CustomerDesc] ntext
);

CREATE TABLE [CustomerCustomerDemo] (
    [CustomerID] nchar(5) NOT NULL,
    [CustomerTypeID] nchar(10) NOT NULL,
    PRIMARY KEY ([CustomerID], [CustomerTypeID])
);

CREATE TABLE [Employees] (
    [EmployeeID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [LastName] nvarchar(20),
    [FirstName] nvarchar(10),
    [Title] nvarchar(30)
);

CREATE TABLE [Region] (
    [RegionID] int NOT NULL PRIMARY KEY,
    [RegionDescription] nchar(50)
);

CREATE TABLE [Territories] (
    [TerritoryID] nvarchar(20) NOT NULL PRIMARY KEY,
    [TerritoryDescription] nchar(50),
    [RegionID] int NOT NULL
);

CREATE TABLE [EmployeeTerritories] (
    [EmployeeID] int NOT NULL,
    [TerritoryID] nvarchar(20) NOT NULL,
    PRIMARY KEY ([EmployeeID], [TerritoryID])
);

CREATE TABLE [Shippers] (
    [ShipperID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CompanyName] nvarchar(40),
    [Phone] nvarchar(24)
);

CREATE TABLE [Suppliers] (
    [SupplierID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CompanyName] nvarchar(40),
    [ContactName] nvarchar(30),
    [ContactTitle] nvarchar(30),
    [Address] nvarchar(60),
    [City] nvarchar(15),
    [Region] nvarchar(15),
    [PostalCode] nvarchar(10),
    [Country] nvarchar(15),
    [Phone] nvarchar(24),
    [Fax] nvarchar(24),
    [HomePage] ntext
);

CREATE TABLE [Products] (
    [ProductID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ProductName] nvarchar(40),
    [SupplierID] int,
    [CategoryID] int,
    [QuantityPerUnit] nvarchar(20),
    [UnitPrice] decimal,
    [UnitsInStock] smallint,
    [UnitsOnOrder] smallint,
    [ReorderLevel] smallint,
    [Discontinued] bit
);

CREATE TABLE [Orders] (
    [OrderID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CustomerID] nchar(5),
    [EmployeeID] int,
    [OrderDate] datetime,
    [RequiredDate] datetime,
    [ShippedDate] datetime,
    [ShipVia] int,
    [Freight] decimal,
    [ShipName] nvarchar(40),
    [ShipAddress] nvarchar(60),
    [ShipCity] nvarchar(15),
    [ShipRegion] nvarchar(15),
    [ShipPostalCode] nvarchar(10),
    [ShipCountry] nvarchar(15)
);

CREATE TABLE [Order Details] (
    [OrderID] int NOT NULL,
    [ProductID] int NOT NULL,
    [UnitPrice] decimal,
    [Quantity] smallint,
    [Discount] real,
    PRIMARY KEY ([OrderID], [ProductID])
);

CREATE VIEW [Products by Category] AS
SELECT c.[CategoryName], p.[ProductName], p.[QuantityPerUnit], p.[UnitsInStock], p.[Discontinued]
FROM [Categories] c INNER JOIN [Products] p ON p.[CategoryID] = c.[CategoryID];

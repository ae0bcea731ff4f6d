-- STAND-IN: the JaldeTor till's database (SQL Server behind EF6 on the till, which cannot be had
-- here), as SQLite: the tables of JaldeTorModel that the menu sync and the order writing read and
-- write, with the columns their entity classes map, and a small menu, a company and an open work
-- period. The scripts create JaldeTor.db from it: sqlite3 JaldeTor.db < JaldeTor.sql
CREATE TABLE [Category] (
    [CategoryID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CategoryName] NVARCHAR,
    [CategoryPosition] INT,
    [IsFood] BIT,
    [ShowInCategoryMenu] BIT,
    [IsShowDressingMenu] BIT,
    [IsShowSpecialOffers] BIT,
    [IsDeleted] BIT,
    [icon] BLOB
);
CREATE TABLE [CompanySetUp] (
    [CompanyID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CompanyName] NVARCHAR,
    [CompanyOwnerName] NVARCHAR,
    [StreetAddress] NVARCHAR,
    [City] NVARCHAR,
    [State] NVARCHAR,
    [Country] NVARCHAR,
    [PostCode] NVARCHAR,
    [Fax] NVARCHAR,
    [Telephone1] NVARCHAR,
    [Telephone2] NVARCHAR,
    [EmailAddress] NVARCHAR,
    [WebSiteName] NVARCHAR,
    [RegistrationNumber] NVARCHAR,
    [RegistrationDate] DATETIME,
    [IsDeleted] BIT,
    [MinOrderAmount] DECIMAL
);
CREATE TABLE [CustomCategoryTbl] (
    [CatID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CatType] SMALLINT NOT NULL,
    [CatName] NVARCHAR NOT NULL,
    [IsDeleted] BIT NOT NULL
);
CREATE TABLE [Customer] (
    [CustomerID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Title] NVARCHAR,
    [C_FName] NVARCHAR,
    [C_SurName] NVARCHAR,
    [Address] NVARCHAR,
    [IsMember] BIT NOT NULL,
    [PostCode] NVARCHAR,
    [A_to_ZCode] NVARCHAR,
    [Telephone1] NVARCHAR,
    [Telephone2] NVARCHAR,
    [Telephone3] NVARCHAR,
    [NoOfPoints] NVARCHAR,
    [DeliveryChange] NVARCHAR,
    [EmailAddress] NVARCHAR,
    [Comments] NVARCHAR,
    [DateJoined] DATETIME,
    [LastOrderDate] DATETIME,
    [Distance] NVARCHAR,
    [IsDeleted] BIT
);
CREATE TABLE [CustomerAddress] (
    [custAddrId] INTEGER PRIMARY KEY AUTOINCREMENT,
    [addressType] NVARCHAR,
    [houseNo] NVARCHAR,
    [firstAddressLine] NVARCHAR,
    [secondAddressLine] NVARCHAR,
    [postCode] NVARCHAR,
    [updatedDate] DATETIME,
    [customerId] INT,
    [distance] NVARCHAR
);
CREATE TABLE [CustomizationPrice] (
    [CustomPriceID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CustomizationTypeID] INT NOT NULL,
    [CustomizationID] INT NOT NULL,
    [SizeID] INT NOT NULL,
    [Price] DECIMAL
);
CREATE TABLE [DressingDetails] (
    [DressingID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Description] NVARCHAR,
    [Position] INT,
    [IsDeleted] BIT,
    [icon] BLOB,
    [DefaultPrice] DECIMAL,
    [CatID] INT,
    [CatName] NVARCHAR
);
CREATE TABLE [MealDealDetail] (
    [MealDealDetailID] INT NOT NULL,
    [MealID] INT,
    [CategoryId] INT,
    [Quantity] INT,
    [SizeID] INT,
    [ProductID] INT,
    [ProductQty] INT,
    [MealDealType] INT,
    PRIMARY KEY ([MealDealDetailID])
);
CREATE TABLE [MealDealMaster] (
    [MealID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [MealDealName] NVARCHAR,
    [Description] NVARCHAR,
    [Amount] DECIMAL,
    [IsActive] BIT,
    [Position] INT
);
CREATE TABLE [OrderDressing] (
    [SrNo] NVARCHAR NOT NULL,
    [DressingID] INT,
    [OrderItemID] INT NOT NULL,
    [OrderID] INT NOT NULL,
    [ProductID] INT,
    [OrderMealDealItemID] INT,
    [IsDeleted] BIT,
    [IsApplied] BIT NOT NULL,
    [Amount] DECIMAL,
    [IsPriceApplied] BIT,
    PRIMARY KEY ([SrNo])
);
CREATE TABLE [OrderInstruction] (
    [SrNo] NVARCHAR NOT NULL,
    [InstructionID] INT NOT NULL,
    [OrderItemID] INT NOT NULL,
    [OrderID] INT NOT NULL,
    [ProductID] INT,
    [OrderMealDealItemID] INT,
    [IsApplied] BIT NOT NULL,
    [IsDeleted] BIT,
    [Amount] DECIMAL,
    [IsPriceApplied] BIT,
    PRIMARY KEY ([SrNo])
);
CREATE TABLE [OrderItemDetails] (
    [OrderItemID] TINYINT NOT NULL,
    [OrderID] INT NOT NULL,
    [ProductID] INT,
    [ProductOptionID] INT,
    [MealID] INT,
    [IsDeleted] BIT,
    [OrderItemAmount] DECIMAL,
    [OrderItemPrice] DECIMAL,
    [Mode] TINYINT,
    [OtherInstruction] VARCHAR,
    [Qty] INT,
    [n_OrderItemTotal] DECIMAL,
    [n_IsOfferApplied] BIT,
    PRIMARY KEY ([OrderItemID], [OrderID])
);
CREATE TABLE [OrderMealDealItems] (
    [OMDID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [OrderMealDealItemID] INT NOT NULL,
    [OrderItemID] INT,
    [OrderID] INT,
    [MealDealID] INT,
    [MealDealItemID] INT,
    [IsDeleted] BIT,
    [ProductOptionID] INT,
    [ProductID] INT,
    [OtherInstructionMealDeal] VARCHAR,
    [MealDealSizeID] INT
);
CREATE TABLE [Orders] (
    [OrderID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [OrderType] TINYINT,
    [Description] NVARCHAR,
    [OrderDate] DATETIME,
    [OrderAmount] DECIMAL,
    [IsDiscount] BIT,
    [IsDelivered] BIT,
    [OrderWantedOn] DATETIME,
    [OrderDuration] INT,
    [CustomerID] INT,
    [IsDeleted] BIT,
    [OrderMode] INT,
    [OrderTakenBy] INT,
    [OrderCashCollectedBy] INT,
    [DeliveryCharges] DECIMAL,
    [OrderDeliveredBy] INT,
    [OrderProcessedBy] INT,
    [OrderStatus] INT,
    [OrderTakenTime] DATETIME,
    [OrderDeliveredTime] DATETIME,
    [PayMode] TINYINT,
    [CustomerPaid] DECIMAL,
    [ChangeAmount] DECIMAL,
    [Preference] VARCHAR,
    [CustomOfferAppliedonOrder] VARCHAR,
    [TotalSavedOfferPrice] DECIMAL,
    [n_OrderTotal] DECIMAL,
    [WebOrderID] INT,
    [OrderDeliveryAddress] VARCHAR,
    [OrderInstruction] VARCHAR,
    [Distance] NVARCHAR,
    [Surcharge] DECIMAL,
    [SurchargePercentage] DECIMAL,
    [IsSurchargeAdded] BIT,
    [OrderNumber] INT,
    [WorkPeriodNumber] VARCHAR,
    [FinalAmount] DECIMAL,
    [VoucherID] INT,
    [VoucherAmt] DECIMAL,
    [VoucherCode] VARCHAR
);
CREATE TABLE [OrderToppings] (
    [SrNo] NVARCHAR NOT NULL,
    [ToppingID] INT,
    [OrderItemID] INT NOT NULL,
    [OrderID] INT NOT NULL,
    [ProductID] INT,
    [OrderMealDealItemID] INT,
    [IsDeleted] BIT,
    [IsApplied] BIT NOT NULL,
    [Amount] DECIMAL,
    [IsPriceApplied] BIT,
    PRIMARY KEY ([SrNo])
);
CREATE TABLE [Prices] (
    [PriceFor] TINYINT NOT NULL,
    [SourceID] INT NOT NULL,
    [MainPrice] DECIMAL,
    [CollectionPrice] DECIMAL,
    [EatInPrice] DECIMAL,
    [MainPriceHappyHrs] DECIMAL,
    [CollectionPriceHappyHrs] DECIMAL,
    [EatInPriceHappyHrs] DECIMAL,
    PRIMARY KEY ([PriceFor], [SourceID])
);
CREATE TABLE [Product] (
    [ProductID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [CategoryID] INT NOT NULL,
    [ProductPosition] INT NOT NULL,
    [ProductName] NVARCHAR,
    [HasOptions] BIT,
    [IsFood] BIT,
    [IsDeleted] BIT,
    [icon] BLOB,
    [FreeDressing] INT,
    [FreeTopping] INT,
    [FreeSplns] INT,
    [ProductDesc] NVARCHAR
);
CREATE TABLE [ProductCustomizationMaster] (
    [CustomID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ProductID] INT,
    [CustomType] SMALLINT,
    [CustomCategoryID] INT,
    [DefaultFreeCount] SMALLINT,
    [IsDefault] BIT,
    [IsDefaultDisplay] BIT NOT NULL
);
CREATE TABLE [ProductOption] (
    [ProductOptionID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [ProductID] INT NOT NULL,
    [SizeID] SMALLINT,
    [Position] INT,
    [IsDeleted] BIT,
    [ProductOption2_ProductOptionID] INT NOT NULL
);
CREATE TABLE [ProductSize] (
    [SizeID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [SizeDescription] NVARCHAR,
    [IsDeleted] BIT
);
CREATE TABLE [SpecialInstruction] (
    [InstructionID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Description] NVARCHAR,
    [Position] INT,
    [Price] NVARCHAR,
    [IsDeleted] BIT,
    [icon] BLOB,
    [DefaultPrice] DECIMAL,
    [CatID] INT,
    [CatName] NVARCHAR
);
CREATE TABLE [Toppings] (
    [ToppingID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [Description] NVARCHAR,
    [Position] INT,
    [IsDeleted] BIT,
    [icon] BLOB,
    [DefaultPrice] DECIMAL,
    [CatID] INT,
    [CatName] NVARCHAR
);
CREATE TABLE [WorkPeriod] (
    [WorkPeriodID] INTEGER PRIMARY KEY AUTOINCREMENT,
    [WorkPeriodNumber] NVARCHAR,
    [Status] NVARCHAR,
    [RegisterID] NVARCHAR,
    [OpeningTime] DATETIME,
    [ClosingTime] DATETIME,
    [OpeningTotal] DECIMAL,
    [ClosingTotal] DECIMAL,
    [Sales] DECIMAL,
    [PaidOut] DECIMAL,
    [Dropped] DECIMAL,
    [CustomerCount] INT,
    [NoSalesCount] INT,
    [AbortedTransCount] INT,
    [TotalTendered] INT,
    [TotalChange] DECIMAL,
    [Discounts] DECIMAL,
    [Delivery] DECIMAL,
    [DebitSurcharge] DECIMAL,
    [IsDeleted] BIT NOT NULL,
    [IsOpened] BIT NOT NULL,
    [IsClosed] BIT NOT NULL,
    [OpeningUserId] INT,
    [ClosingUserId] INT
);

INSERT INTO [CompanySetUp] ([CompanyID], [CompanyName], [City], [PostCode], [IsDeleted]) VALUES (1, 'Harbour Grill Till', 'Bristol', 'BS1 4DJ', 0);

INSERT INTO [Category] ([CategoryID], [CategoryName], [CategoryPosition], [IsFood], [ShowInCategoryMenu], [IsDeleted]) VALUES
    (1, 'Pizzas', 1, 1, 1, 0), (2, 'Drinks', 2, 0, 1, 0), (3, 'Old specials', 3, 1, 1, 1);
INSERT INTO [ProductSize] ([SizeID], [SizeDescription], [IsDeleted]) VALUES (1, 'Small', 0), (2, 'Large', 0);
INSERT INTO [Product] ([ProductID], [CategoryID], [ProductPosition], [ProductName], [HasOptions], [IsFood], [IsDeleted], [ProductDesc]) VALUES
    (10, 1, 1, 'Margherita', 1, 1, 0, 'Tomato and mozzarella'),
    (11, 1, 2, 'Pepperoni', 1, 1, 0, 'Spicy pepperoni'),
    (20, 2, 1, 'Cola', 0, 0, 0, 'Can'),
    (30, 3, 1, 'Retired pie', 0, 1, 0, 'In a deleted category');
INSERT INTO [ProductOption] ([ProductOptionID], [ProductID], [SizeID], [Position], [IsDeleted], [ProductOption2_ProductOptionID]) VALUES
    (100, 10, 1, 1, 0, 100), (101, 10, 2, 2, 0, 101), (102, 11, 1, 1, 0, 102), (103, 11, 2, 2, 0, 103);

INSERT INTO [CustomCategoryTbl] ([CatID], [CatType], [CatName], [IsDeleted]) VALUES (1, 1, 'Toppings', 0), (2, 2, 'Dressings', 0), (3, 3, 'Instructions', 0);
INSERT INTO [Toppings] ([ToppingID], [Description], [Position], [IsDeleted], [DefaultPrice], [CatID], [CatName]) VALUES
    (1, 'Mushrooms', 1, 0, 0.80, 1, 'Toppings'), (2, 'Olives', 2, 0, 0.70, 1, 'Toppings');
INSERT INTO [DressingDetails] ([DressingID], [Description], [Position], [IsDeleted], [DefaultPrice], [CatID], [CatName]) VALUES (1, 'Garlic mayo', 1, 0, 0.50, 2, 'Dressings');
INSERT INTO [SpecialInstruction] ([InstructionID], [Description], [Position], [Price], [IsDeleted], [DefaultPrice], [CatID], [CatName]) VALUES (1, 'Well done', 1, 0, 0, 0, 3, 'Instructions');
INSERT INTO [ProductCustomizationMaster] ([CustomID], [ProductID], [CustomType], [CustomCategoryID], [DefaultFreeCount], [IsDefault], [IsDefaultDisplay]) VALUES
    (1, 10, 1, 1, 0, 0, 1), (2, 10, 2, 2, 0, 0, 1), (3, 10, 3, 3, 0, 0, 1), (4, 11, 1, 1, 0, 0, 1);

INSERT INTO [Prices] ([PriceFor], [SourceID], [MainPrice]) VALUES
    (1, 20, 1.50), (2, 100, 8.00), (2, 101, 11.00), (2, 102, 9.00), (2, 103, 12.50),
    (5, 1, 0.80), (5, 2, 0.70), (3, 1, 0.50), (4, 1, 0);
-- Toppings cost more on a large pizza.
INSERT INTO [CustomizationPrice] ([CustomPriceID], [CustomizationTypeID], [CustomizationID], [SizeID], [Price]) VALUES (1, 1, 1, 2, 1.20), (2, 1, 2, 2, 1.00);

-- One meal deal with a part of each MealDealType: any large pizza (size only), a cola (product
-- only) and a small Margherita (product with size).
INSERT INTO [MealDealMaster] ([MealID], [MealDealName], [Description], [Amount], [IsActive], [Position]) VALUES (1, 'Pizza night', 'Large pizza, small Margherita and a cola', 19.50, 1, 1);
INSERT INTO [MealDealDetail] ([MealDealDetailID], [MealID], [CategoryId], [Quantity], [SizeID], [ProductID], [ProductQty], [MealDealType]) VALUES
    (1, 1, 1, 1, 2, NULL, NULL, 0), (2, 1, 2, NULL, NULL, 20, 1, 1), (3, 1, 1, NULL, 1, 10, 1, 2);

INSERT INTO [WorkPeriod] ([WorkPeriodID], [WorkPeriodNumber], [Status], [OpeningTime], [IsDeleted], [IsOpened], [IsClosed]) VALUES
    (1, 41, 0, '2026-12-12 09:00:00', 0, 0, 1), (2, 42, 1, '2026-12-13 09:00:00', 0, 1, 0);
INSERT INTO [Orders] ([OrderID], [OrderType], [OrderDate], [CustomerID], [IsDeleted], [OrderStatus], [PayMode], [OrderNumber], [WorkPeriodNumber], [FinalAmount]) VALUES
    (1, 3, '2026-12-13 12:00:00', NULL, 0, 1, 3, 57, 42, 9.50);

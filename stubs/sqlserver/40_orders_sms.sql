-- Quick orders and their items; SMS settings, templates and the send log.
CREATE TABLE Orders (OrderId INTEGER PRIMARY KEY, Order_GUID TEXT UNIQUE, OrderNumber TEXT, AccCode TEXT,
  AddressTypeId INTEGER, MapRef TEXT, DELADDR1 TEXT, DELADDR2 TEXT, DELADDR3 TEXT, DELADDR4 TEXT, DELADDR5 TEXT,
  DELADDR6 TEXT, SiteContact TEXT, Mobile TEXT, DateRequired TEXT, TimeRequired TEXT, OrderPlacedBy TEXT,
  CraneOff TEXT, SpecialNotes TEXT, CreatedBy INTEGER, LoginID TEXT, TypeID INTEGER, OrderRefBy TEXT,
  TransportNotes TEXT, TLocationId TEXT, TContactId TEXT, IsCreditCardPayment INTEGER, WOMOrderNumber TEXT,
  IsOrderQuote INTEGER, Quoter TEXT, TierGroupId TEXT, IsQuickQuote INTEGER, PlantId TEXT, CreatedOn TEXT);

CREATE TABLE OrderItem (ItemId INTEGER PRIMARY KEY, OrderGuid TEXT, Type INTEGER, StockItem TEXT,
  StockDescription TEXT, SalesUOM TEXT, EnterQty REAL, EnterDiscountPer REAL, UnitPrice REAL,
  DiscUnitPrice REAL, LoginId INTEGER);

CREATE TABLE SMSSetting (SMSSettingId INTEGER PRIMARY KEY, Provider TEXT, SenderName TEXT, ApiUrl TEXT, IsOn INTEGER);
INSERT INTO SMSSetting VALUES (1, 'sms-gateway', 'Quaviza', 'http://127.0.0.1:18086/sms', 1);

CREATE TABLE SMSTemplate (MsgType INTEGER PRIMARY KEY, MsgName TEXT, MsgTemplate TEXT, IsOnOff INTEGER);
INSERT INTO SMSTemplate VALUES
  (1, 'Order dispatched', 'Your order {OrderNo} is on its way.', 1),
  (2, 'Order delivered', 'Your order {OrderNo} has been delivered.', 1),
  (3, 'Delivery delayed', 'Your order {OrderNo} is delayed.', 0);

CREATE TABLE SMSSendLog (LogId INTEGER PRIMARY KEY, SalesOrderId TEXT, MsgData TEXT, ToPhone TEXT, IsSend INTEGER,
  MsgSource TEXT, MsgResponse TEXT, SentOn TEXT);
INSERT INTO SMSSendLog VALUES (1, '10000001', 'Your order 10000001 is on its way.', '0400000100', 1, 'RUN', 'OK', '2026-12-14 07:00:00');

-- PROCEDURE KF_SP_Order_InsertUpdate_Plant
UPDATE Orders SET OrderNumber = @OrderNumber, AccCode = @AccCode, AddressTypeId = @AddressTypeId, MapRef = @MapRef,
  DELADDR1 = @DELADDR1, DELADDR2 = @DELADDR2, DELADDR3 = @DELADDR3, DELADDR4 = @DELADDR4, DELADDR5 = @DELADDR5,
  DELADDR6 = @DELADDR6, SiteContact = @SiteContact, Mobile = @Mobile, DateRequired = @DateRequired,
  TimeRequired = @TimeRequired, OrderPlacedBy = @OrderPlacedBy, CraneOff = @CraneOff, SpecialNotes = @SpecialNotes,
  LoginID = @LoginID, TypeID = @TypeID, OrderRefBy = @OrderRefBy, TransportNotes = @TransportNotes,
  TLocationId = @TLocationId, TContactId = @TContactId, IsCreditCardPayment = @IsCreditCardPayment,
  WOMOrderNumber = @WOMOrderNumber, IsOrderQuote = @IsOrderQuote, Quoter = @Quoter, TierGroupId = @TierGroupId,
  IsQuickQuote = @IsQuickQuote, PlantId = @PlantId
WHERE Order_GUID = @Order_GUID;
INSERT INTO Orders (Order_GUID, OrderNumber, AccCode, AddressTypeId, MapRef, DELADDR1, DELADDR2, DELADDR3, DELADDR4,
  DELADDR5, DELADDR6, SiteContact, Mobile, DateRequired, TimeRequired, OrderPlacedBy, CraneOff, SpecialNotes, CreatedBy,
  LoginID, TypeID, OrderRefBy, TransportNotes, TLocationId, TContactId, IsCreditCardPayment, WOMOrderNumber,
  IsOrderQuote, Quoter, TierGroupId, IsQuickQuote, PlantId, CreatedOn)
SELECT @Order_GUID, @OrderNumber, @AccCode, @AddressTypeId, @MapRef, @DELADDR1, @DELADDR2, @DELADDR3, @DELADDR4,
  @DELADDR5, @DELADDR6, @SiteContact, @Mobile, @DateRequired, @TimeRequired, @OrderPlacedBy, @CraneOff, @SpecialNotes,
  @CreatedBy, @LoginID, @TypeID, @OrderRefBy, @TransportNotes, @TLocationId, @TContactId, @IsCreditCardPayment,
  @WOMOrderNumber, @IsOrderQuote, @Quoter, @TierGroupId, @IsQuickQuote, @PlantId, datetime('now')
WHERE NOT EXISTS (SELECT 1 FROM Orders WHERE Order_GUID = @Order_GUID);
SELECT OrderId AS "@OrderId" FROM Orders WHERE Order_GUID = @Order_GUID;

-- PROCEDURE Qk_SP_OrderItem_Insert
INSERT INTO OrderItem (OrderGuid, Type, StockItem, StockDescription, SalesUOM, EnterQty, EnterDiscountPer, UnitPrice,
  DiscUnitPrice, LoginId)
SELECT @OrderGuid, @Type, @StockItem, @StockDescription, @SalesUOM, @EnterQty, @EnterDiscountPer, @UnitPrice,
  @DiscUnitPrice, @LoginId
WHERE EXISTS (SELECT 1 FROM Orders WHERE Order_GUID = @OrderGuid);

-- PROCEDURE KFSP_Order_LoadByGuid
SELECT o.OrderId, o.OrderNumber, o.AccCode, c.CustomerName, o.DELADDR1, o.DELADDR2, o.DELADDR3, o.SiteContact,
  o.Mobile, o.DateRequired, o.TimeRequired, o.SpecialNotes, o.PlantId,
  (SELECT COUNT(*) FROM OrderItem i WHERE i.OrderGuid = o.Order_GUID) AS ItemCount,
  (SELECT COALESCE(SUM(i.EnterQty * i.DiscUnitPrice), 0.0) FROM OrderItem i WHERE i.OrderGuid = o.Order_GUID) AS OrderTotal
FROM Orders o LEFT JOIN Customer c ON c.CustomerId = o.AccCode
WHERE o.Order_GUID = @OrderGuid;
SELECT ItemId, StockItem, StockDescription, SalesUOM, EnterQty, EnterDiscountPer, UnitPrice, DiscUnitPrice,
  EnterQty * DiscUnitPrice AS LineTotal
FROM OrderItem WHERE OrderGuid = @OrderGuid ORDER BY ItemId;

-- PROCEDURE SMS_Setting_Load
SELECT SMSSettingId, Provider, SenderName, ApiUrl, IsOn FROM SMSSetting
WHERE @SMSSettingId = 0 OR SMSSettingId = @SMSSettingId;

-- PROCEDURE SP_SMSTemplate_Load
SELECT MsgType, MsgName, MsgTemplate, IsOnOff FROM SMSTemplate
WHERE @MsgType = 0 OR MsgType = @MsgType ORDER BY MsgType;

-- PROCEDURE SP_SMSTemplate_Update
UPDATE SMSTemplate SET MsgTemplate = @MsgTemplate, IsOnOff = @IsOnOff WHERE MsgType = @MsgType;

-- PROCEDURE SP_SMS_Send_Log_Load
SELECT LogId, SalesOrderId, MsgData, ToPhone, IsSend, MsgSource, MsgResponse, SentOn FROM SMSSendLog
WHERE COALESCE(@SalesOrderId, '') = '' OR SalesOrderId = @SalesOrderId ORDER BY LogId;

-- PROCEDURE SP_Dorsalin_SMS_Send_Log_Insert
INSERT INTO SMSSendLog (SalesOrderId, MsgData, ToPhone, IsSend, MsgSource, MsgResponse, SentOn)
VALUES (@SalesOrderId, @MsgData, @ToPhone, @IsSend, @MsgSource, @MsgResponse, datetime('now'));

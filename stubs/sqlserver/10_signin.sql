-- Sign-in, users, plants, customers, contacts and update downloads.
CREATE TABLE Plant (PlantNo INTEGER PRIMARY KEY, PlantId TEXT UNIQUE, PlantName TEXT);
INSERT INTO Plant VALUES (1, 'QUAVIZA', 'Quaviza'), (2, 'LAVERTON', 'Laverton');

CREATE TABLE AppUser (LoginId INTEGER PRIMARY KEY, UserId TEXT UNIQUE, PassCode TEXT, TName TEXT,
  PlantId INTEGER, ImageNameUrl TEXT, Locked INTEGER DEFAULT 0);
INSERT INTO AppUser VALUES (2, 'sam', '1234', 'Sam Staff', 1, 'staff/sam.png', 0),
  (3, 'lee', '5678', 'Lee Driver', 2, 'staff/lee.png', 0);

CREATE TABLE AppToken (Token TEXT PRIMARY KEY, AppMngrId INTEGER, WindowAppId INTEGER, LoginId INTEGER);
INSERT INTO AppToken VALUES ('TOKEN-JOB-7', 7, 7, 2), ('TOKEN-JOB-10', 7, 10, 2),
  ('TOKEN-RUN-5', 5, 5, 2), ('TOKEN-RUN-9', 5, 9, 2);

CREATE TABLE AppSession (SessionId INTEGER PRIMARY KEY, Type INTEGER, AppId INTEGER, LoginId INTEGER,
  Token TEXT, IPAddress TEXT, HostName TEXT, CreatedOn TEXT);

CREATE TABLE LoginLog (LogId INTEGER PRIMARY KEY, LoginId INTEGER, IPAddress TEXT, HostName TEXT,
  Type INTEGER, Ref TEXT, Locked INTEGER, ApplicationType INTEGER, LoggedOn TEXT);

CREATE TABLE Customer (CustomerId TEXT PRIMARY KEY, CustomerName TEXT, Phone TEXT, Email TEXT, Address TEXT);
INSERT INTO Customer VALUES
  ('C00001', 'Acme Roofing', '0390000001', 'orders@acme.example', '1 Sample st, Sampletown'),
  ('C00002', 'Bright Builders', '0390000002', 'office@bright.example', '2 Sample rd, Sampleville'),
  ('C00003', 'Coast Cladding', '0390000003', 'admin@coast.example', '3 Sample ave, Samplebay');

CREATE TABLE Contact (ContactId TEXT PRIMARY KEY, CustomerId TEXT, DisplayName TEXT, Phone TEXT, Email TEXT);
INSERT INTO Contact VALUES ('100', 'C00001', 'Pat Site', '0400000100', 'pat@acme.example'),
  ('101', 'C00002', 'Kim Office', '0400000101', 'kim@bright.example');

CREATE TABLE FtpInfo (FtpId INTEGER PRIMARY KEY, Host TEXT, Port INTEGER, UserName TEXT, Password TEXT, RemotePath TEXT);
INSERT INTO FtpInfo VALUES (1, '127.0.0.1', 21, 'updates', 'updates', '/software');

CREATE TABLE SoftwareDownload (SoftwareId INTEGER PRIMARY KEY, AppName TEXT, Version TEXT, FileName TEXT);
INSERT INTO SoftwareDownload VALUES (1, 'KF_JOB_LIST', '6.3.1.1', 'KF_JOB_LIST.zip'),
  (2, 'KFRunManagement', '6.3.1.1', 'KFRunManagement.zip');

-- PROCEDURE KFSP_Application_Token_Use_Window
SELECT u.LoginId, u.PlantId, u.TName, t.WindowAppId, u.ImageNameUrl
FROM AppToken t JOIN AppUser u ON u.LoginId = t.LoginId
WHERE t.Token = @token AND t.AppMngrId = @AppMngrId;

-- PROCEDURE KFSP_ApplicationUserAuth_Window_Created
INSERT INTO AppSession (Type, AppId, LoginId, Token, IPAddress, HostName, CreatedOn)
SELECT @Type, @AppId, @LoginId, @token, @IPAddress, @HostName, datetime('now')
FROM AppToken WHERE Token = @token AND @AppId IN (AppMngrId, WindowAppId) AND LoginId = @LoginId;

-- PROCEDURE KFSP_WApp_Login
SELECT LoginId, UserId, TName, PlantId, ImageNameUrl FROM AppUser
WHERE UserId = @UserId AND PassCode = @PassCode AND Locked = 0;

-- PROCEDURE KFSP_WindowApp_Login
SELECT LoginId, UserId, TName, PlantId, ImageNameUrl FROM AppUser
WHERE UserId = @UserId AND PassCode = @PassCode AND Locked = 0;

-- PROCEDURE KF_SP_Login_Log
INSERT INTO LoginLog (LoginId, IPAddress, HostName, Type, Ref, Locked, ApplicationType, LoggedOn)
VALUES (@LoginId, @IPAddress, @HostName, @Type, @ref, @Locked, @ApplicationType, datetime('now'));

-- PROCEDURE KF_SP_PlantMaster_Load
SELECT PlantId, PlantName, PlantNo FROM Plant
WHERE COALESCE(@PlantId, '') = '' OR PlantId = @PlantId OR CAST(PlantNo AS TEXT) = @PlantId
ORDER BY PlantNo;

-- PROCEDURE KF_SP_Customer_Load
SELECT CustomerId, CustomerName, Phone, Email, Address FROM Customer
WHERE (COALESCE(@CustomerId, '') = '' OR CustomerId = @CustomerId)
  AND (COALESCE(@SearchKey, '') = '' OR CustomerName LIKE '%' || @SearchKey || '%' OR CustomerId LIKE @SearchKey || '%')
ORDER BY CustomerId;

-- PROCEDURE MYOB_SP_Sync_Contacts_Load
SELECT c.ContactId, c.CustomerId, c.DisplayName, c.Phone, c.Email, cu.CustomerName
FROM Contact c LEFT JOIN Customer cu ON cu.CustomerId = c.CustomerId
WHERE (COALESCE(@ContactId, '') = '' OR c.ContactId = @ContactId)
  AND (COALESCE(@SearchKey, '') = '' OR c.DisplayName LIKE '%' || @SearchKey || '%' OR c.CustomerId = @SearchKey)
ORDER BY c.ContactId;

-- PROCEDURE SP_Dorsalin_FTP_Info_Load
SELECT FtpId, Host, Port, UserName, Password, RemotePath FROM FtpInfo ORDER BY FtpId;

-- PROCEDURE SP_Dorsalin_SoftwareDownload
SELECT SoftwareId, AppName, Version, FileName FROM SoftwareDownload ORDER BY SoftwareId;

-- Delivery runs: runs per day, the sales orders on them, drivers (staff), vehicles and run settings.
CREATE TABLE Staff (StaffNo INTEGER PRIMARY KEY, StaffName TEXT, Mobile TEXT, PlantId INTEGER,
  IsAvailable INTEGER DEFAULT 1, DeTrackVehicles TEXT);
INSERT INTO Staff VALUES (11, 'Dan Driver', '0400000011', 1, 1, 'TRUCK-1'),
  (12, 'Wes Wheeler', '0400000012', 1, 1, 'TRUCK-2'), (13, 'Eve East', '0400000013', 2, 1, 'TRUCK-3');

CREATE TABLE Run (RunNumber INTEGER, RunCycle INTEGER, RunName TEXT, DueDate TEXT, PlantId INTEGER,
  StaffNo INTEGER, PRIMARY KEY (DueDate, RunNumber, RunCycle));
INSERT INTO Run VALUES (1, 1, 'North', '2026-12-14', 1, 11), (2, 1, 'West', '2026-12-14', 1, 12),
  (3, 1, 'East', '2026-12-14', 2, 13);

CREATE TABLE RunOrder (SalesOrderId TEXT PRIMARY KEY, CustomerId TEXT, DeliveryAddress TEXT, DueDate TEXT,
  RunNumber INTEGER, RunCycle INTEGER, StaffNo INTEGER, Status TEXT DEFAULT 'Open');
INSERT INTO RunOrder VALUES
  ('10000001', 'C00001', '1 Sample st, Sampletown', '2026-12-14', 1, 1, 11, 'Open'),
  ('10000002', 'C00002', '2 Sample rd, Sampleville', '2026-12-14', 1, 1, 11, 'Open'),
  ('10000003', 'C00003', '3 Sample ave, Samplebay', '2026-12-14', 2, 1, 12, 'Open'),
  ('10000004', 'C00001', '4 Sample ln, Sampleport', '2026-12-14', 3, 1, 13, 'Open');

CREATE TABLE Vehicle (VehicleName TEXT PRIMARY KEY);
INSERT INTO Vehicle VALUES ('TRUCK-1'), ('TRUCK-2'), ('TRUCK-3');

CREATE TABLE RunConfig (ConfigId INTEGER PRIMARY KEY, TimerMinutes INTEGER, FileExportPath TEXT, IsOn INTEGER);
INSERT INTO RunConfig VALUES (1, 15, 'exports', 1);

CREATE TABLE SyncProcess (ProcessId INTEGER PRIMARY KEY, ProcessName TEXT, StartedOn TEXT, EndedOn TEXT);
INSERT INTO SyncProcess VALUES (1, 'Sales order sync', '2026-12-14 06:00:00', '2026-12-14 06:02:00');

CREATE TABLE MapRefresh (RefreshId INTEGER PRIMARY KEY, LoginId INTEGER, BranchId TEXT, RequestedOn TEXT);
CREATE TABLE KFTrack (TrackId INTEGER PRIMARY KEY, Type INTEGER, SalesOrderId TEXT, LoginId INTEGER, TrackDate TEXT);

-- PROCEDURE KF_SP_Runs_LoadAll
SELECT r.RunNumber, r.RunCycle, r.RunName, r.DueDate, r.PlantId, COALESCE(s.StaffName, '') AS DriverName,
  (SELECT COUNT(*) FROM RunOrder o WHERE o.DueDate = r.DueDate AND o.RunNumber = r.RunNumber AND o.RunCycle = r.RunCycle) AS OrderCount
FROM Run r LEFT JOIN Staff s ON s.StaffNo = r.StaffNo
WHERE r.DueDate = @DueDate AND (@PlantID = 0 OR r.PlantId = @PlantID)
ORDER BY r.RunNumber, r.RunCycle;

-- PROCEDURE KF_SP_Runs_LoadAll_Plant
SELECT r.RunNumber, r.RunCycle, r.RunName, r.DueDate, r.PlantId, COALESCE(s.StaffName, '') AS DriverName,
  (SELECT COUNT(*) FROM RunOrder o WHERE o.DueDate = r.DueDate AND o.RunNumber = r.RunNumber AND o.RunCycle = r.RunCycle) AS OrderCount
FROM Run r LEFT JOIN Staff s ON s.StaffNo = r.StaffNo JOIN Plant p ON p.PlantNo = r.PlantId
WHERE r.DueDate = @DueDate AND (@PlantID = 0 OR r.PlantId = @PlantID)
  AND (COALESCE(@BranchID, '') = '' OR p.PlantId = @BranchID)
ORDER BY r.RunNumber, r.RunCycle;

-- PROCEDURE KFSP_RunManagement_Runs_LoadAll
SELECT RunNumber, RunCycle, RunName, PlantId FROM Run
WHERE (@TypeID = 0 OR RunNumber = @TypeID) AND (@PlantID = 0 OR PlantId = @PlantID)
GROUP BY RunNumber, RunCycle ORDER BY RunNumber, RunCycle;

-- PROCEDURE KFSP_Run_SalesOrders_Load
SELECT o.SalesOrderId, o.CustomerId, c.CustomerName, o.DeliveryAddress, o.DueDate, o.RunNumber, o.RunCycle, o.Status
FROM RunOrder o LEFT JOIN Customer c ON c.CustomerId = o.CustomerId
WHERE o.DueDate = @DueDate AND (@RunNumber = 0 OR o.RunNumber = @RunNumber) AND (@RunCycle = 0 OR o.RunCycle = @RunCycle)
  AND (COALESCE(@SalesOrderId, '') = '' OR o.SalesOrderId = @SalesOrderId)
  AND (COALESCE(@SearchKey, '') = '' OR o.SalesOrderId LIKE '%' || @SearchKey || '%' OR c.CustomerName LIKE '%' || @SearchKey || '%')
ORDER BY o.SalesOrderId;

-- PROCEDURE KFSP_Run_SalesOrders_Load_Plant
SELECT o.SalesOrderId, o.CustomerId, c.CustomerName, o.DeliveryAddress, o.DueDate, o.RunNumber, o.RunCycle, o.Status
FROM RunOrder o LEFT JOIN Customer c ON c.CustomerId = o.CustomerId
  LEFT JOIN Run r ON r.DueDate = o.DueDate AND r.RunNumber = o.RunNumber AND r.RunCycle = o.RunCycle
  LEFT JOIN Plant p ON p.PlantNo = r.PlantId
WHERE o.DueDate = @DueDate AND (@RunNumber = 0 OR o.RunNumber = @RunNumber) AND (@RunCycle = 0 OR o.RunCycle = @RunCycle)
  AND (COALESCE(@SalesOrderId, '') = '' OR o.SalesOrderId = @SalesOrderId)
  AND (COALESCE(@SearchKey, '') = '' OR o.SalesOrderId LIKE '%' || @SearchKey || '%' OR c.CustomerName LIKE '%' || @SearchKey || '%')
  AND (COALESCE(@BranchID, '') = '' OR p.PlantId = @BranchID)
ORDER BY o.SalesOrderId;

-- PROCEDURE KFSP_SalesOrder_Search
SELECT o.SalesOrderId, o.CustomerId, c.CustomerName, o.DeliveryAddress, o.DueDate, o.RunNumber, o.RunCycle, o.Status
FROM RunOrder o LEFT JOIN Customer c ON c.CustomerId = o.CustomerId
WHERE (COALESCE(@SalesOrderId, '') = '' OR o.SalesOrderId = @SalesOrderId)
  AND (COALESCE(@RequestedOn, '') = '' OR o.DueDate = @RequestedOn)
ORDER BY o.SalesOrderId;

-- PROCEDURE KFSP_RunManagement_Staff_ByRunCycle
SELECT s.StaffNo, s.StaffName, s.Mobile, s.DeTrackVehicles FROM Staff s
WHERE s.StaffNo IN (SELECT StaffNo FROM Run WHERE RunNumber = @RunNumber AND RunCycle = @RunCycle AND DueDate = @RunDate
  UNION SELECT StaffNo FROM RunOrder WHERE RunNumber = @RunNumber AND RunCycle = @RunCycle AND DueDate = @RunDate)
ORDER BY s.StaffNo;

-- PROCEDURE KFSP_RunManagement_Staff_ByRunCycle_Plant
SELECT s.StaffNo, s.StaffName, s.Mobile, s.DeTrackVehicles FROM Staff s JOIN Plant p ON p.PlantNo = s.PlantId
WHERE s.StaffNo IN (SELECT StaffNo FROM Run WHERE RunNumber = @RunNumber AND RunCycle = @RunCycle AND DueDate = @RunDate
  UNION SELECT StaffNo FROM RunOrder WHERE RunNumber = @RunNumber AND RunCycle = @RunCycle AND DueDate = @RunDate)
  AND (COALESCE(@PlantId, '') = '' OR p.PlantId = @PlantId OR CAST(p.PlantNo AS TEXT) = @PlantId)
ORDER BY s.StaffNo;

-- PROCEDURE KF_SP_Run_RunOrgDriver
SELECT StaffNo, StaffName, Mobile, PlantId, IsAvailable, DeTrackVehicles FROM Staff
WHERE COALESCE(@param, '') = '' OR StaffName LIKE '%' || @param || '%' OR CAST(StaffNo AS TEXT) = @param
ORDER BY StaffNo;

-- PROCEDURE KFSP_Run_Staff_LoadAll
SELECT StaffNo, StaffName, Mobile, PlantId, IsAvailable, DeTrackVehicles FROM Staff ORDER BY StaffNo;

-- PROCEDURE KFSP_Run_Staff_Avail_Update
UPDATE Staff SET IsAvailable = @Status, DeTrackVehicles = @DeTrackVehicles WHERE StaffNo = @STAFFNO;

-- PROCEDURE KFSP_RunDeTrack_Vehicles_Load
SELECT VehicleName FROM Vehicle ORDER BY VehicleName;

-- PROCEDURE KFSP_RunDeTrack_Vehicles
INSERT OR IGNORE INTO Vehicle (VehicleName) SELECT @Vehicles WHERE @Type = 1;
DELETE FROM Vehicle WHERE VehicleName = @Vehicles AND @Type = 2;

-- PROCEDURE KFSP_Run_Driver_Lines_InsertUpdate
UPDATE RunOrder SET RunNumber = @XRunNumber, RunCycle = @XRunCycle, StaffNo = @StaffNo, DueDate = @DueDate
WHERE SalesOrderId = CAST(@OrderNo AS TEXT);
INSERT INTO RunOrder (SalesOrderId, DueDate, RunNumber, RunCycle, StaffNo)
SELECT CAST(@OrderNo AS TEXT), @DueDate, @XRunNumber, @XRunCycle, @StaffNo
WHERE NOT EXISTS (SELECT 1 FROM RunOrder WHERE SalesOrderId = CAST(@OrderNo AS TEXT));

-- PROCEDURE KFSP_Run_Driver_Lines_InsertUpdate_Plant
UPDATE RunOrder SET RunNumber = @XRunNumber, RunCycle = @XRunCycle, StaffNo = @StaffNo, DueDate = @DueDate
WHERE SalesOrderId = CAST(@OrderNo AS TEXT);
INSERT INTO RunOrder (SalesOrderId, DueDate, RunNumber, RunCycle, StaffNo)
SELECT CAST(@OrderNo AS TEXT), @DueDate, @XRunNumber, @XRunCycle, @StaffNo
WHERE NOT EXISTS (SELECT 1 FROM RunOrder WHERE SalesOrderId = CAST(@OrderNo AS TEXT))
  AND EXISTS (SELECT 1 FROM Plant WHERE PlantId = @BranchID);

-- PROCEDURE KFSP_RunConfig_AutoTimer
SELECT ConfigId, TimerMinutes, FileExportPath, IsOn FROM RunConfig;

-- PROCEDURE KFSP_RunConfig_AutoTimer_Update
UPDATE RunConfig SET FileExportPath = @FileExportPath WHERE ConfigId = @Type;

-- PROCEDURE SP_RunOrg_Sync_Process_StartEnd_Load
SELECT ProcessId, ProcessName, StartedOn, EndedOn FROM SyncProcess ORDER BY ProcessId;

-- PROCEDURE KFSP_RefreshMapAddress
INSERT INTO MapRefresh (LoginId, BranchId, RequestedOn) VALUES (@LoginID, '', datetime('now'));

-- PROCEDURE KFSP_RefreshMapAddress_Plant
INSERT INTO MapRefresh (LoginId, BranchId, RequestedOn) VALUES (@LoginID, @BranchId, datetime('now'));

-- PROCEDURE KF_SP_KFTrack_Update
INSERT INTO KFTrack (Type, SalesOrderId, LoginId, TrackDate)
SELECT @Type, @SalesOrderId, @LoginId, @TrackDate WHERE EXISTS (SELECT 1 FROM RunOrder WHERE SalesOrderId = @SalesOrderId);

-- Jobs (a job groups sales orders cut together), their lines and the yard locations.
CREATE TABLE Job (JobId INTEGER PRIMARY KEY, JobNo TEXT UNIQUE, EmpId TEXT, Status INTEGER, PlantId INTEGER,
  StationId TEXT, CreatedOn TEXT, LoadFailReasonCode INTEGER DEFAULT 0);
INSERT INTO Job (JobId, JobNo, EmpId, Status, PlantId, StationId, CreatedOn) VALUES
  (1, 'J2612001', 'E0001', 1, 1, 'ST-01', '2026-12-14 08:00:00'),
  (2, 'J2612002', 'E0002', 1, 1, 'ST-02', '2026-12-14 09:30:00');

CREATE TABLE JobLine (JobNo TEXT, JobLineNo INTEGER, SalesOrderNo TEXT, CutListNo TEXT, EmpId TEXT,
  StationId TEXT, PlantId INTEGER, Type INTEGER, Status INTEGER DEFAULT 1, PutAwayLocation TEXT,
  RolledLocation TEXT, TransportLocation TEXT, PRIMARY KEY (JobNo, JobLineNo));
INSERT INTO JobLine (JobNo, JobLineNo, SalesOrderNo, CutListNo, EmpId, StationId, PlantId, Type) VALUES
  ('J2612001', 1, '10000001', 'CL-001', 'E0001', 'ST-01', 1, 1),
  ('J2612001', 2, '10000002', 'CL-002', 'E0001', 'ST-01', 1, 1),
  ('J2612002', 1, '10000001', 'CL-003', 'E0002', 'ST-02', 1, 1),
  ('J2612002', 2, '10000003', 'CL-004', 'E0002', 'ST-02', 1, 1);

CREATE TABLE Location (LocationId TEXT PRIMARY KEY, LocationName TEXT, Kind TEXT, RolledType INTEGER);
INSERT INTO Location VALUES ('R1', 'Rolled bay 1', 'ROLLED', 1), ('R2', 'Rolled bay 2', 'ROLLED', 2),
  ('P1', 'Put-away rack A', 'PUTAWAY', 0), ('P2', 'Put-away rack B', 'PUTAWAY', 0),
  ('T1', 'Truck dock 1', 'TRANSPORT', 0), ('T2', 'Truck dock 2', 'TRANSPORT', 0);

-- PROCEDURE KF_SP_Job__List
SELECT j.JobNo, l.JobLineNo, l.SalesOrderNo, l.CutListNo, l.EmpId, l.StationId, j.Status AS JobStatus, j.CreatedOn
FROM Job j JOIN JobLine l ON l.JobNo = j.JobNo
ORDER BY j.JobNo, l.JobLineNo;

-- PROCEDURE KF_SP_Job_List_BySO
SELECT j.JobNo, l.JobLineNo, l.SalesOrderNo, l.CutListNo, l.EmpId, l.StationId, j.Status AS JobStatus, j.CreatedOn
FROM Job j JOIN JobLine l ON l.JobNo = j.JobNo
WHERE l.SalesOrderNo = @OrderNo
ORDER BY j.JobNo, l.JobLineNo;

-- PROCEDURE KFSP_Job_TrackOrder_Status
SELECT l.SalesOrderNo, l.JobNo, l.JobLineNo, j.Status AS JobStatus, l.Status AS LineStatus,
  l.PutAwayLocation, l.RolledLocation, l.TransportLocation
FROM JobLine l JOIN Job j ON j.JobNo = l.JobNo
WHERE l.SalesOrderNo = @OrderNo
ORDER BY l.JobNo;

-- PROCEDURE KF_SP_Job_Rolled_Location
SELECT LocationId, LocationName, RolledType FROM Location
WHERE Kind = 'ROLLED' AND (@RolledType = 0 OR RolledType = @RolledType) ORDER BY LocationId;

-- PROCEDURE KF_SP_Dorsalin_Transport_Location
SELECT LocationId, LocationName FROM Location WHERE Kind = 'TRANSPORT' ORDER BY LocationId;

-- PROCEDURE KF_SP_Job_PutAway_Location
SELECT LocationId, LocationName FROM Location WHERE Kind = 'PUTAWAY' ORDER BY LocationId;

-- PROCEDURE KF_SP_JobNo_Max
SELECT MAX(JobNo) AS JobNo, COUNT(*) AS JobCount FROM Job WHERE JobNo LIKE '%' || @strDate || '%';

-- PROCEDURE KF_SP_Job_LinesMax
SELECT COALESCE(MAX(JobLineNo), 0) AS JobLineNo FROM JobLine WHERE JobNo = @JobNo;

-- PROCEDURE KF_SP_Job_LinesChecked
SELECT JobNo, JobLineNo, SalesOrderNo, CutListNo FROM JobLine WHERE SalesOrderNo = @SalesOrderNo ORDER BY JobNo;

-- PROCEDURE KF_SP_Job_LinesInsert
INSERT INTO JobLine (JobNo, JobLineNo, SalesOrderNo, CutListNo, EmpId, StationId, PlantId, Type)
VALUES (@JobNo, @JobLineNo, @SalesOrderNo, @EmpId, @CutListNo, @StationId, @PlantId, @Type);

-- PROCEDURE KF_SP_Job_Insert_NEW
INSERT INTO Job (JobNo, EmpId, Status, PlantId, StationId, CreatedOn)
SELECT @JobNo, @EmployeeId, @Status, @Plant, @StationId, datetime('now')
WHERE NOT EXISTS (SELECT 1 FROM Job WHERE JobNo = @JobNo);
SELECT CASE WHEN changes() > 0 THEN last_insert_rowid() ELSE 0 END AS "@strReturn";

-- PROCEDURE KF_SP_Job_Update
UPDATE JobLine SET Status = @Type, EmpId = @EmpId, StationId = @StationId,
  PutAwayLocation = COALESCE(NULLIF(@PutAwayLocation, ''), PutAwayLocation),
  RolledLocation = COALESCE(NULLIF(@RolledLocation, ''), RolledLocation),
  TransportLocation = COALESCE(NULLIF(@TransportLocation, ''), TransportLocation)
WHERE JobNo = @JobNo AND SalesOrderNo = @SalesOrderNo;
UPDATE Job SET Status = @Type, LoadFailReasonCode = @X_LOADFAILREASONCODE
WHERE JobNo = @JobNo AND (COALESCE(@SalesOrderNo, '') = '' OR changes() > 0);

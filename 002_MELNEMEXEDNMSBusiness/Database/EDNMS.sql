-- EDNMS schema for MariaDB in its MSSQL mode (--sql-mode=MSSQL), loaded by scripts/db into the database dbo:
-- every table, column and procedure that the code uses, and the rows the program needs to start.
-- Flags are BOOLEAN (tinyint(1)), read as bool; blobs are LONGBLOB.

-- == Drawings, templates, stations and approval ==
-- Stations (SubStationDAL; the Oracle-era name is kept).
CREATE OR REPLACE TABLE cux_nms_substation (
    StationID varchar(36) NOT NULL PRIMARY KEY,
    StationName nvarchar(100)
);

-- Working drawings (VisioImageDAL) and their released copies, with the same columns.
-- ApproveTime: stamped when a save sets the approval status (VisioImageDAL.UpdateHasApproveStatus).
CREATE OR REPLACE TABLE VisioImageInfo (
    VisioID varchar(36) NOT NULL PRIMARY KEY,
    VisioName nvarchar(200),
    StationID varchar(36),
    VisioType nvarchar(50),
    VisioImage LONGBLOB,
    ApproveStatus nvarchar(50),
    LockPerson nvarchar(50),
    TemplateID varchar(36),
    ApproveTime datetime
);

CREATE OR REPLACE TABLE VisioImageReleaseInfo (
    VisioID varchar(36) NOT NULL PRIMARY KEY,
    VisioName nvarchar(200),
    StationID varchar(36),
    VisioType nvarchar(50),
    VisioImage LONGBLOB,
    ApproveStatus nvarchar(50),
    LockPerson nvarchar(50),
    TemplateID varchar(36),
    ApproveTime datetime
);

-- Drawing templates; the one with IsDefault=1 serves a new drawing without a template id.
CREATE OR REPLACE TABLE TemplateInfo (
    TemplateID varchar(36) NOT NULL PRIMARY KEY,
    TemplateName nvarchar(100),
    TemplateContent LONGBLOB,
    IsDefault BOOLEAN NOT NULL DEFAULT 0
);

-- Approval steps of a drawing (ApproveDAL); APPROVER_TYPE holds ApproveType's code ('1'..'4').
CREATE OR REPLACE TABLE MELNEMEX_APPROVE_PROCESS (
    ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    VISID_ID varchar(36),
    APPROVER_TYPE varchar(2),
    APPROVER nvarchar(50),
    IS_PASS BOOLEAN NOT NULL DEFAULT 0,
    NOTES nvarchar(500),
    APPROVE_DATE datetime,
    CreateDate datetime DEFAULT CURRENT_TIMESTAMP,
    GROUP_FLAG int NOT NULL DEFAULT 0
);

DELIMITER //
-- Copies the working drawing to the released table (VisioImageDAL.ReleaseImage; the caller deletes an older copy).
CREATE OR REPLACE PROCEDURE ReleaseVisioImage(IN VisioID varchar(36))
BEGIN
    INSERT INTO VisioImageReleaseInfo (VisioID, VisioName, StationID, VisioType, VisioImage, ApproveStatus, LockPerson, TemplateID, ApproveTime)
    SELECT v.VisioID, v.VisioName, v.StationID, v.VisioType, v.VisioImage, v.ApproveStatus, v.LockPerson, v.TemplateID, v.ApproveTime
    FROM VisioImageInfo v WHERE v.VisioID = VisioID;
END //

-- Publishes a drawing (ApproveDAL.PublishVisio): the working drawing replaces its released copy.
CREATE OR REPLACE PROCEDURE MELNEMEX_PublishVisio(IN VISID_ID varchar(36))
BEGIN
    DELETE FROM VisioImageReleaseInfo WHERE VisioID = VISID_ID;
    INSERT INTO VisioImageReleaseInfo (VisioID, VisioName, StationID, VisioType, VisioImage, ApproveStatus, LockPerson, TemplateID, ApproveTime)
    SELECT v.VisioID, v.VisioName, v.StationID, v.VisioType, v.VisioImage, v.ApproveStatus, v.LockPerson, v.TemplateID, v.ApproveTime
    FROM VisioImageInfo v WHERE v.VisioID = VISID_ID;
END //

-- The drawing manager's tree (FrmImageManage.AddTreeNodes): stations under the root PID, their drawings under them.
-- LeafNode tells a drawing (tree tag 1) from a station (tag 0); Grade stays empty so the node text is the bare name.
CREATE OR REPLACE PROCEDURE Get_BusinessProcess_OrgStation_VisioID()
BEGIN
    SELECT '00000000-0000-0000-0000-000000000000' AS PID, s.StationID AS ID, s.StationName AS Name, '' AS Grade, FALSE AS LeafNode
    FROM cux_nms_substation s
    UNION ALL
    SELECT v.StationID, v.VisioID, v.VisioName, '', TRUE
    FROM VisioImageInfo v
    ORDER BY Name;
END //
DELIMITER ;

-- == Device tables, drop-down lists, same tower, power users and assets configuration ==
-- Device-type registry (DeviceTableDAL; SameTowerBLL's t_ED_DeviceTable): each device type's table Template{n}.
-- A device table has ID, VisioID, VisioName and one column per shape property (DeviceTableDAL.CreateNewTable).
CREATE OR REPLACE TABLE p_DeviceTable (
    TableID varchar(36) NOT NULL PRIMARY KEY,
    TableName varchar(64),
    DeviceType nvarchar(100)
);

-- The properties of each device table; the columns stay in this order (DeviceTableDAL inserts without a column list).
CREATE OR REPLACE TABLE p_DevicePropertyDes (
    ID varchar(36) NOT NULL PRIMARY KEY,
    TableID varchar(36),
    PropertyName nvarchar(100),
    ValueType int,
    InVisible BOOLEAN NOT NULL DEFAULT 0
);

-- The devices' symbol points (DeviceTableInfo.StDeviceSymbolPoint, EquipmentDAL.DeleteNoUsedDevice).
CREATE OR REPLACE TABLE p_DeviceSymbolPoint (
    ID varchar(36) NOT NULL PRIMARY KEY,
    VisioID varchar(36)
);

DELIMITER //
-- Drops a property's column from its device table (DeviceTableDAL.SynchronizeDelete).
CREATE OR REPLACE PROCEDURE sp_DeleteDeviceProperty(IN tableName varchar(64), IN name nvarchar(100))
BEGIN
    SET @sql = CONCAT('ALTER TABLE `', REPLACE(tableName, '`', '``'), '` DROP COLUMN IF EXISTS `', REPLACE(name, '`', '``'), '`');
    PREPARE stmt FROM @sql;
    EXECUTE stmt;
    DEALLOCATE PREPARE stmt;
END //
DELIMITER ;

-- Drop-down lists (DropdownList): the fields of each device type and their values; the columns stay in this order
-- (inserts without a column list). The device types with drop-down fields are those the fields name.
CREATE OR REPLACE TABLE EDMDrpFieldSetting (
    FIELD_ID varchar(36) NOT NULL PRIMARY KEY,
    DEVICE_TYPE nvarchar(100),
    FIELD_NAME nvarchar(100)
);

CREATE OR REPLACE TABLE EDMDrpFieldValue (
    ID varchar(36) NOT NULL PRIMARY KEY,
    FIELD_ID varchar(36),
    FIELD_VALUE nvarchar(200)
);

CREATE OR REPLACE VIEW EDMDrpDeviceSetting AS
    SELECT DISTINCT DEVICE_TYPE FROM EDMDrpFieldSetting;

-- Same tower (SameTowerDAL, Oracle-era names): the shapes of one tower share GROUPID; DEVICETYPE is p_DeviceTable.TableID.
CREATE OR REPLACE TABLE ednms_same_tower (
    GUID varchar(36) NOT NULL PRIMARY KEY,
    SHAPE_GUID varchar(50),
    GROUPID varchar(50),
    DEVICETYPE varchar(36)
);

-- The Oracle-era drawing table is VisioImageInfo, whose drawings are all shown and none temporary.
CREATE OR REPLACE VIEW ednms_visio_table AS
    SELECT VisioID AS GUID, '1' AS IS_DISPLAY, '0' AS IS_TEMP FROM VisioImageInfo;

-- Power users (PowerUserDAL), the devices (shape GUIDs) they are attached to, and the devices' attachments.
CREATE OR REPLACE TABLE T_EDS_POWER_USER (
    ID varchar(50) NOT NULL PRIMARY KEY,
    NAME nvarchar(100),
    TYPE nvarchar(50),
    CURRENT_NAME nvarchar(100),
    ADDRESS nvarchar(200),
    EMAIL nvarchar(100),
    FAX nvarchar(50),
    MOBILE nvarchar(50),
    NOTE nvarchar(500),
    TELEPHONE nvarchar(50)
);

CREATE OR REPLACE TABLE T_EDS_ATTACH_USER (
    USERID varchar(50) NOT NULL,
    DEVICEID varchar(50) NOT NULL,
    PRIMARY KEY (USERID, DEVICEID)
);

CREATE OR REPLACE TABLE T_EDS_VISIO_ATTACH (
    DEVICEID varchar(50) NOT NULL,
    KEY (DEVICEID)
);

-- The aggregation (SUM) nodes (AssetsConfigDAL).
CREATE OR REPLACE TABLE T_SUM_CONFIG (
    MEMBER nvarchar(100),
    PARENT varchar(10)
);


-- == Line loss, search results, stencils and the edit log ==
CREATE OR REPLACE TABLE ED_LossHistory (
    ID varchar(36) NOT NULL PRIMARY KEY,
    VisioID varchar(36),
    LineLoss double,
    LossRate varchar(50),
    AddTime datetime,
    Operator varchar(50),
    CalculateType varchar(50)
);

-- Line-loss parameters: conductor models (LineDAL, through the procedures below), transformer models,
-- hourly energy per drawing and the per-drawing variables.
CREATE OR REPLACE TABLE Line (
    Model nvarchar(100) NOT NULL PRIMARY KEY,
    Resistance decimal(18,4)
);

CREATE OR REPLACE TABLE T_FA_TRANSFORMER (
    Model nvarchar(100) NOT NULL PRIMARY KEY,
    TieLoss decimal(18,4),
    TongLoss decimal(18,4)
);

CREATE OR REPLACE TABLE DegreeParameter (
    VisioID varchar(36) NOT NULL,
    LogTime int NOT NULL,
    ElectDegree decimal(18,4),
    NoElectDegree decimal(18,4),
    PRIMARY KEY (VisioID, LogTime)
);

CREATE OR REPLACE TABLE EDNMS_VarParameter (
    ID varchar(36) NOT NULL PRIMARY KEY,
    VisioID varchar(36),
    AverageVoltage decimal(18,4),
    DailyElectDegree decimal(18,4),
    DailyNoElectDegree decimal(18,4),
    MaxCurrentValue decimal(18,4),
    MinCurrentValue decimal(18,4),
    AverageCurrentValue decimal(18,4)
);

-- Search results of one client (LoginIP): the devices of the selection (VisioImageBLL.SaveSearchResult),
-- and the drawings it painted with their totals.
CREATE OR REPLACE TABLE T_SearchResult (
    DeviceType nvarchar(100),
    Specification nvarchar(100),
    Amount int,
    Length float,
    Capacity float,
    LoginIP varchar(50)
);

CREATE OR REPLACE TABLE T_PaintInfo (
    VisioPath nvarchar(260),
    LoginIP varchar(50)
);

CREATE OR REPLACE TABLE T_Paint2 (
    PaintName nvarchar(100),
    Amount int,
    Length float,
    Capacity float,
    VisioName nvarchar(260)
);

-- Visio stencils of a template (StencilDAL).
CREATE OR REPLACE TABLE TD_Stencils (
    StencilsGuid varchar(36) NOT NULL PRIMARY KEY,
    StencilsName nvarchar(200),
    TemplateId varchar(36),
    StencilsData LONGBLOB,
    DISPLAYNAME nvarchar(200)
);

-- The edit log of the shapes of a drawing (EmendLogDAL); OperationType '删除' marks a deleted shape.
CREATE OR REPLACE TABLE EmendLog (
    ID int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    GUID varchar(36),
    ShapeName nvarchar(100),
    OperationType nvarchar(50),
    Operator nvarchar(50),
    LogDate datetime,
    VisioID varchar(36),
    TableName nvarchar(100),
    EquipmentType nvarchar(100)
);

-- LineDAL's procedures (parameters named as the DAL adds them). The lines (transformers) affected for a client
-- are the models (Specification) of its search results that have a length (a capacity), with their parameters
-- where they are already entered (0 where not yet).
DELIMITER //
CREATE OR REPLACE PROCEDURE INSERT_LINE(IN Model nvarchar(100), IN Resistance decimal(18,4))
BEGIN
    INSERT INTO Line(Model, Resistance) VALUES (Model, Resistance);
END //
CREATE OR REPLACE PROCEDURE UPDATE_LINE(IN Model nvarchar(100), IN Resistance decimal(18,4))
BEGIN
    UPDATE Line SET Line.Resistance = Resistance WHERE Line.Model = Model;
END //
CREATE OR REPLACE PROCEDURE DELETE_LINE(IN Model nvarchar(100))
BEGIN
    DELETE FROM Line WHERE Line.Model = Model;
END //
CREATE OR REPLACE PROCEDURE EXIST_LINE(OUT Fcnt int, IN Model nvarchar(100))
BEGIN
    SELECT COUNT(*) INTO Fcnt FROM Line WHERE Line.Model = Model;
END //
CREATE OR REPLACE PROCEDURE SELECT_LINE(IN Model nvarchar(100))
BEGIN
    SELECT Line.Model, Line.Resistance FROM Line WHERE Line.Model = Model;
END //
CREATE OR REPLACE PROCEDURE SELECT_LINE_ALL()
BEGIN
    SELECT Model, Resistance FROM Line;
END //
CREATE OR REPLACE PROCEDURE GET_AFFECED_LINE(IN LOGIN_IP varchar(50))
BEGIN
    SELECT DISTINCT s.Specification AS Model, l.Resistance
    FROM T_SearchResult s LEFT JOIN Line l ON l.Model = s.Specification
    WHERE s.LoginIP = LOGIN_IP AND s.Length > 0;
END //
CREATE OR REPLACE PROCEDURE proc_Graph_TransformerStatistic(IN loginIP varchar(50))
BEGIN
    SELECT DISTINCT s.Specification AS Model, t.TieLoss, t.TongLoss
    FROM T_SearchResult s LEFT JOIN T_FA_TRANSFORMER t ON t.Model = s.Specification
    WHERE s.LoginIP = loginIP AND s.Capacity > 0;
END //
DELIMITER ;

-- == Line-loss connection model (VisioHelper.SVGA.Utm) ==
-- One row per shape of the selection that LineLossVOL.SaveConnectionShape puts in a client's (LoginIP) model:
-- ConnectShapes lists the connected special devices as SH<id>, SH<id>, ...
CREATE OR REPLACE TABLE t_LineLossConnection (
    ID varchar(36) NOT NULL PRIMARY KEY,
    ShapeID int,
    ConnectShapes nvarchar(4000),
    LoginIP varchar(50),
    TypeCode nvarchar(50),
    EquipCategory nvarchar(100),
    PointCode nvarchar(200),
    GroupCode nvarchar(100)
);

-- == Sign-in and function permissions (LoginDAL; GlobalControl.HasAuthorized) ==
-- The users who may sign in; Password holds the SHA-256 of the password in lower-case hex (LoginBLL).
CREATE OR REPLACE TABLE T_SYS_USER (
    LoginName varchar(50) NOT NULL PRIMARY KEY,
    UserName nvarchar(50),
    Password varchar(64) NOT NULL
);

-- The function ids each user holds: the ids the program checks before it enables a command.
CREATE OR REPLACE TABLE T_SYS_USER_FUNCTION (
    LoginName varchar(50) NOT NULL,
    FunctionID varchar(100) NOT NULL,
    PRIMARY KEY (LoginName, FunctionID)
);

-- The administrator (admin / admin) holds every id the code checks: AuthorizationConst (drawing manager),
-- the string table's power-user ids, the drawing's save and the MainForm menu ids whose text was lost.
INSERT INTO T_SYS_USER (LoginName, UserName, Password) VALUES ('admin', '系统管理员', SHA2('admin', 256));
INSERT INTO T_SYS_USER_FUNCTION (LoginName, FunctionID) VALUES
    ('admin', 'ImageManage/NewImage'), ('admin', 'ImageManage/SaveImage'), ('admin', 'ImageManage/NewSubstation'),
    ('admin', 'ImageManage/DelImage'), ('admin', 'ImageManage/EditImageName'), ('admin', 'ImageManage/MoveImage'),
    ('admin', 'PowerUser/Add'), ('admin', 'PowerUser/Delete'), ('admin', 'PowerUser/Modify'),
    ('admin', 'PowerUser/Attach'), ('admin', 'PowerUser/Detach'),
    ('admin', 'Visio/Save'),
    ('admin', 'unreadable_17942'), ('admin', 'unreadable_17974'), ('admin', 'unreadable_18012'),
    ('admin', 'unreadable_18044'), ('admin', 'unreadable_18082'), ('admin', 'unreadable_18114'),
    ('admin', 'unreadable_18150'), ('admin', 'unreadable_18190'), ('admin', 'unreadable_18226'),
    ('admin', 'unreadable_18264'), ('admin', 'unreadable_18300'), ('admin', 'unreadable_18340'),
    ('admin', 'unreadable_18376'), ('admin', 'unreadable_18414'), ('admin', 'unreadable_18454'),
    ('admin', 'unreadable_18480'), ('admin', 'unreadable_18522'), ('admin', 'unreadable_18616');

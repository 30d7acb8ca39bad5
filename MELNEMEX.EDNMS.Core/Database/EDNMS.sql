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

-- == Line-loss connection model (VisioHelper.LineLossModel.InsertConnectionSql) ==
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
-- The users who may sign in; Password holds "salt:hash" in Base64, PBKDF2 with SHA-256 and 10000 rounds (LoginBLL).
CREATE OR REPLACE TABLE T_SYS_USER (
    LoginName varchar(50) NOT NULL PRIMARY KEY,
    UserName nvarchar(50),
    Password varchar(128) NOT NULL
);

-- The function ids each user holds: the ids the program checks before it enables a command.
CREATE OR REPLACE TABLE T_SYS_USER_FUNCTION (
    LoginName varchar(50) NOT NULL,
    FunctionID varchar(100) NOT NULL,
    PRIMARY KEY (LoginName, FunctionID)
);

-- The administrator (admin / admin) holds every id the code checks: AuthorizationConst (drawing manager),
-- the string table's power-user ids, the drawing's save and the MainForm menu ids whose text was lost.
INSERT INTO T_SYS_USER (LoginName, UserName, Password) VALUES ('admin', '系统管理员', 'wZmXDy+Mp9to8J2Y/B+whQ==:zO2wk48aokxatNP6+PElVSmuRlNveXl9HlVVtTd1o+Y=');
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

-- == Design resources (VisioImageBLL.SaveAssetsData) ==
-- The shape data of a design page (Mashframe, Wmonitor) saved under the page's name: a row per shape and property.
CREATE OR REPLACE TABLE T_AssetsData (
    DataName nvarchar(50) NOT NULL,
    ShapeName nvarchar(100) NOT NULL,
    PropName nvarchar(100) NOT NULL,
    PropValue nvarchar(4000),
    PRIMARY KEY (DataName, ShapeName, PropName)
);

-- == Drawing manager: the default template, its stencils and the device tables of their masters ==
-- The default template (IsDefault=1) serves a new drawing; its content is a drawing in the Visio stand-in's XML with
-- the title (User.Type PageName) and the drafter (ManufacturerUserName) that saving fills in and the page cell
-- User.PowerCutState (the power cut's step), the approve page 审核, and the sign-off page VisioImage_TempPage with a
-- shape per signer (User.Type ManufacturerUserName, SubmitUserName, ProofreadUserName, ReviewUserName, PublishUserName).
-- Its stencils (StencilsName is the file name the stencil is downloaded to and opened by) hold masters of the
-- network's devices, each with Prop.Type (the device type), Prop.EquipGuid (the device's ID in its device table),
-- Prop.DeviceName, Prop.DeviceAlias, Prop.Name, Prop.TowerName (the same-tower group's tower, empty until set), what
-- the search result and the drawing's summary read (Prop.Spec, Prop.Length in m, Prop.Capacity in kVA), the device's
-- own properties, then what the power cut reads (PowerCutVOL: Prop.EquipTypeCode, one of its type codes for the
-- master's kind: line switch 开关, bus for the conductor 导线 and the tower 杆塔 on it, terminal box for the
-- transformer 变压器; IsPowerSource, PowerCutForm, IsOutgoingLine and the node names), Prop.DataSource
-- (the drop-down lists refresh the shape) and Prop.ShapeID, Prop.ExtensionProperty (the operation log).
-- The stencil 线损设备 holds the kinds of the line-loss model, with LineLossVOL's type codes and the cells it reads
-- (Prop.Position, LocationName, EquipCategory, EquipType): the feeder's breaker 出线开关 in the substation (变电站),
-- the conductor 线损导线 and the distribution transformer 配电变压器 on the line.
-- Generated with the stand-in (PropertyVOL.Insert on each master).
-- Each master's type is registered with its device table (the columns DeviceTableDAL.CreateNewTable makes of its
-- properties), so saving and releasing a drawing write its devices there.
INSERT INTO TemplateInfo (TemplateID, TemplateName, TemplateContent, IsDefault) VALUES
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a01', '配网标准模板', '<?xml version="1.0" encoding="utf-8"?>
<VisioDocument Kind="Template">
  <Page ID="0" Name="页-1">
    <Shape ID="0" Name="ThePage">
      <Row Section="1" Index="10">
        <Cell Column="0" Formula="8.5 in" />
        <Cell Column="1" Formula="11 in" />
      </Row>
      <Row Section="242" Index="0" Name="PowerCutState">
        <Cell Column="0" Formula="0" />
      </Row>
      <Shape ID="1" Name="Sheet.1" Text="图纸名称">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="4.25" />
          <Cell Column="1" Formula="10.45" />
          <Cell Column="2" Formula="3.5" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;PageName&quot;" />
        </Row>
      </Shape>
      <Shape ID="2" Name="Sheet.2">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="7.25" />
          <Cell Column="1" Formula="0.44999999999999996" />
          <Cell Column="2" Formula="1.5" />
          <Cell Column="3" Formula="0.3" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ManufacturerUserName&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Page>
  <Page ID="1" Name="审核">
    <Shape ID="0" Name="ThePage">
      <Row Section="1" Index="10">
        <Cell Column="0" Formula="8.5 in" />
        <Cell Column="1" Formula="11 in" />
      </Row>
      <Shape ID="1" Name="Sheet.1" Text="图纸名称">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="4.25" />
          <Cell Column="1" Formula="10.45" />
          <Cell Column="2" Formula="3.5" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;PageName&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Page>
  <Page ID="2" Name="VisioImage_TempPage">
    <Shape ID="0" Name="ThePage">
      <Row Section="1" Index="10">
        <Cell Column="0" Formula="8.5 in" />
        <Cell Column="1" Formula="11 in" />
      </Row>
      <Shape ID="1" Name="Sheet.1">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="1.625" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ManufacturerUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="2" Name="Sheet.2">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="3.125" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;SubmitUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="3" Name="Sheet.3">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="4.625" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ProofreadUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="4" Name="Sheet.4">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="6.125" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ReviewUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="5" Name="Sheet.5">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="7.625" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;PublishUserName&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Page>
</VisioDocument>', 1);
-- The plan template: the same drawing whose first page has User.PowerPlanType 1 (a power-cut plan whose steps
-- ask their times, EdmsHelper.IsPlanWindow), with the default template's stencils.
INSERT INTO TemplateInfo (TemplateID, TemplateName, TemplateContent, IsDefault) VALUES
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a02', '停电计划模板', '<?xml version="1.0" encoding="utf-8"?>
<VisioDocument Kind="Template">
  <Page ID="0" Name="页-1">
    <Shape ID="0" Name="ThePage">
      <Row Section="1" Index="10">
        <Cell Column="0" Formula="8.5 in" />
        <Cell Column="1" Formula="11 in" />
      </Row>
      <Row Section="242" Index="0" Name="PowerCutState">
        <Cell Column="0" Formula="0" />
      </Row>
      <Row Section="242" Index="1" Name="PowerPlanType">
        <Cell Column="0" Formula="1" />
      </Row>
      <Shape ID="1" Name="Sheet.1" Text="图纸名称">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="4.25" />
          <Cell Column="1" Formula="10.45" />
          <Cell Column="2" Formula="3.5" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;PageName&quot;" />
        </Row>
      </Shape>
      <Shape ID="2" Name="Sheet.2">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="7.25" />
          <Cell Column="1" Formula="0.44999999999999996" />
          <Cell Column="2" Formula="1.5" />
          <Cell Column="3" Formula="0.3" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ManufacturerUserName&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Page>
  <Page ID="1" Name="审核">
    <Shape ID="0" Name="ThePage">
      <Row Section="1" Index="10">
        <Cell Column="0" Formula="8.5 in" />
        <Cell Column="1" Formula="11 in" />
      </Row>
      <Shape ID="1" Name="Sheet.1" Text="图纸名称">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="4.25" />
          <Cell Column="1" Formula="10.45" />
          <Cell Column="2" Formula="3.5" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;PageName&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Page>
  <Page ID="2" Name="VisioImage_TempPage">
    <Shape ID="0" Name="ThePage">
      <Row Section="1" Index="10">
        <Cell Column="0" Formula="8.5 in" />
        <Cell Column="1" Formula="11 in" />
      </Row>
      <Shape ID="1" Name="Sheet.1">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="1.625" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ManufacturerUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="2" Name="Sheet.2">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="3.125" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;SubmitUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="3" Name="Sheet.3">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="4.625" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ProofreadUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="4" Name="Sheet.4">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="6.125" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;ReviewUserName&quot;" />
        </Row>
      </Shape>
      <Shape ID="5" Name="Sheet.5">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="7.625" />
          <Cell Column="1" Formula="0.5" />
          <Cell Column="2" Formula="1.25" />
          <Cell Column="3" Formula="0.5" />
        </Row>
        <Row Section="242" Index="0" Name="Type">
          <Cell Column="0" Formula="&quot;PublishUserName&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Page>
</VisioDocument>', 0);
INSERT INTO TD_Stencils (StencilsGuid, StencilsName, TemplateId, StencilsData, DISPLAYNAME) VALUES
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a11', '配网设备.vss', '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a01', '<?xml version="1.0" encoding="utf-8"?>
<VisioDocument Kind="Stencil">
  <Master ID="1" Name="变压器">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.1" Text="变压器">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.3" />
          <Cell Column="1" Formula="0.3" />
          <Cell Column="2" Formula="0.6" />
          <Cell Column="3" Formula="0.6" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;变压器&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;变压器&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;变压器&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;{terminalBox}&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
  <Master ID="2" Name="开关">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.2" Text="开关">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.2" />
          <Cell Column="1" Formula="0.15" />
          <Cell Column="2" Formula="0.4" />
          <Cell Column="3" Formula="0.3" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;开关&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;开关&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;开关&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="SwitchStatus">
          <Cell Column="1" Formula="&quot;开关状态(1合)&quot;" />
          <Cell Column="2" Formula="&quot;SwitchStatus&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;{08383A28-5B2A-40fb-9FA4-6DD3DF23D152}&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="20" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
</VisioDocument>', '配网设备'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a12', '线路杆塔.vss', '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a01', '<?xml version="1.0" encoding="utf-8"?>
<VisioDocument Kind="Stencil">
  <Master ID="1" Name="杆塔">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.3" Text="杆塔">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.1" />
          <Cell Column="1" Formula="0.1" />
          <Cell Column="2" Formula="0.2" />
          <Cell Column="3" Formula="0.2" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;杆塔&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;杆塔&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;杆塔&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;{F93068F8-456F-484b-96E4-FC2556A20691}&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
  <Master ID="2" Name="导线">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.4" Text="导线">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.5" />
          <Cell Column="1" Formula="0" />
          <Cell Column="2" Formula="1" />
          <Cell Column="3" Formula="0" />
        </Row>
        <Row Section="1" Index="4">
          <Cell Column="0" Formula="0" />
          <Cell Column="1" Formula="0" />
          <Cell Column="2" Formula="1" />
          <Cell Column="3" Formula="0" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;导线&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;导线&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;导线&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;{F93068F8-456F-484b-96E4-FC2556A20691}&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
</VisioDocument>', '线路杆塔'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a13', '线损设备.vss', '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a01', '<?xml version="1.0" encoding="utf-8"?>
<VisioDocument Kind="Stencil">
  <Master ID="1" Name="出线开关">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.5" Text="出线开关">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.2" />
          <Cell Column="1" Formula="0.15" />
          <Cell Column="2" Formula="0.4" />
          <Cell Column="3" Formula="0.3" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;出线开关&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;出线开关&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;出线开关&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="Position">
          <Cell Column="1" Formula="&quot;位置&quot;" />
          <Cell Column="2" Formula="&quot;Position&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;09&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;变电站&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="LocationName">
          <Cell Column="1" Formula="&quot;所在地点&quot;" />
          <Cell Column="2" Formula="&quot;LocationName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;10&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;变电站&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="EquipCategory">
          <Cell Column="1" Formula="&quot;设备种类&quot;" />
          <Cell Column="2" Formula="&quot;EquipCategory&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;11&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;10kV&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="EquipType">
          <Cell Column="1" Formula="&quot;设备类别&quot;" />
          <Cell Column="2" Formula="&quot;EquipType&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;12&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;开关&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;WP535K00F0T0N00H1A0000000000&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="20" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="21" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="22" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="23" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
  <Master ID="2" Name="线损导线">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.6" Text="线损导线">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.5" />
          <Cell Column="1" Formula="0" />
          <Cell Column="2" Formula="1" />
          <Cell Column="3" Formula="0" />
        </Row>
        <Row Section="1" Index="4">
          <Cell Column="0" Formula="0" />
          <Cell Column="1" Formula="0" />
          <Cell Column="2" Formula="1" />
          <Cell Column="3" Formula="0" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;线损导线&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;线损导线&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;线损导线&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="Position">
          <Cell Column="1" Formula="&quot;位置&quot;" />
          <Cell Column="2" Formula="&quot;Position&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;09&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;线路&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="LocationName">
          <Cell Column="1" Formula="&quot;所在地点&quot;" />
          <Cell Column="2" Formula="&quot;LocationName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;10&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;线路&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="EquipCategory">
          <Cell Column="1" Formula="&quot;设备种类&quot;" />
          <Cell Column="2" Formula="&quot;EquipCategory&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;11&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;10kV&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="EquipType">
          <Cell Column="1" Formula="&quot;设备类别&quot;" />
          <Cell Column="2" Formula="&quot;EquipType&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;12&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;导线&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;WP535K00F0T0N00D0S0110500000&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="20" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="21" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="22" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="23" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
  <Master ID="3" Name="配电变压器">
    <Shape ID="0" Name="ThePage">
      <Shape ID="1" Name="Sheet.7" Text="配电变压器">
        <Row Section="1" Index="1">
          <Cell Column="0" Formula="0.3" />
          <Cell Column="1" Formula="0.3" />
          <Cell Column="2" Formula="0.6" />
          <Cell Column="3" Formula="0.6" />
        </Row>
        <Row Section="243" Index="0" Name="Type">
          <Cell Column="1" Formula="&quot;设备类型&quot;" />
          <Cell Column="2" Formula="&quot;Type&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;01&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;配电变压器&quot;" />
        </Row>
        <Row Section="243" Index="1" Name="EquipGuid">
          <Cell Column="1" Formula="&quot;设备GUID&quot;" />
          <Cell Column="2" Formula="&quot;EquipGuid&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;02&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="2" Name="DeviceName">
          <Cell Column="1" Formula="&quot;设备名称&quot;" />
          <Cell Column="2" Formula="&quot;DeviceName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;配电变压器&quot;" />
        </Row>
        <Row Section="243" Index="3" Name="DeviceAlias">
          <Cell Column="1" Formula="&quot;设备别名&quot;" />
          <Cell Column="2" Formula="&quot;DeviceAlias&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;03&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;配电变压器&quot;" />
        </Row>
        <Row Section="243" Index="4" Name="Name">
          <Cell Column="1" Formula="&quot;名称&quot;" />
          <Cell Column="2" Formula="&quot;Name&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;04&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="5" Name="Spec">
          <Cell Column="1" Formula="&quot;型号&quot;" />
          <Cell Column="2" Formula="&quot;Spec&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;05&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="6" Name="Length">
          <Cell Column="1" Formula="&quot;长度(km)&quot;" />
          <Cell Column="2" Formula="&quot;Length&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;06&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="7" Name="Capacity">
          <Cell Column="1" Formula="&quot;容量(kVA)&quot;" />
          <Cell Column="2" Formula="&quot;Capacity&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;07&quot;" />
          <Cell Column="5" Formula="2" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="8" Name="TowerName">
          <Cell Column="1" Formula="&quot;杆塔名称&quot;" />
          <Cell Column="2" Formula="&quot;TowerName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;08&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="9" Name="Position">
          <Cell Column="1" Formula="&quot;位置&quot;" />
          <Cell Column="2" Formula="&quot;Position&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;09&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;线路&quot;" />
        </Row>
        <Row Section="243" Index="10" Name="LocationName">
          <Cell Column="1" Formula="&quot;所在地点&quot;" />
          <Cell Column="2" Formula="&quot;LocationName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;10&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;线路&quot;" />
        </Row>
        <Row Section="243" Index="11" Name="EquipCategory">
          <Cell Column="1" Formula="&quot;设备种类&quot;" />
          <Cell Column="2" Formula="&quot;EquipCategory&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;11&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;10kV&quot;" />
        </Row>
        <Row Section="243" Index="12" Name="EquipType">
          <Cell Column="1" Formula="&quot;设备类别&quot;" />
          <Cell Column="2" Formula="&quot;EquipType&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;12&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;变压器&quot;" />
        </Row>
        <Row Section="243" Index="13" Name="EquipTypeCode">
          <Cell Column="1" Formula="&quot;设备类型编码&quot;" />
          <Cell Column="2" Formula="&quot;EquipTypeCode&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;13&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;WP535K00F0T0N00D0S0120500000&quot;" />
        </Row>
        <Row Section="243" Index="14" Name="IsPowerSource">
          <Cell Column="1" Formula="&quot;是否电源(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsPowerSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;14&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="15" Name="PowerCutForm">
          <Cell Column="1" Formula="&quot;切改形式&quot;" />
          <Cell Column="2" Formula="&quot;PowerCutForm&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;15&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="16" Name="IsOutgoingLine">
          <Cell Column="1" Formula="&quot;是否出线(1是)&quot;" />
          <Cell Column="2" Formula="&quot;IsOutgoingLine&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;16&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;0&quot;" />
        </Row>
        <Row Section="243" Index="17" Name="FromNodeName">
          <Cell Column="1" Formula="&quot;起点名称&quot;" />
          <Cell Column="2" Formula="&quot;FromNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;17&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="18" Name="ToNodeName">
          <Cell Column="1" Formula="&quot;终点名称&quot;" />
          <Cell Column="2" Formula="&quot;ToNodeName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;18&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="19" Name="FromPowerChangePointName">
          <Cell Column="1" Formula="&quot;起点切改点&quot;" />
          <Cell Column="2" Formula="&quot;FromPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;19&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="20" Name="ToPowerChangePointName">
          <Cell Column="1" Formula="&quot;终点切改点&quot;" />
          <Cell Column="2" Formula="&quot;ToPowerChangePointName&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;20&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="21" Name="DataSource">
          <Cell Column="1" Formula="&quot;下拉列表来源&quot;" />
          <Cell Column="2" Formula="&quot;DataSource&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;21&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;1&quot;" />
        </Row>
        <Row Section="243" Index="22" Name="ShapeID">
          <Cell Column="1" Formula="&quot;图元ID&quot;" />
          <Cell Column="2" Formula="&quot;ShapeID&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;22&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="TRUE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
        <Row Section="243" Index="23" Name="ExtensionProperty">
          <Cell Column="1" Formula="&quot;扩展属性&quot;" />
          <Cell Column="2" Formula="&quot;ExtensionProperty&quot;" />
          <Cell Column="3" Formula="&quot;&quot;" />
          <Cell Column="4" Formula="&quot;23&quot;" />
          <Cell Column="5" Formula="0" />
          <Cell Column="6" Formula="FALSE" />
          <Cell Column="0" Formula="&quot;&quot;" />
        </Row>
      </Shape>
    </Shape>
  </Master>
</VisioDocument>', '线损设备');
INSERT INTO TD_Stencils (StencilsGuid, StencilsName, TemplateId, StencilsData, DISPLAYNAME)
    SELECT CONCAT(LEFT(StencilsGuid, 34), '2', RIGHT(StencilsGuid, 1)), StencilsName, '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a02', StencilsData, DISPLAYNAME FROM TD_Stencils WHERE TemplateId = '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4a01';
INSERT INTO p_DeviceTable (TableID, TableName, DeviceType) VALUES
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'Template1', '变压器'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'Template2', '开关'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'Template3', '杆塔'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'Template4', '导线'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Template5', '出线开关'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Template6', '线损导线'),
    ('5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Template7', '配电变压器');
INSERT INTO p_DevicePropertyDes (ID, TableID, PropertyName, ValueType, InVisible) VALUES
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b01', 'ExtensionProperty', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'SwitchStatus', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b02', 'ExtensionProperty', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b03', 'ExtensionProperty', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b04', 'ExtensionProperty', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'Position', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'LocationName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'EquipCategory', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'EquipType', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b05', 'ExtensionProperty', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'Position', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'LocationName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'EquipCategory', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'EquipType', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b06', 'ExtensionProperty', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Type', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'EquipGuid', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'DeviceName', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'DeviceAlias', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Name', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Spec', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Length', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Capacity', 1, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'TowerName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'Position', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'LocationName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'EquipCategory', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'EquipType', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'EquipTypeCode', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'IsPowerSource', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'PowerCutForm', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'IsOutgoingLine', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'FromNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'ToNodeName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'FromPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'ToPowerChangePointName', 0, 0),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'DataSource', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'ShapeID', 0, 1),
    (UUID(), '5d0e7a3c-2b61-4f7e-9c1a-8e3b6d2f4b07', 'ExtensionProperty', 0, 0);
CREATE OR REPLACE TABLE Template1 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);
CREATE OR REPLACE TABLE Template2 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    SwitchStatus nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);
CREATE OR REPLACE TABLE Template3 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);
CREATE OR REPLACE TABLE Template4 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);
CREATE OR REPLACE TABLE Template5 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    Position nvarchar(255) DEFAULT '',
    LocationName nvarchar(255) DEFAULT '',
    EquipCategory nvarchar(255) DEFAULT '',
    EquipType nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);
CREATE OR REPLACE TABLE Template6 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    Position nvarchar(255) DEFAULT '',
    LocationName nvarchar(255) DEFAULT '',
    EquipCategory nvarchar(255) DEFAULT '',
    EquipType nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);
CREATE OR REPLACE TABLE Template7 (
    ID char(36) DEFAULT '0' PRIMARY KEY,
    VisioID varchar(36),
    VisioName nvarchar(255),
    Type nvarchar(255) DEFAULT '',
    EquipGuid nvarchar(255) DEFAULT '',
    DeviceName nvarchar(255) DEFAULT '',
    DeviceAlias nvarchar(255) DEFAULT '',
    Name nvarchar(255),
    Spec nvarchar(255) DEFAULT '',
    Length nvarchar(255) DEFAULT '',
    Capacity nvarchar(255) DEFAULT '',
    TowerName nvarchar(255) DEFAULT '',
    Position nvarchar(255) DEFAULT '',
    LocationName nvarchar(255) DEFAULT '',
    EquipCategory nvarchar(255) DEFAULT '',
    EquipType nvarchar(255) DEFAULT '',
    EquipTypeCode nvarchar(255) DEFAULT '',
    IsPowerSource nvarchar(255) DEFAULT '',
    PowerCutForm nvarchar(255) DEFAULT '',
    IsOutgoingLine nvarchar(255) DEFAULT '',
    FromNodeName nvarchar(255) DEFAULT '',
    ToNodeName nvarchar(255) DEFAULT '',
    FromPowerChangePointName nvarchar(255) DEFAULT '',
    ToPowerChangePointName nvarchar(255) DEFAULT '',
    DataSource nvarchar(255) DEFAULT '',
    ShapeID nvarchar(255) DEFAULT '',
    ExtensionProperty nvarchar(255) DEFAULT ''
);

-- == Power cut (PowerCutVOL, PowerCutDAL with its SQL in Commons.PPSql) ==
-- The connection model of a client (LOGIN_IP): one row per shape PowerCutVOL.SaveConnectionShape keeps.
-- CONNECT_SHAPES lists the connected special devices as SH<id>,SH<id>,...; POWER_CUT_FORM 电源机房 marks a power source;
-- DEPTH: how many steps from a power source (PowerCutBreakPoints), so a device's downstream neighbours are one step farther.
CREATE OR REPLACE TABLE D_0002 (
    SYS_ID varchar(36) NOT NULL PRIMARY KEY,
    SHAPE_ID int NOT NULL,
    CONNECT_SHAPES nvarchar(4000),
    LOGIN_IP varchar(50),
    POWER_CUT_FORM nvarchar(50),
    FROM_NODE_NAME nvarchar(200),
    TO_NODE_NAME nvarchar(400),
    CREATE_DATE datetime,
    IS_TEMP char(1),
    FROM_POWER_CHANGE_POINT_NAME nvarchar(200),
    EQUIP_GUID varchar(50),
    DEPTH int,
    KEY (LOGIN_IP, SHAPE_ID),
    KEY (LOGIN_IP, DEPTH)
);

-- The break points of a client's cut: the shapes selected when the analysis starts (PowerCutBLL).
CREATE OR REPLACE TABLE T_PowerCutBreakPoint (
    LoginIP varchar(50) NOT NULL,
    BreakPointId int NOT NULL,
    PRIMARY KEY (LoginIP, BreakPointId)
);

-- What an analysis finds: each break point (PID -1) and the equipment downstream of it (BelongTo = the break point).
CREATE OR REPLACE TABLE T_PowerCutEquipment (
    ID int NOT NULL,
    PID int NOT NULL DEFAULT 0,
    ModelId nvarchar(50),
    Type nvarchar(50),
    Length decimal(18,4) NOT NULL DEFAULT 0,
    LoginIP varchar(50) NOT NULL,
    GUID varchar(50),
    DeviceType nvarchar(50),
    BelongTo varchar(50),
    KEY (LoginIP, ID)
);

-- The affected equipment saved at the cut and at the restore (SavePowerCutEquipment), until the report is done.
CREATE OR REPLACE TABLE T_PowerCutInfo (
    ID int NOT NULL,
    SaveTime datetime,
    GUID varchar(50),
    DeviceType nvarchar(50),
    ModelId nvarchar(50),
    Length decimal(18,4) NOT NULL DEFAULT 0,
    LoginIP varchar(50) NOT NULL,
    PRIMARY KEY (LoginIP, ID)
);

-- Numbers a client's connection model by steps from its power sources (breadth first) and returns its break points.
DELIMITER //
CREATE OR REPLACE PROCEDURE PowerCutBreakPoints(IN loginIP varchar(50))
BEGIN
    DECLARE depthNow int DEFAULT 0;
    DECLARE found int DEFAULT 1;
    UPDATE D_0002 SET DEPTH = CASE WHEN POWER_CUT_FORM = '电源机房' THEN 0 END WHERE LOGIN_IP = loginIP;
    WHILE found > 0 DO
        UPDATE D_0002 b JOIN D_0002 a ON a.LOGIN_IP = b.LOGIN_IP AND a.DEPTH = depthNow
            AND (FIND_IN_SET(CONCAT('SH', b.SHAPE_ID), a.CONNECT_SHAPES) > 0 OR FIND_IN_SET(CONCAT('SH', a.SHAPE_ID), b.CONNECT_SHAPES) > 0)
        SET b.DEPTH = depthNow + 1
        WHERE b.LOGIN_IP = loginIP AND b.DEPTH IS NULL;
        SET found = ROW_COUNT();
        SET depthNow = depthNow + 1;
    END WHILE;
    SELECT DISTINCT p.BreakPointId FROM T_PowerCutBreakPoint p
        JOIN D_0002 m ON m.LOGIN_IP = p.LoginIP AND m.SHAPE_ID = p.BreakPointId
        WHERE p.LoginIP = loginIP ORDER BY p.BreakPointId;
END //
DELIMITER ;

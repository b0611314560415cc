-- The tables and columns the console and the scanning service read or write, and the rows they need to start.

-- Web users of the console and their permissions.
CREATE TABLE tblWebUsers (
  WebUserID INTEGER PRIMARY KEY AUTOINCREMENT,
  Username TEXT NOT NULL UNIQUE COLLATE NOCASE,
  DarkMode INTEGER NOT NULL DEFAULT 0,
  MenuHeight INTEGER NOT NULL DEFAULT 60,
  NavigationLeftWidth INTEGER NOT NULL DEFAULT 250,
  AgentID INTEGER
);
CREATE TABLE tblWebUserPermissions (
  WebUserID INTEGER NOT NULL,
  Permission TEXT NOT NULL COLLATE NOCASE,
  PRIMARY KEY (WebUserID, Permission)
);

-- Asset relations and report pages.
CREATE TABLE tblAssets (
  AssetID INTEGER PRIMARY KEY AUTOINCREMENT,
  AssetName TEXT NOT NULL
);
CREATE TABLE tblAssetRelationTypes (
  RelationTypeID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT NOT NULL,
  Kind INTEGER NOT NULL
);
CREATE TABLE tblAssetRelations (
  ParentAssetID INTEGER NOT NULL,
  ChildAssetID INTEGER NOT NULL,
  RelationTypeID INTEGER NOT NULL
);
CREATE TABLE tblAssetUserRelations (
  AssetID INTEGER NOT NULL,
  Username TEXT NOT NULL,
  RelationTypeID INTEGER NOT NULL,
  EndDate TEXT
);
CREATE TABLE tsysReports (
  ReportID INTEGER PRIMARY KEY AUTOINCREMENT,
  ReportTitle TEXT NOT NULL,
  ReportQuery TEXT NOT NULL
);

-- Knowledge base pages.
-- Help desk setup: one row, loaded into Application["hdsetup"] at application start.
CREATE TABLE htblsetup (
  maxkbarticles INTEGER NOT NULL
);
INSERT INTO htblsetup (maxkbarticles) VALUES (10);
CREATE TABLE htblkbcategories (
  categoryid INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT NOT NULL COLLATE NOCASE
);
CREATE TABLE htblkb (
  kbid INTEGER PRIMARY KEY AUTOINCREMENT,
  categoryid INTEGER NOT NULL,
  title TEXT NOT NULL,
  text TEXT NOT NULL DEFAULT '',
  created TEXT NOT NULL,
  modified TEXT NOT NULL
);
CREATE TABLE htblkbattachments (
  attachmentid INTEGER PRIMARY KEY AUTOINCREMENT,
  kbid INTEGER NOT NULL,
  filename TEXT NOT NULL,
  data BLOB NOT NULL
);

-- Configuration overview and dashboard configuration pages.
CREATE TABLE tblLicense (
  LicenseKey TEXT
);
CREATE TABLE tblAgentLicenses (
  LicenseKey TEXT,
  Agents INTEGER
);
CREATE TABLE tblApiKeys (
  Name TEXT NOT NULL
);
CREATE TABLE tblDashboardSettings (
  Setting TEXT NOT NULL,
  Value TEXT
);
CREATE TABLE tblDashboardPages (
  PageID INTEGER PRIMARY KEY AUTOINCREMENT,
  Pagename TEXT NOT NULL,
  Pageimage TEXT,
  ReportPage INTEGER NOT NULL DEFAULT 0
);

-- Dashboard widgets.
-- The asset's type (LS.Enums.AssetType); the OT assets widget counts by it.
ALTER TABLE tblAssets ADD COLUMN AssetType INTEGER;
-- Saved settings of each user's widgets, by widget and its instance on the dashboard.
CREATE TABLE tblWidgetSettings (
  WebUserID INTEGER NOT NULL,
  Widget TEXT NOT NULL,
  TabControlID TEXT NOT NULL,
  Name TEXT NOT NULL,
  Value TEXT,
  PRIMARY KEY (WebUserID, Widget, TabControlID, Name)
);
-- Exchange mailboxes; Size in bytes.
CREATE TABLE tblExchangeMailbox (
  MailboxID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT,
  Email TEXT,
  Size INTEGER
);

-- Server options, scanning server actions and feature error pages.

-- Help desk actions and help desk e-mail configuration pages.
-- The scanning service (010_PrineMex).
-- Scan servers; the service's API listen port comes from this server's row. The scan status widget
-- shows when the server last reported and its disk (bytes).
CREATE TABLE tsysASServers (
  Servername TEXT NOT NULL PRIMARY KEY COLLATE NOCASE,
  Listenport INTEGER,
  Version TEXT,
  LastSeen DATETIME,
  DiskSize INTEGER,
  DiskFree INTEGER
);
-- The global config row; MigrateToNetworkDiscovery is set while the installation migrates to Network Discovery.
CREATE TABLE tsysConfig (
  MigrateToNetworkDiscovery DATETIME
);
INSERT INTO tsysConfig (MigrateToNetworkDiscovery) VALUES (NULL);
-- Rescans queued by the console; a NULL ScanServer is taken by any server.
CREATE TABLE tsysScanQueue (
  QueueID INTEGER PRIMARY KEY AUTOINCREMENT,
  AssetID INTEGER NOT NULL,
  ScanServer TEXT COLLATE NOCASE
);
-- The echo relay setting of each scan server and the outcome of its last validation.
CREATE TABLE tsysEchoRelayConfig (
  ServerName TEXT NOT NULL PRIMARY KEY COLLATE NOCASE,
  Enabled INTEGER NOT NULL DEFAULT 0,
  ValidationStatus TEXT,
  LastValidation DATETIME
);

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

-- Knowledge base pages.

-- Configuration overview and dashboard configuration pages.

-- Dashboard widgets.

-- Server options, scanning server actions and feature error pages.

-- Help desk actions and help desk e-mail configuration pages.
-- The scanning service (010_PrineMex).
-- Scan servers; the service's API listen port comes from this server's row.
CREATE TABLE tsysASServers (
  Servername TEXT NOT NULL PRIMARY KEY COLLATE NOCASE,
  Listenport INTEGER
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
-- Warranty and performance counters.
-- Asset details the warranty look-up reads (the asset scan writes the rest of this table).
CREATE TABLE IF NOT EXISTS tblAssetCustom (
  AssetID INTEGER NOT NULL PRIMARY KEY,
  Manufacturer TEXT COLLATE NOCASE,
  Serialnumber TEXT,
  SystemSku TEXT
);
-- Each asset's last successful warranty look-up, and the warranties found.
CREATE TABLE tblWarranty (
  WarrantyId INTEGER PRIMARY KEY AUTOINCREMENT,
  AssetId INTEGER NOT NULL UNIQUE,
  LastWarrantySuccess DATETIME
);
CREATE TABLE tblWarrantyDetails (
  WarrantyDetailId INTEGER PRIMARY KEY AUTOINCREMENT,
  WarrantyId INTEGER NOT NULL,
  ServiceType TEXT,
  WarrantyStartDate DATETIME,
  WarrantyEndDate DATETIME
);
-- Serial numbers without usable warranty data; they are not looked up again.
CREATE TABLE tsysInvalidWarrantySerial (
  InvalidWarrantySerialId INTEGER PRIMARY KEY AUTOINCREMENT,
  Serialnumber TEXT NOT NULL COLLATE NOCASE,
  Message TEXT
);
-- Warranty API keys, one row per provider; Key and Secret are stored encrypted, each with the hash of the
-- encryption key. Requests counts the API requests of the LastScan's day; Triggered asks for a scan now.
CREATE TABLE tsysWarrantyApiKey (
  WarrantyApiKeyId INTEGER PRIMARY KEY AUTOINCREMENT,
  Type TEXT NOT NULL UNIQUE COLLATE NOCASE,
  [Key] TEXT,
  KeyHash TEXT,
  Secret TEXT,
  SecretHash TEXT,
  LastScan DATETIME,
  LastScanError BIT NOT NULL DEFAULT 0,
  Requests INTEGER NOT NULL DEFAULT 0,
  Triggered BIT,
  ScanInterval INTEGER NOT NULL DEFAULT 30,
  Status TEXT
);
INSERT INTO tsysWarrantyApiKey (Type) VALUES ('HP');
-- When each cached data set last changed, so its readers reload it.
CREATE TABLE tsysSystemUpdate (
  Item TEXT NOT NULL PRIMARY KEY,
  LastUpdate DATETIME
);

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

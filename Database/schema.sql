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
  AssetName TEXT NOT NULL,
  -- Written by the IP scan (see "IP range scanning" below); AssetUnique finds an asset again (its MAC, else its IP).
  AssetUnique TEXT COLLATE NOCASE,
  AssetType INT,
  IPAddress TEXT COLLATE NOCASE,
  Mac TEXT COLLATE NOCASE,
  ManualMAC BIT NOT NULL DEFAULT 0,
  Description TEXT,
  Domain TEXT,
  Username TEXT,
  Userdomain TEXT,
  FoundBy INT,
  LastSeen DATETIME,
  LastChanged DATETIME,
  LastTriggered DATETIME,
  LastIPScan DATETIME,
  uptime INTEGER,
  Scanserver TEXT,
  siteID TEXT,
  ServiceVersion TEXT,
  Descriptionlock BIT NOT NULL DEFAULT 0,
  Assetnamelock BIT NOT NULL DEFAULT 0,
  AssetTypeLock BIT NOT NULL DEFAULT 0
);
CREATE TABLE tblAssetRelationTypes (
  RelationTypeID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name TEXT NOT NULL,
  Kind INTEGER NOT NULL
);
-- Asset-to-asset relations; Type is the relation type (tblAssetRelationTypes), as the IP scan also stores it.
CREATE TABLE tblAssetRelations (
  RelationID INTEGER PRIMARY KEY AUTOINCREMENT,
  ParentAssetID INTEGER NOT NULL,
  ChildAssetID INTEGER NOT NULL,
  Type INTEGER NOT NULL,
  Comments TEXT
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
-- tblAssets.AssetType (LS.Enums.AssetType) is what the OT assets widget counts by.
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
-- Scan servers: each server's options (columns named as the server options page's fields), the
-- installation-wide tasks it performs (IoMT cleanup, credential-free recognition, warranty tracking),
-- and when it last reported and its disk in bytes (the scan status widget).
CREATE TABLE tsysASServers (
  Servername TEXT NOT NULL PRIMARY KEY COLLATE NOCASE,
  Listenport INTEGER NOT NULL DEFAULT 9524,
  Version TEXT,
  LastSeen DATETIME, DiskSize BIGINT, DiskFree BIGINT,
  IomtCleanup INTEGER NOT NULL DEFAULT 0,
  EnableAssetRecognition INTEGER,
  EnableWarrantyScanning INTEGER NOT NULL DEFAULT 0,
  MAKEACTIVE INTEGER NOT NULL DEFAULT 1, MAKEACTIVEINDIRECT INTEGER NOT NULL DEFAULT 0,
  NACOMP INTEGER NOT NULL DEFAULT 0, NACOMPDAYS INTEGER NOT NULL DEFAULT 90,
  DELCOMP INTEGER NOT NULL DEFAULT 0, DELCOMPDAYS INTEGER NOT NULL DEFAULT 180,
  NonActiveAssetRadarComp INTEGER NOT NULL DEFAULT 0, NonActiveAssetRadarCompDays INTEGER NOT NULL DEFAULT 90,
  DelAssetRadarComp INTEGER NOT NULL DEFAULT 0, DelAssetRadarDays INTEGER NOT NULL DEFAULT 180,
  NonActiveAssetRadarCompUnknownOnly INTEGER NOT NULL DEFAULT 0, NonActiveAssetRadarCompUnknownOnlyDays INTEGER NOT NULL DEFAULT 90,
  DelAssetRadarCompUnknownOnly INTEGER NOT NULL DEFAULT 0, DelAssetRadarCompUnknownOnlyDays INTEGER NOT NULL DEFAULT 180,
  RMADCOMP INTEGER NOT NULL DEFAULT 0, NAADCOMP INTEGER NOT NULL DEFAULT 0, RMDICOMP INTEGER NOT NULL DEFAULT 0, NADICOMP INTEGER NOT NULL DEFAULT 0,
  DELSCCMCOMP INTEGER NOT NULL DEFAULT 0, DELSCCMCOMPDAYS INTEGER NOT NULL DEFAULT 180,
  RMADUSER INTEGER NOT NULL DEFAULT 0, RMDIUSER INTEGER NOT NULL DEFAULT 0, RemoveNotFoundAdGroups INTEGER NOT NULL DEFAULT 0,
  RemoveNotFoundAzureAdUsers INTEGER NOT NULL DEFAULT 0, RemoveDisabledAzureAdUsers INTEGER NOT NULL DEFAULT 0, RemoveNotFoundAzureAdGroups INTEGER NOT NULL DEFAULT 0,
  DELHIST INTEGER NOT NULL DEFAULT 0, DELHISTDAYS INTEGER NOT NULL DEFAULT 365,
  DELEVENTDAYS INTEGER NOT NULL DEFAULT 90, DELSYSLOGDAYS INTEGER NOT NULL DEFAULT 90, DELLOGONINFO INTEGER NOT NULL DEFAULT 90,
  DELUptimeDays INTEGER NOT NULL DEFAULT 90, DELDEPLOYMENTLOGDAYS INTEGER NOT NULL DEFAULT 90, delconfigurationlogdays INTEGER NOT NULL DEFAULT 90,
  delloginlogdays INTEGER NOT NULL DEFAULT 90, delPerformanceCounterDays INTEGER NOT NULL DEFAULT 90, delWindowsClusterLogsDays INTEGER NOT NULL DEFAULT 90,
  delHyperVLogsDays INTEGER NOT NULL DEFAULT 90, DelAssetRadarLogDays INTEGER NOT NULL DEFAULT 90, DelLapsDays INTEGER NOT NULL DEFAULT 90,
  UniTableCleanupDays INTEGER NOT NULL DEFAULT 30,
  CleanSoftwareUnis INTEGER NOT NULL DEFAULT 0, CleanAssetServiceUnis INTEGER NOT NULL DEFAULT 0, CleanBootConfigurationUnis INTEGER NOT NULL DEFAULT 0,
  CleanExtendedDisplayUnis INTEGER NOT NULL DEFAULT 0, CleanFeatureUnis INTEGER NOT NULL DEFAULT 0, CleanGroupUnis INTEGER NOT NULL DEFAULT 0,
  CleanQuickFixEngineeringUnis INTEGER NOT NULL DEFAULT 0, CleanShareUnis INTEGER NOT NULL DEFAULT 0, CleanAutorunUnis INTEGER NOT NULL DEFAULT 0,
  CleanDriverUnis INTEGER NOT NULL DEFAULT 0,
  IomtCleanupDays INTEGER NOT NULL DEFAULT 90,
  KEEPSCANLOGS INTEGER NOT NULL DEFAULT 0, DELETESCANLOGS INTEGER NOT NULL DEFAULT 0, KEEPSCANLOGSDAYS INTEGER NOT NULL DEFAULT 30,
  enableProxy INTEGER NOT NULL DEFAULT 0, proxyName TEXT, proxyPort INTEGER NOT NULL DEFAULT 8080, ProxyTimeout INTEGER NOT NULL DEFAULT 100,
  enableProxyAuth INTEGER NOT NULL DEFAULT 0, proxyLogin TEXT, ProxyPassword TEXT, ProxyPasswordHash TEXT, proxyDomain TEXT,
  chkscanevwarning INTEGER NOT NULL DEFAULT 0, chkscanevinformation INTEGER NOT NULL DEFAULT 0, chkscanevsuccess INTEGER NOT NULL DEFAULT 0, chkscanevfailure INTEGER NOT NULL DEFAULT 0,
  ConcurrentThreads INTEGER NOT NULL DEFAULT 10, IPscanThreads INTEGER NOT NULL DEFAULT 10, MaxDeploymentThreads INTEGER NOT NULL DEFAULT 10,
  NumberOfDevicesToSetInterfaceAsUplink INTEGER NOT NULL DEFAULT 4,
  renamedComputerDetection INTEGER NOT NULL DEFAULT 1, renamedComputerDetectionWithoutMac INTEGER NOT NULL DEFAULT 0,
  fallbackScanning INTEGER NOT NULL DEFAULT 0
);
-- The global config row: MigrateToNetworkDiscovery is set while migrating; UseFileEncryption is the server options page's setting.
CREATE TABLE tsysConfig (
  MigrateToNetworkDiscovery DATETIME,
  UseFileEncryption INTEGER NOT NULL DEFAULT 0
);
INSERT INTO tsysConfig (MigrateToNetworkDiscovery) VALUES (NULL);
-- The warranty API keys, tblAssetCustom, tblWarranty and tsysInvalidWarrantySerial that the scanning
-- server actions write stand in the warranty section below.

-- Help desk actions and help desk e-mail configuration pages.
CREATE TABLE htblusers (
  userid INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT NOT NULL DEFAULT '',
  img TEXT NOT NULL DEFAULT '',
  username TEXT NOT NULL DEFAULT '',
  userdomain TEXT NOT NULL DEFAULT ''
);
CREATE TABLE htblagents (
  agentid INTEGER PRIMARY KEY AUTOINCREMENT,
  userid INTEGER NOT NULL,
  active INTEGER NOT NULL DEFAULT 1
);
CREATE TABLE htblagentteam (
  agentid INTEGER NOT NULL,
  teamid INTEGER NOT NULL,
  PRIMARY KEY (agentid, teamid)
);
CREATE TABLE htbltickettypes (
  tickettypeid INTEGER PRIMARY KEY AUTOINCREMENT,
  typename TEXT NOT NULL,
  icon TEXT NOT NULL DEFAULT ''
);
-- Ticket state 1 is closed.
CREATE TABLE htblticket (
  ticketid INTEGER PRIMARY KEY AUTOINCREMENT,
  agentid INTEGER,
  ticketstateid INTEGER NOT NULL,
  tickettypeid INTEGER
);
-- Agents subscribed to a ticket besides its agent: 1 secondary agent, 2 limited to internal notes, 3 can only view the ticket.
CREATE TABLE htblticketsubscribers (
  ticketid INTEGER NOT NULL,
  agentid INTEGER NOT NULL,
  subscriptiontype INTEGER NOT NULL,
  PRIMARY KEY (ticketid, agentid)
);
CREATE TABLE htblteams (
  teamid INTEGER PRIMARY KEY AUTOINCREMENT,
  teamname TEXT NOT NULL
);
CREATE TABLE htblticketstates (
  ticketstateid INTEGER PRIMARY KEY AUTOINCREMENT,
  statename TEXT NOT NULL,
  color TEXT NOT NULL DEFAULT ''
);
CREATE TABLE htblpriorities (
  priority INTEGER PRIMARY KEY,
  name TEXT NOT NULL,
  color TEXT NOT NULL DEFAULT ''
);
-- Help desk mailboxes: incoming protocol 1 POP3, 2 IMAP, 3 Exchange, 4 Microsoft Graph; outgoing 1 SMTP, 2 Exchange, 3 Microsoft Graph.
CREATE TABLE htblemailaccounts (
  accountid INTEGER PRIMARY KEY AUTOINCREMENT,
  address TEXT NOT NULL,
  displayname TEXT NOT NULL DEFAULT '',
  inboxfolders TEXT NOT NULL DEFAULT '',
  noincoming INTEGER NOT NULL DEFAULT 0,
  protocol INTEGER,
  incomingmailserver TEXT,
  serverport TEXT,
  sslincoming INTEGER,
  authenticationincoming INTEGER,
  usernameincoming TEXT,
  passwordincoming TEXT,
  graphendpointincoming INTEGER,
  clientsecretincoming TEXT,
  nooutgoing INTEGER NOT NULL DEFAULT 0,
  protocoloutgoing INTEGER,
  smtpserver TEXT,
  smtpport TEXT,
  ssloutgoing INTEGER,
  authenticationoutgoing INTEGER,
  usernameoutgoing TEXT,
  passwordoutgoing TEXT,
  graphendpointoutgoing INTEGER,
  clientsecretoutgoing TEXT
);
CREATE TABLE htblemailaccountaliases (
  accountid INTEGER NOT NULL,
  displayname TEXT NOT NULL DEFAULT '',
  address TEXT NOT NULL
);
CREATE TABLE htblemailaccountteams (
  accountid INTEGER NOT NULL,
  teamid INTEGER NOT NULL,
  PRIMARY KEY (accountid, teamid)
);
-- E-mail templates by reply kind, for the ticket states, types and priorities they cover.
CREATE TABLE htblemailtemplates (
  templateid INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT NOT NULL,
  subject TEXT NOT NULL DEFAULT '',
  text TEXT NOT NULL DEFAULT '',
  replytype INTEGER NOT NULL
);
CREATE TABLE htblemailtemplatestates (templateid INTEGER NOT NULL, ticketstateid INTEGER NOT NULL, PRIMARY KEY (templateid, ticketstateid));
CREATE TABLE htblemailtemplatetypes (templateid INTEGER NOT NULL, tickettypeid INTEGER NOT NULL, PRIMARY KEY (templateid, tickettypeid));
CREATE TABLE htblemailtemplatepriorities (templateid INTEGER NOT NULL, priority INTEGER NOT NULL, PRIMARY KEY (templateid, priority));
-- Mail rules: conditions on incoming mail and the actions taken (settings: the action's other fields as JSON).
CREATE TABLE htblmailrules (
  ruleid INTEGER PRIMARY KEY AUTOINCREMENT,
  name TEXT NOT NULL
);
CREATE TABLE htblmailruleconditions (
  ruleid INTEGER NOT NULL,
  position INTEGER NOT NULL,
  conditiontype INTEGER NOT NULL,
  conditioncondition INTEGER NOT NULL,
  conditiontext TEXT NOT NULL DEFAULT ''
);
CREATE TABLE htblmailruleactions (
  ruleid INTEGER NOT NULL,
  position INTEGER NOT NULL,
  actiontype INTEGER NOT NULL,
  actionvalue TEXT NOT NULL DEFAULT '',
  settings TEXT NOT NULL DEFAULT '{}'
);
-- Automatic close of tickets in the given states and types.
CREATE TABLE htblautomaticclose (
  autocloseid INTEGER PRIMARY KEY AUTOINCREMENT,
  days INTEGER NOT NULL,
  mail1 INTEGER NOT NULL DEFAULT 0,
  message1 TEXT NOT NULL DEFAULT '',
  mail2 INTEGER NOT NULL DEFAULT 0,
  message2 TEXT NOT NULL DEFAULT '',
  selectedactypes TEXT NOT NULL DEFAULT ''
);
CREATE TABLE htblautomaticclosestates (autocloseid INTEGER NOT NULL, ticketstateid INTEGER NOT NULL, PRIMARY KEY (autocloseid, ticketstateid));
CREATE TABLE htblautomaticclosetypes (autocloseid INTEGER NOT NULL, tickettypeid INTEGER NOT NULL, PRIMARY KEY (autocloseid, tickettypeid));

-- The scanning service (PrineMex).
-- Scan servers (tsysASServers; the service's API listen port comes from this server's row) and the
-- global config row (tsysConfig; MigrateToNetworkDiscovery is set while the installation migrates to
-- Network Discovery) stand in the server options section above.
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
-- Asset details the warranty look-up reads (the IP scan writes the rest of this table; the *lock columns keep a value the
-- user set).
CREATE TABLE tblAssetCustom (
  AssetID INTEGER NOT NULL PRIMARY KEY,
  Manufacturer TEXT COLLATE NOCASE,
  Serialnumber TEXT,
  SystemSku TEXT,
  State INT NOT NULL DEFAULT 1,
  Model TEXT,
  Contact TEXT,
  Location TEXT,
  SerialNumberScanned TEXT,
  SnmpOID TEXT,
  DNSName TEXT,
  HTTPTitle TEXT,
  HttpServer TEXT,
  HttpsServer TEXT,
  FTPheader TEXT,
  SMTPheader TEXT,
  SSHServer TEXT,
  DmidecodeError BIT NOT NULL DEFAULT 0,
  Printerstatus INT,
  Printedpages INT,
  PrintedColorPages INT,
  PrintedMonoPages INT,
  HardwareVersion TEXT,
  SoftwareVersion TEXT,
  FirmwareVersion TEXT,
  DeviceVersion TEXT,
  Lastchanged DATETIME,
  Manufacturerlock BIT NOT NULL DEFAULT 0,
  Modellock BIT NOT NULL DEFAULT 0,
  serialnumberlock BIT NOT NULL DEFAULT 0,
  LockSystemSKU BIT NOT NULL DEFAULT 0,
  Contactlock BIT NOT NULL DEFAULT 0,
  Locationlock BIT NOT NULL DEFAULT 0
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

-- IP range scanning.
-- The IP ranges to scan: every ScanInterval minutes, by the server named (NULL: any server).
CREATE TABLE tsysIPScanRanges (
  IPRangeID INTEGER PRIMARY KEY AUTOINCREMENT,
  StartIP TEXT NOT NULL,
  EndIP TEXT NOT NULL,
  ScanServer TEXT COLLATE NOCASE,
  Enabled BIT NOT NULL DEFAULT 1,
  ScanInterval INT NOT NULL DEFAULT 1440,
  LastScanned DATETIME
);
-- SNMP credentials, tried in turn: Version 1 or 2 with the community in Password, or 3 with Login, Password (authentication),
-- PrivacyPassword, AuthProtocol (None, MD5, SHA1), PrivacyProtocol (None, DES, AES128, AES192) and Context. Passwords are
-- stored encrypted, each with the hash of the encryption key.
CREATE TABLE tsysSnmpCredentials (
  CredentialID INTEGER PRIMARY KEY AUTOINCREMENT,
  Version INT NOT NULL DEFAULT 2,
  Login TEXT,
  Password TEXT,
  PasswordHash TEXT,
  PrivacyPassword TEXT,
  PrivacyPasswordHash TEXT,
  AuthProtocol TEXT,
  PrivacyProtocol TEXT,
  Context TEXT
);
-- The asset type of known sysObjectIDs; asset types neither scanned nor saved; HTTP signatures (text in a page title or
-- Server header) naming a device's type; MAC addresses no asset is made of (a whole address, or its start and "*");
-- the vendors of MAC address prefixes ("AA:BB:CC").
CREATE TABLE tsysOIDLookup (
  OID TEXT NOT NULL PRIMARY KEY,
  ItemType INT NOT NULL
);
CREATE TABLE tsysAssetTypeExclude (
  AssetType INT NOT NULL PRIMARY KEY
);
CREATE TABLE tsysHttpSignatures (
  Signature TEXT NOT NULL,
  AssetType INT NOT NULL
);
CREATE TABLE tsysMacBlacklist (
  Mac TEXT NOT NULL
);
CREATE TABLE tsysMacVendors (
  Oui TEXT NOT NULL PRIMARY KEY COLLATE NOCASE,
  Vendor TEXT NOT NULL
);
-- Devices an installation found before its first scan; the scan takes them over.
CREATE TABLE tblAssetRadarDevice (
  MacAddress TEXT COLLATE NOCASE,
  Ipv4Address TEXT,
  Ipv6Address TEXT,
  DetectedDuringFreshInstall BIT NOT NULL DEFAULT 0
);
-- Each asset's MAC addresses and the scans (bits) that found them last.
CREATE TABLE tblAssetMacAddress (
  AssetID INTEGER NOT NULL,
  Mac TEXT NOT NULL COLLATE NOCASE,
  FoundByLastScanTypeBitmask INT NOT NULL DEFAULT 0,
  LastChanged DATETIME,
  LastSeen DATETIME,
  PRIMARY KEY (AssetID, Mac)
);
-- What SNMP gave of a device: its interfaces, the MAC addresses it learned on them, its ARP table, its IP addresses and UPS data.
CREATE TABLE tblSNMPInfo (
  AssetID INTEGER NOT NULL,
  IfIndex INT NOT NULL,
  IfDescription TEXT,
  IfType INT,
  IfMtu INT,
  IfSpeed INTEGER,
  IfMacAddress TEXT,
  IfAdminStatus INT,
  IfOperStatus INT,
  PortName TEXT,
  Uplink BIT NOT NULL DEFAULT 0,
  LastChanged DATETIME,
  PRIMARY KEY (AssetID, IfIndex)
);
CREATE TABLE tblSNMPAssetMac (
  AssetID INTEGER NOT NULL,
  AssetMacAddress TEXT NOT NULL COLLATE NOCASE,
  IfIndex INT,
  LastChanged DATETIME,
  PRIMARY KEY (AssetID, AssetMacAddress)
);
CREATE TABLE tblSNMPArp (
  AssetID INTEGER NOT NULL,
  IfIndex INT NOT NULL,
  IpAddress TEXT NOT NULL,
  AssetIPType TEXT,
  AssetIPAddress TEXT,
  AssetMacAddress TEXT COLLATE NOCASE,
  CreationDate DATETIME,
  LastChanged DATETIME,
  PRIMARY KEY (AssetID, IfIndex, IpAddress)
);
CREATE TABLE tblSNMPIpAddress (
  AssetID INTEGER NOT NULL,
  IfIndex INT NOT NULL,
  IpAddress TEXT NOT NULL,
  SubnetMask TEXT,
  LastChanged DATETIME,
  PRIMARY KEY (AssetID, IfIndex, IpAddress)
);
CREATE TABLE tblUps (
  AssetID INTEGER NOT NULL PRIMARY KEY,
  Manufacturer TEXT,
  Model TEXT,
  BatteryStatus INT,
  ChargeRemaining INT
);
-- The changes the scans made to assets' tblAssetCustom rows (Source: 1 IP scan).
CREATE TABLE tblAssetChangeLog (
  ChangeID INTEGER PRIMARY KEY AUTOINCREMENT,
  AssetID INTEGER NOT NULL,
  Field TEXT NOT NULL,
  OldValue TEXT,
  NewValue TEXT,
  Source INT NOT NULL,
  Changed DATETIME NOT NULL
);
-- Assets waiting for device recognition.
CREATE TABLE tsysRecognitionQueue (
  QueueID INTEGER PRIMARY KEY AUTOINCREMENT,
  AssetID INTEGER NOT NULL UNIQUE,
  Priority INT NOT NULL,
  Queued DATETIME NOT NULL
);

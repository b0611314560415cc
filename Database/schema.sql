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
CREATE TABLE tsysASServers (
  Servername TEXT NOT NULL PRIMARY KEY COLLATE NOCASE,
  Listenport INTEGER NOT NULL DEFAULT 9524,
  Version TEXT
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

-- Server options, scanning server actions and feature error pages.

-- Help desk actions and help desk e-mail configuration pages.

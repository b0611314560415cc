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
-- Assets; the OT assets widget counts them by type (LS.Enums.AssetType).
CREATE TABLE IF NOT EXISTS tblAssets (
  AssetID INTEGER PRIMARY KEY AUTOINCREMENT,
  AssetType INTEGER
);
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
-- Reports the chart widget draws: column 0 of the query's result holds the labels, the others the values.
CREATE TABLE tblReports (
  ReportID INTEGER PRIMARY KEY AUTOINCREMENT,
  Title TEXT NOT NULL,
  Query TEXT NOT NULL
);

-- Server options, scanning server actions and feature error pages.

-- Help desk actions and help desk e-mail configuration pages.

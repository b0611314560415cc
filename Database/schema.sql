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

-- Dashboard widgets.

-- Server options, scanning server actions and feature error pages.

-- Help desk actions and help desk e-mail configuration pages.

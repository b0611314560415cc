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

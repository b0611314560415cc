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

-- Schema of the scan-results database stand-in: the tables that the project's queries read.
CREATE TABLE IF NOT EXISTS [Scans] (
  [Session] INTEGER PRIMARY KEY,
  [CreatedOn] TEXT NOT NULL,
  [ScanTarget] TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS [Vulnerabilities] (
  [Session] INTEGER NOT NULL REFERENCES [Scans]([Session]),
  [Computer] TEXT NOT NULL,
  [Name] TEXT NOT NULL,
  [Level] INTEGER NOT NULL -- 1 high, 2 medium, 3 low
);
CREATE TABLE IF NOT EXISTS [Scan] (
  [ScanID] INTEGER PRIMARY KEY,
  [IP] TEXT NOT NULL,
  [HostName] TEXT,
  [Session] INTEGER REFERENCES [Scans]([Session]),
  [OS] TEXT,
  [ServicePack] TEXT
);
CREATE TABLE IF NOT EXISTS [AppsInstalled] (
  [ScanID] INTEGER NOT NULL REFERENCES [Scan]([ScanID]),
  [AppName] TEXT NOT NULL,
  [AppVersion] TEXT NOT NULL,
  [AppPublisher] TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS [MissingPatches] (
  [ScanID] INTEGER NOT NULL REFERENCES [Scan]([ScanID]),
  [Bulletin] TEXT NOT NULL,
  [Title] TEXT NOT NULL
);

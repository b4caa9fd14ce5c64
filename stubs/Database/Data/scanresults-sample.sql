-- Sample scan results for trying the console and the exporter by hand (README, Setup): scan
-- session 7 of the local computer, two computers found, with what the reports and the
-- application pages read.
INSERT OR REPLACE INTO [Scans] VALUES (7, '2026-12-01 10:20:30', '127.0.0.1');
INSERT INTO [Vulnerabilities] VALUES (7, 'HOSTA', 'Open share', 2), (7, 'HOSTB', 'Weak password', 1);
INSERT OR REPLACE INTO [Scan] VALUES (1, '127.0.0.5', 'HOSTA', 7, 'Windows Server 2003', 'Service Pack 2'),
  (2, '127.0.0.6', 'HOSTB', 7, 'Windows XP', 'Service Pack 3');
INSERT INTO [AppsInstalled] VALUES (1, 'Editor', '1.0', 'Acme'), (1, 'Bad Game', '2.1', 'Toys');
INSERT INTO [MissingPatches] VALUES (1, 'KB1001', 'Security update for the file server'), (2, 'KB1002', 'Security update for the web browser');

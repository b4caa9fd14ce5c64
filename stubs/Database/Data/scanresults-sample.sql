-- Sample scan results for trying the console and the exporter by hand (README, Setup): scan
-- session 7 of the local computer, with what the reports and the application pages read.
INSERT OR REPLACE INTO [Scans] VALUES (7, '2026-12-01 10:20:30', '127.0.0.1');
INSERT INTO [Vulnerabilities] VALUES (7, 'HOSTA', 'Open share', 2), (7, 'HOSTB', 'Weak password', 1);
INSERT OR REPLACE INTO [Scan] VALUES (1, '127.0.0.5', 'HOSTA');
INSERT INTO [AppsInstalled] VALUES (1, 'Editor', '1.0', 'Acme'), (1, 'Bad Game', '2.1', 'Toys');
